/*
 * Edits one wireless receiver object held in memory, with two tabs: basic settings (control way,
 * up to eight 16-bit remote addresses, minimum dimming value) and a grid of button names and modes
 * for each address and page. When the form is shown or a tab changes, it checks the receiver's
 * MyRead2UpFlags entry for the active page. If that page has not been read yet, tsbDown_Click(0)
 * queues a download request and shows FrmDownloadShow, and closing that dialog redraws the tab.
 * Otherwise the tab is redrawn straight away. The show methods set isRead while they fill
 * controls, so the change handlers skip writing back the values being loaded. User edits then go
 * straight into oWirelessReceiver, and the save buttons call tsbDown_Click(1) to upload it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmWirelessReceiver : Form
    {
        byte SubNetID;
        byte  DeviceID;
       /// <summary>
       /// Set to true while showWirelessBasic or showButtonAssiginment fills the controls, so that
       /// the change handlers do not copy the loaded values back into the receiver.
       /// </summary>
       bool isRead = false;
       public int mintIDIndex
       {
           get
           {
               return _mintIDIndex;
           }
           set
           {
               _mintIDIndex = value;
           }
       }
        WirelessReceiver oWirelessReceiver = null;
        string mystrName = string.Empty;
        int _mintIDIndex = -1;
        int mywdDeviceType = 0;

        /// <summary>
        /// 1 means the basic tab and 2 means the button tab. The value is sent in the download
        /// request, and MyActivePage - 1 is used as the index into MyRead2UpFlags.
        /// </summary>
        int MyActivePage = 0;
        public FrmWirelessReceiver()
        {

            InitializeComponent();
        }
        /// <summary>
        /// strName must start with "subnet-device" before its first backslash; for example
        /// "1-25\\Hall" gives SubNetID 1 and DeviceID 25. A missing part, a non-number or a value
        /// above 255 makes Convert.ToByte throw, and the form cannot be built.
        /// </summary>
        public FrmWirelessReceiver(WirelessReceiver oTmp, string strName, int intIndex,int intDeviceType)
        {
            InitializeComponent();
            oWirelessReceiver = oTmp;
            mystrName = strName;
            mintIDIndex = intIndex;
            mywdDeviceType = intDeviceType;
            string strSubnetID = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strSubnetID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubnetID.Split('-')[1]);
            tsplbDeviceRemark.Text = strName;
            this.Text = strName;
        }

        private void FrmWirelessReceiver_Load(object sender, EventArgs e)
        {
            // Devices in the Special325 list show the control-way panel and address slots 5 to 8;
            // other devices use only slots 1 to 4.
            pnlWay.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);

            //是否显示对应的地址
            lb5.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            txtAdress5.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            lb6.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            txtAdress6.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            lb7.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            txtAdress7.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            lb8.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);
            txtAdress8.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType);

            // Special2000 devices hide the dimming group, the button-status button and the Mode
            // column.
            if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(mywdDeviceType))
            {
                grbDimmingValue.Visible = false;
                btnButtonsStatus.Visible = false;
                clK3.Visible = false;
            }


            int maxPage = 2;
            int maxAddress = 4;
            if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(mywdDeviceType))
            {
                maxAddress = 8;
                maxPage = 6;
            }
            else if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(mywdDeviceType))
            {
                maxPage = 2;
            }
            // The address combo holds the numbers 1..maxAddress, and its 0-based SelectedIndex is
            // compared with Address.AddressID elsewhere.
            cmbAddress.Items.Clear();
            for (int i = 0; i < maxAddress; i++)
            {
                cmbAddress.Items.Add(i + 1);
            }



            // The designer's PAGE1..PAGE6 entries are replaced with the integers 1..maxPage, so 2
            // or 6 pages; only SelectedIndex is read from this combo.
            cmbPage.Items.Clear();
            for (int i = 0; i < maxPage; i++)
            {
                cmbPage.Items.Add(i + 1);
            }

            // The mode texts come from the INI keyMode section in this listed order. Grid cells
            // hold these texts, and dgvKey_CellValueChanged turns the chosen text back into a mode
            // byte through ButtonMode.ConvertorKeyModesToPublicModeGroup.
            clK3.Items.Clear();
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""));
        }
        /// <summary>
        /// bytTag 0 downloads from the device and 1 uploads to it. Device communication happens
        /// only when CsConst.MyEditMode is 1; in any other mode a download just redraws from memory
        /// and an upload does nothing. Any exception is swallowed.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    string strSubnetID = mystrName.Split('\\')[0].ToString();
                    byte bytSubnetID = byte.Parse(strSubnetID.Split('-')[0]);
                    byte bytDeviceId = byte.Parse(strSubnetID.Split('-')[1]);



                    // On the basic tab the request carries address index 0 and page pageMaxPages *
                    // 4. On the button tab these become the selected address index and the 1-based
                    // page number.
                    int pageMaxPages =DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDeviceType);


                    int specAddressIndex = 0;
                    int specAddressPage = pageMaxPages * 4;

                    if (tabWirelessReceiver.SelectedTab.Name == "tabBasicInformation")
                    {
                        MyActivePage = 1;
                    }
                    else if (tabWirelessReceiver.SelectedTab.Name == "tabButtonAssignment")
                    {
                        // Both combos get a default selection, so that specAddressIndex and
                        // specAddressPage are never taken from an index of -1.
                        if ((cmbPage.Items.Count > 0) && (cmbPage.SelectedIndex < 0)) cmbPage.SelectedIndex = 0;
                        if ((cmbAddress.Items.Count > 0) && (cmbAddress.SelectedIndex < 0)) cmbAddress.SelectedIndex = 0;

                        MyActivePage = 2;

                        specAddressIndex = cmbAddress.SelectedIndex;
                        specAddressPage = cmbPage.SelectedIndex + 1;
                    }

                    // The request record is 9 bytes: subnet, device, device type high/low, active
                    // page, ID index high/low, address index and page. For example, device type
                    // 300 becomes the bytes 1 and 44.
                    byte[] bytRe = new byte[] { bytSubnetID,bytDeviceId,
                         (byte)(mywdDeviceType/256),(byte)(mywdDeviceType%256),(byte)MyActivePage,
                        (byte)(mintIDIndex/256),(byte)(mintIDIndex%256),
                        (byte)specAddressIndex,(byte)specAddressPage
                    };

                    CsConst.MyUPload2DownLists.Add(bytRe);
                    CsConst.MyUpload2Down = bytTag;


                    FrmDownloadShow oo = new FrmDownloadShow();
                    // The redraw is hooked up only for downloads. It runs when the progress dialog
                    // closes, and that redraw is also where the wait cursor set above is reset.
                    if (CsConst.MyUpload2Down == 0) oo.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    oo.ShowDialog();


                }
                else
                {
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }

            }
            catch
            {

            }

        }
        /// <summary>
        /// This serves both as a FormClosing handler and as a direct call with null arguments,
        /// since it reads neither argument. After the redraw, switching TopMost on and then off
        /// brings this window back above the closed dialog.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // 刷新对应 tab page
            switch (tabWirelessReceiver.SelectedTab.Name)
            {
                case "tabBasicInformation":
                    showWirelessBasic();
                    break;
                case "tabButtonAssignment":
                    showButtonAssiginment();
                    break;
            }

            Cursor.Current = Cursors.Default;
            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            TopMost = false;

        }

        /// <summary>
        /// 基本信息和达到亮度值
        /// </summary>
        private void showWirelessBasic()
        {
            isRead = true;
            try
            {
                if (oWirelessReceiver.ControlWay == 1) rdoNew.Checked = true;
                else rdoOld.Checked = true;

                // ArrayAdress holds eight addresses of two bytes each. Slot i uses bytes 2i and
                // 2i+1, the same layout that txtAdress1_TextChanged writes with the high byte
                // first.
                byte[] bytAddress = new byte[2];
                for (int i = 0; i < 8; i++)
                {
                    bytAddress[0] = oWirelessReceiver.ArrayAdress[i * 2];
                    bytAddress[1] = oWirelessReceiver.ArrayAdress[i * 2 + 1];
                    int intAddress = GlobalClass.ByteToInt32(bytAddress, 0, 2);
                    // Controls.Find searches nested containers because the boxes sit inside group
                    // boxes. Hidden slots 5 to 8 are filled too.
                    TextBox t = this.Controls.Find("txtAdress" + (i + 1).ToString(), true)[0] as TextBox;
                    t.Text = intAddress.ToString();
                }


                // The ScrollBar Value setter throws if the value is outside 0..Maximum (50 from
                // the designer). The empty catch then skips the update, and isRead is still reset
                // below.
                hScrollBarDimmingValue.Value = oWirelessReceiver.DimmingValue;
            }
            catch
            {

            }
            isRead = false;
        }
        private void showButtonAssiginment()
        {
            isRead = true;
            try
            {
                // Each early return clears isRead itself, because it leaves before the reset at
                // the end.
                if (oWirelessReceiver == null) { isRead = false; return; }
                if ((oWirelessReceiver.MyAddress == null) || (oWirelessReceiver.MyAddress.Count == 0)) { isRead = false; return; }
               
                // The number of grid rows per page comes from the device type.
                int intPages = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDeviceType);
              

                dgvKey.Rows.Clear();
                byte page = Convert.ToByte(cmbPage.SelectedIndex);


                // 针对不同的型号采用不同的分页：此适配器分配地址不同、页数
                foreach (WirelessReceiver.Address address in oWirelessReceiver.MyAddress)
                {
                    if (address.AddressID == cmbAddress.SelectedIndex)
                    {
                        for (int i = 0; i < intPages; i++)
                        {

                            // Buttons are read with a stride of 8 per page, whatever intPages is.
                            // For example, page index 1 and row 2 read button 10.
                            RENVETOButton oRENVETOButton = address.WirelessReceiverKey[page *8+ i];


                            // Mode 4 becomes the key "00004". If the INI text is not one of the
                            // clK3 items, the first item is shown instead, because a combo-box
                            // cell cannot display a value that is not in its list.
                            string modeRe = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + oRENVETOButton.Mode.ToString("D2"), "");
                            if ((!clK3.Items.Contains(modeRe))) modeRe = clK3.Items[0].ToString();

                            object[] obj = new object[] { (i + 1).ToString(), oRENVETOButton.Remark,modeRe };
                            dgvKey.Rows.Add(obj);
                        }
                        break;
                    }
                }
            }
            catch
            {

            }
            isRead = false;

        }
        /// <summary>
        /// This handler is shared by all eight address boxes. Each box's Tag gives its 1-based
        /// slot, and the box text is replaced with the result of HDLPF.IsNumStringMode for the
        /// range 0..65534.
        /// </summary>
        private void txtAdress1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oWirelessReceiver == null) return;
            try
            {
                string strValue = (sender as TextBox).Text;
                (sender as TextBox).Text = HDLPF.IsNumStringMode(strValue, 0, 65534);
                int intTag = Convert.ToInt32((sender as TextBox).Tag.ToString());
                // For slot 3 with the value 4660 (0x1234), ArrayAdress[4] becomes 0x12 and
                // ArrayAdress[5] becomes 0x34.
                oWirelessReceiver.ArrayAdress[intTag * 2 - 2] = (byte)((Convert.ToInt32((sender as TextBox).Text) & 0xff00) >> 8);
                oWirelessReceiver.ArrayAdress[intTag * 2 - 1] = (byte)(Convert.ToInt32((sender as TextBox).Text) & 0xff);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The event also fires for the button being
        /// unchecked, so only the newly checked one writes its Tag (0 for Old, 1 for New) to
        /// ControlWay.
        /// </summary>
        private void rdoOld_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oWirelessReceiver == null) return;
            try
            {

                if ((sender as RadioButton).Checked) oWirelessReceiver.ControlWay = Convert.ToByte((sender as RadioButton).Tag.ToString());

            }
            catch
            {

            }
        }

        private void hScrollBarDimmingValue_ValueChanged(object sender, EventArgs e)
        {
            // The percent label is updated before the isRead check, so it also follows values
            // loaded by showWirelessBasic.
            lbDimmingValue.Text = hScrollBarDimmingValue.Value.ToString() + "%";
            if (isRead) return;
            if (oWirelessReceiver == null) return;
            try
            {
                oWirelessReceiver.DimmingValue = Convert.ToByte(hScrollBarDimmingValue.Value.ToString());

            }
            catch
            {

            }
        }

        /// <summary>
        /// Changing SelectedIndex raises cmbPage_SelectedIndexChanged, which loads or redraws the
        /// new page. This step and Pre_Click stop at the ends of the list.
        /// </summary>
        private void Next_Click(object sender, EventArgs e)
        {

            if (cmbPage.SelectedIndex < cmbPage.Items.Count - 1) cmbPage.SelectedIndex++;
        }

        private void Pre_Click(object sender, EventArgs e)
        {
            if (cmbPage.SelectedIndex > 0) cmbPage.SelectedIndex--;
        }

        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {



            try
            {
                if (isRead) return;
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0)) return;

                // A null cell is replaced with "" so that the ToString calls below cannot fail.
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null) dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
              
                // With full-row selection, the edited value is copied into the same column of
                // every selected row.
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++) //复制属性到整列
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }

                List<RENVETOButton> myRENVETOButtons = null;
                for (int i = 0; i < oWirelessReceiver.MyAddress.Count; i++)
                {
                    if (oWirelessReceiver.MyAddress[i].AddressID == Convert.ToInt32(cmbAddress.SelectedIndex))
                    {
                        myRENVETOButtons = oWirelessReceiver.MyAddress[i].WirelessReceiverKey;
                        break;
                    }
                }
                if (myRENVETOButtons != null)
                {
                    switch (e.ColumnIndex)
                    {

                        case 1:
                            string strRemark = dgvKey[1, e.RowIndex].Value.ToString();
                            // The button index is the row plus the page index times the grid's row
                            // count. For example, row 2 on page index 1 with 8 rows is button 10.
                            myRENVETOButtons[e.RowIndex + cmbPage.SelectedIndex * dgvKey.RowCount].Remark = strRemark;
                            // This marks the remark as changed for later saving.
                            myRENVETOButtons[e.RowIndex + cmbPage.SelectedIndex * dgvKey.RowCount].isSaveRemark = true;
                            break;

                        case 2:

                            byte mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(dgvKey[2, e.RowIndex].Value.ToString());

                            myRENVETOButtons[e.RowIndex + cmbPage.SelectedIndex * dgvKey.RowCount].Mode = mode;
                            break;
                    }
                }

            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }

        private void cmbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Only the first read flag is checked here, whichever tab is active.
            if (oWirelessReceiver.MyRead2UpFlags[0] == false)
            {
                tsbDown_Click(0);
            }
            else
            {

                showButtonAssiginment();
            }

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSaveKey_Click(object sender, EventArgs e)
        {
          
            tsbDown_Click(1);
           
        }

        private void btnSaveAndClose2_Click(object sender, EventArgs e)
        {
            try
            {
                // The upload runs first. The close then targets the form that owns the Panel this
                // form is embedded in; without such a parent the cast fails, the exception is
                // swallowed, and only the upload happens.
                tsbDown_Click(1);
               
                (((this.Parent as Panel).Parent as Form)).Close();
            }
            catch
            {

            }
        }

        private void FrmWirelessReceiver_Shown(object sender, EventArgs e)
        {
          
            // The first tab is the basic one, so the first check uses flag 0.
            this.MyActivePage = 1;

            if (oWirelessReceiver.MyRead2UpFlags[MyActivePage - 1] == false)
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        private void tabWirelessReceiver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabWirelessReceiver.SelectedTab.Name == "tabBasicInformation")
            {
                this.MyActivePage = 1;
            }
            else if (tabWirelessReceiver.SelectedTab.Name == "tabButtonAssignment")
            {
                this.MyActivePage = 2;
            }
            if (oWirelessReceiver.MyRead2UpFlags[MyActivePage - 1] == false)
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }

        }

        /// <summary>
        /// The address is passed 0-based and the page 1-based, the same as in the download request.
        /// </summary>
        private void btnButtonsStatus_Click(object sender, EventArgs e)
        {
            FrmWireLessReceiverButtonStatus oo = new FrmWireLessReceiverButtonStatus(oWirelessReceiver, mystrName, cmbAddress.SelectedIndex, cmbPage.SelectedIndex + 1,mywdDeviceType);
            oo.ShowDialog();
        }

        private void btnCMD_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPage.SelectedIndex < 0) return;
                Form oo = null;
                // An already open FrmPanelKeyTarget for the same ID index is brought to the front
                // instead of opening a second one.
                foreach (Form okl in Application.OpenForms)
                {
                    if (okl.Name == "FrmPanelKeyTarget")
                    {
                        if ((okl as FrmPanelKeyTarget).DIndex == mintIDIndex)
                        {
                            oo = okl;
                            oo.TopMost = true;
                            oo.WindowState = FormWindowState.Normal;
                            oo.Activate();
                            oo.TopMost = false;
                            break;
                        }
                    }
                }
                if (oo == null)
                {
                    // The button index is the ID column plus the page index times 8, made 0-based
                    // for the target form. For example, ID 3 on page index 1 gives 11, so 10 is
                    // passed. If no row is current, the exception is swallowed.
                    int intIndex = Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()) + cmbPage.SelectedIndex * 8;

                    FrmPanelKeyTarget ooo = new FrmPanelKeyTarget(mystrName, oWirelessReceiver, (byte)cmbAddress.SelectedIndex, intIndex - 1, mywdDeviceType, 0);
                    ooo.Show();
                }

            }
            catch
            {

            }
        }

        private void cmbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            try
            {
                showButtonAssiginment();
                // The grid is drawn from memory first, and then a download is started if the
                // active page's flag shows it has not been read.
                if (oWirelessReceiver.MyRead2UpFlags[MyActivePage - 1] == false) tsbDown_Click(0);
            }
            catch
            {

            }
        }

        private void btnViewRemoteControlAddress_Click(object sender, EventArgs e)
        {
            try
            {
                bool isWirelessSend = CsConst.minAllWirelessDeviceType.Contains<int>(mywdDeviceType);

                // The command 0xe2f0 is sent to this device. Only when sending succeeds does the
                // code wait and then read the reply from the shared receive buffer.
                if (CsConst.mySends.AddBufToSndList(null, 0xe2f0, SubNetID, DeviceID, false, true, true, isWirelessSend, oWirelessReceiver.DevicestrIP, 0) == true)
                {
                    HDLUDP.TimeBetwnNext(1);

                    byte[] bytAddress = new byte[2];
                    // Bytes 25 and 26 of the reply are combined into the displayed address, using
                    // the same two-byte conversion as showWirelessBasic.
                    bytAddress[0] = CsConst.myReceiveTmp.myRevBuf[25];
                    bytAddress[1] = CsConst.myReceiveTmp.myRevBuf[26];
                    int intAddress = GlobalClass.ByteToInt32(bytAddress, 0, 2);
                    lbViewRemoteControlAddress.Text = "Address " + intAddress.ToString();


                }
            }
            catch
            { }

        }
        //数据及时更新
        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing right away makes a combo-box choice raise CellValueChanged at once,
            // rather than only when the cell loses focus.
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
