/*
 * Edits one motion sensor's settings on four tabs: basic information, configuration, preset device
 * mode, and party master and slave. The constructor parses subnet and device IDs from the device
 * name. Load fills the combo lists from the INI file, hides controls and tabs the device type
 * lacks, and builds three TargetsView grids. Every control writes straight into the shared
 * MotionSensor and sets its matching isSave flag. In edit mode, reads and saves queue one 10-byte
 * command in CsConst.MyUPload2DownLists and run it through a modal FrmDownloadShow; when a read's
 * dialog closes, the active tab is repainted from the sensor. The isLoad flag stops change
 * handlers from writing back while code fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class frmMotion : Form
    {
        /// <summary>
        /// Backing field for mintIDIndex; it stays -1 until a caller sets it. Every command sends
        /// it as bytes 5 and 6 (high byte, low byte), e.g. 300 becomes 1 and 44.
        /// </summary>
        private int _mintIDIndex = -1; //--设备ID
        /// <summary>
        /// Set in the constructor from the text before the '-' in the device name. It is the first
        /// byte of every queued command and the subnet address for the status request.
        /// </summary>
        private byte SubNetID;  //--子网ID
        private byte DevID;     //--设备ID
        /// <summary>
        /// Model that every handler reads and writes. It is only set by the four-argument
        /// constructor and stays null with the parameterless one.
        /// </summary>
        private MotionSensor mySensor=null;
        private string myDevName=null;
        private int mintDeviceType=-1;
        /// <summary>
        /// True while code fills controls. The SelectedIndexChanged and ValueChanged handlers check
        /// it and return early, so programmatic values are not copied back into mySensor and no
        /// save flags are set.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Row capacity of the configuration target grid. It is also the upper bound txtTo_Leave
        /// passes to HDLPF, matching the "1-99" label. MaxCount2 (preset) and MaxCount3 (party) set
        /// the other two grids' capacities.
        /// </summary>
        private int MaxCount1 = 99;
        private int MaxCount2 = 8;
        private int MaxCount3 = 20;
        /// <summary>
        /// Number of the selected tab (1 to 4), sent as byte 4 of the read/save command. Minus one,
        /// it indexes mySensor.MyRead2UpFlags. It is 0 until frmMotion_Shown sets it to 1.
        /// </summary>
        private int MyActivePage = 0;

        /// <summary>
        /// Placeholder views; frmMotion_Load replaces all three with views built for the device
        /// type and their row counts before any of them is shown.
        /// </summary>
        private TargetsView myTagetsView1 = new TargetsView();
        private TargetsView myTagetsView2 = new TargetsView();
        private TargetsView myTagetsView3 = new TargetsView();

        #region 属性
        /// <summary>
        /// 设备ID号索引，编辑时传入此值
        /// </summary>
        public int mintIDIndex
        {
            get { return _mintIDIndex; }
            set { _mintIDIndex = value; }
        }
        #endregion

        /// <summary>
        /// Designer-only path: mySensor stays null and SubNetID and DevID stay 0.
        /// </summary>
        public frmMotion()
        {
            InitializeComponent();

        }
        /// <summary>
        /// strName must start with "subnet-device" before any '\', e.g. "1-25\Hall" gives SubNetID
        /// 1 and DevID 25. A non-numeric part or a value above 255 makes Convert.ToByte throw, and
        /// the constructor does not catch it.
        /// </summary>
        public frmMotion(MotionSensor oMtion, string strName, int intDIndex, int mintDeviceType)
        {
            InitializeComponent(); 
            mySensor=oMtion;
            myDevName = strName;    //--保存设备名称传入
            mintIDIndex = intDIndex;    //--保存设备ID索引传入
            this.mintDeviceType = mintDeviceType;
            //------------
            string tem= strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(tem.Split('-')[0].ToString());
            DevID =Convert.ToByte(tem.Split('-')[1].ToString());
            // The full device name appears in the status strip and in the window caption.
            tsl31.Text = strName;       //--状态栏中显示当前操作设备
            this.Text = strName;
        }

        /// <summary>
        /// Runs with isLoad true throughout. Otherwise setting cbActionType.SelectedIndex = 0 would
        /// reach btnSure_Click and start a target download before the form is shown.
        /// </summary>
        private void frmMotion_Load(object sender, EventArgs e)
        {
            isLoad = true;
            // The hour/minute/second spinners for the action delay show only for device types in
            // the 18-hour-delay list. txtDelay starts hidden from the designer, and while it stays
            // hidden showConfiguaration fills these spinners even when they are not visible.
            numTrue1.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);
            numTrue2.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);
            numTrue3.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);
            lbDay1.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);
            lbDay2.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);
            lbTime1.Visible = MotionSenserDeviceTypeList.SensorDeviceTypeHas18HourDelayDeviceType.Contains(mintDeviceType);

            // The current-status group shows only for types that report status. When it is visible
            // and still blank, showConfiguaration reads the status automatically.
            grpRight1.Visible = MotionSenserDeviceTypeList.SensorsDeviceTypeHasStatusDeviceType.Contains(mintDeviceType);

            // The light-duration group follows the party-master type list, not a list of its own.
            grpShort.Visible = MotionSenserDeviceTypeList.SensorsDeviceTypeHasPartyMasterDeviceType.Contains(mintDeviceType);
            // Adds HDLPF's key-up handling on top of the digit-only txtDelay1_KeyPress filter
            // wired in the designer.
            txtFrm.KeyUp += HDLPF.txt_KeyUp;
            txtTo.KeyUp += HDLPF.txt_KeyUp;
            txtTime.KeyUp += HDLPF.txt_KeyUp;


            // Item order matters: index 0 hides the time field and clears bytEnableOfShortTime,
            // and index 1 shows it and sets bit 7 (see comboBox1_SelectedIndexChanged).
            cbDurative.Items.Clear();
            cbDurative.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00041", ""));
            cbDurative.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00042", ""));


            // The selected index is stored directly as bytEnable1 and bytEnable2, so the item
            // order decides the stored byte.
            cbEnable1.Items.Clear();
            cbEnable1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99588", ""));
            cbEnable1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99589", ""));

            cbEnable2.Items.Clear();
            cbEnable2.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99588", ""));
            cbEnable2.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99589", ""));

            // Index 0 shows myTargetList1 and index 1 shows myTargetList2. The index is also the
            // Action byte of target reads, and index 1 reveals the delay panel.
            cbActionType.Items.Clear();
            cbActionType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99849", ""));
            cbActionType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99848", ""));
            cbActionType.SelectedIndex = 0;

            // Same two texts as cbActionType. Here index 0 selects myTargetList4 and index 1
            // selects myTargetList5, and the dedicated fetch sends the index plus 2.
            cbChooseMasterType.Items.Clear();
            cbChooseMasterType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99849", ""));
            cbChooseMasterType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99848", ""));
            cbChooseMasterType.SelectedIndex = 0;

            // Three modes, stored as bytPartyMode by index. Index 0 hides the whole party panel, 1
            // shows the grid and the master targets, and 2 shows the grid only.
            cbMode.Items.Clear();
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03240", ""));
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03241", ""));
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03242", ""));

            // Without this line the spinner keeps the NumericUpDown default maximum of 100. Types
            // in this list use the 115-minus mapping in showBasicInfo and
            // numSensitivity_ValueChanged.
            if (MotionSenserDeviceTypeList.SensorsDeviceTypeMaxSensitiviryWith114.Contains(mintDeviceType))
                numSensitivity.Maximum = 114;

            // Column 7 of this view takes the two INI texts that SaveTargets1 compares to set
            // IsValid; the first gives false and the second gives true.
            myTagetsView1 = new TargetsView(mintDeviceType, MaxCount1);


            myTagetsView1.cbbox4.Items.Clear();//action使用："ON,OFF"
            myTagetsView1.cbbox4.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00041", ""));
            myTagetsView1.cbbox4.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00042", ""));
            pnlTarget.Controls.Clear();
            myTagetsView1.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView1);

            // The preset view's column 7 offers the numbers 0 to 255 instead of the two texts,
            // because SaveTargets2 stores that column as the byte Param5.
            myTagetsView2 = new TargetsView(mintDeviceType, MaxCount2);
            pnlPreset.Controls.Clear();
            myTagetsView2.Dock = DockStyle.Fill;
            myTagetsView2.cbbox4.Items.Clear();
            for (int i = 0; i <= 255; i++)
                myTagetsView2.cbbox4.Items.Add(i.ToString());
            pnlPreset.Controls.Add(myTagetsView2);

            // The party view uses the same two-text column 7 as the configuration view;
            // SaveTargets3 maps it to IsValid.
            myTagetsView3 = new TargetsView(mintDeviceType, MaxCount3);
            pnlParty3.Controls.Clear();
            myTagetsView3.Dock = DockStyle.Fill;
            myTagetsView3.cbbox4.Items.Clear();//action使用："ON,OFF"
            myTagetsView3.cbbox4.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00041", ""));
            myTagetsView3.cbbox4.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "00042", ""));
            pnlParty3.Controls.Add(myTagetsView3);


            setAllVisible(false);

            // Tabs are removed by object. tabControl1_SelectedIndexChanged and
            // UpdateDisplayInformationAccordingly compare SelectedTab with tab objects, so page
            // numbers 3 and 4 keep their meaning when a tab before them is missing.
            if (!MotionSenserDeviceTypeList.SensorsDeviceTypeHasPresetModeDeviceType.Contains(mintDeviceType))
            {
                tabControl1.TabPages.Remove(tabPage3);
            }
            if (!MotionSenserDeviceTypeList.SensorsDeviceTypeHasPartyMasterDeviceType.Contains(mintDeviceType))
            {
                tabControl1.TabPages.Remove(tabPage4);
            }
            isLoad = false;
        }

        /// <summary>
        /// Passes the flag to all three target views. Load calls it with false so the views start
        /// with their controls hidden.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            myTagetsView1.setAllControlVisible(TF);
            myTagetsView2.setAllControlVisible(TF);
            myTagetsView3.setAllControlVisible(TF);
        }



        #region "编辑模式与保存"


        /// <summary>
        /// 读取时
        /// </summary>
        /// <param name="bytTag"></param>
        private void tslRead_Click(byte bytTag)
        {
            // Edit mode queues one command: subnet, device, type high/low, page, index high/low,
            // action, from, to. For example, type 309 and index 5 on the configuration tab with
            // action 1 and From/To "1"/"10" give {S, D, 1, 53, 2, 0, 5, 1, 0, 9}.
            if (CsConst.MyEditMode == 1)  //--编辑模式中
            {
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte Action = 0;
                byte from = 0;
                byte to = 0;
                // Only the configuration tab sends an action and a target range, and the party tab
                // sends only the master type. Basic and preset tabs send 0, 0, 0.
                if (this.tabControl1.SelectedTab == this.tabPage2)
                {
                    Action = Convert.ToByte(cbActionType.SelectedIndex);//如果是主动动作则不能要from和
                    // The boxes are 1-based and the device IDs are 0-based, so "1" becomes 0 and
                    // "99" becomes 98.
                    from = Convert.ToByte(Convert.ToInt32(txtFrm.Text)-1);
                    to = Convert.ToByte(Convert.ToInt32(txtTo.Text)-1);

                }
                else if (this.tabControl1.SelectedTab == this.tabPage4)
                {
                    Action = Convert.ToByte(cbChooseMasterType.SelectedIndex);
                }
                
                byte[] cmd = new byte[] { SubNetID, DevID, (byte)(mintDeviceType / 256), (byte)(mintDeviceType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), Action,from,to};

                CsConst.MyUPload2DownLists.Add(cmd);
                // Stores the direction: tag 0 (refresh, Shown, tab change) reads and tag 1
                // (btnSave1) writes.
                CsConst.MyUpload2Down = bytTag;  //上传
                FrmDownloadShow frm = new FrmDownloadShow();
                // Only a read repaints: when the progress dialog closes, the tab is refilled from
                // the freshly read model. A save leaves the screen as edited.
                if (CsConst.MyUpload2Down == 0)
                    frm.FormClosing += UpdateDisplayInformationAccordingly;
                // Blocks until FrmDownloadShow closes, so the repaint hooked above runs before
                // this method returns.
                frm.ShowDialog();
            }
            else     //--在线读取
            {
                // Outside edit mode a read only repaints from the current model, and a save (tag
                // 1) does nothing here.
                if (bytTag == 0)
                    UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // Chooses the fill routine by the selected tab object, not by MyActivePage.
            if (this.tabControl1.SelectedTab == this.tabPage1)
            {
                showBasicInfo();
            }
            else if (this.tabControl1.SelectedTab == this.tabPage2)
            {
                showConfiguaration();
            }
            else if (this.tabControl1.SelectedTab == this.tabPage3)
            {
                showPresetMode();//预设模式
            }
            else if (this.tabControl1.SelectedTab == this.tabPage4)
            {
                showMasterInfo();
            }
        }


        

        /// <summary>
        /// Stored enable bytes beyond the combo range are reset to 0 in the model as well as on
        /// screen. A sensitivity that maps outside the spinner range makes the Value setter throw,
        /// and the empty catch leaves the old spinner value.
        /// </summary>
        private void showBasicInfo()
        {
            try
            {
                isLoad = true;
                if (mySensor.bytEnable1 < cbEnable1.Items.Count)
                {
                    cbEnable1.SelectedIndex = mySensor.bytEnable1;

                }
                else
                {
                    mySensor.bytEnable1 = 0;
                    cbEnable1.SelectedIndex = 0;

                }
                if (mySensor.bytEnable2 < cbEnable2.Items.Count)
                {
                    cbEnable2.SelectedIndex = mySensor.bytEnable2;
                }
                else
                {
                    mySensor.bytEnable2 = 0;
                    cbEnable2.SelectedIndex = 0;
                }
                if (MotionSenserDeviceTypeList.SensorsDeviceTypeMaxSensitiviryWith114.Contains(mintDeviceType))
                {
                    // Inverted scale: stored 114 shows grade 1 and stored 15 shows grade 100.
                    // numSensitivity_ValueChanged applies 115 minus the grade when writing.
                    numSensitivity.Value = (Convert.ToInt32(115 - (mySensor.bytSensitivity)));
                }
                else
                {
                    // Other types use 251 minus stored: stored 250 shows 1 and stored 151 shows
                    // 100, which is the spinner's default maximum.
                    numSensitivity.Value = (Convert.ToInt32(250 - (mySensor.bytSensitivity) + 1));
                }
            }
            catch
            {

            }
            isLoad = false;
        }
        /// <summary>
        /// Fills the configuration tab: report delay, action delay, the light-duration setting and
        /// the target rows within From..To for the chosen action type. If the status group is
        /// visible but empty, it then reads the status.
        /// </summary>
        private void showConfiguaration()
        {
            try
            {
                isLoad = true;
                myTagetsView1.isLoad = true;
                txtDelay1.Text = mySensor.ReportDelay.ToString();
                if (txtDelay.Visible)
                    txtDelay.Text = mySensor.ActionDelay.ToString();
                else
                {
                    // The formatted delay is split on ':' into three parts for hours, minutes and
                    // seconds, the inverse of the h*3600+m*60+s sum built in
                    // numTrue1_ValueChanged. A part above its spinner's maximum is skipped, and
                    // that spinner keeps its old value.
                    string[] mystr = HDLPF.TransTimeSecondIntToString(mySensor.ActionDelay).Split(':');
                    if (Convert.ToInt32(mystr[0].ToString()) <= numTrue1.Maximum)
                    {
                        numTrue1.Value = Convert.ToInt32(mystr[0].ToString());
                    }
                    if (Convert.ToInt32(mystr[1].ToString()) <= numTrue2.Maximum)
                    {
                        numTrue2.Value = Convert.ToInt32(mystr[1].ToString());
                    }
                    if (Convert.ToInt32(mystr[2].ToString()) <= numTrue3.Maximum)
                    {
                        numTrue3.Value = Convert.ToInt32(mystr[2].ToString());
                    }
                }
                //
                if (RENVETOSysPF.GetBit(mySensor.bytEnableOfShortTime, 7) == 1)
                    cbDurative.SelectedIndex = 1;
                else
                    cbDurative.SelectedIndex = 0;
                //
                txtTime.Text = mySensor.bytShortTime.ToString();
                //----------------------
                myTagetsView1.dgvTarget.Rows.Clear();
                // The Action combo picks which list is shown. A target is shown only if its
                // 0-based ID lies in From-1..To-1, e.g. From 3 To 5 shows IDs 2 to 4, labeled 3 to
                // 5.
                List<UVCMD.ControlTargets> mytargets = null;
                if (cbActionType.SelectedIndex == 0)
                    mytargets = mySensor.myTargetList1;
                else
                    mytargets = mySensor.myTargetList2;
                if (mytargets != null)
                {
                    for (int i = 0; i < mytargets.Count; i++)
                    {
                        UVCMD.ControlTargets tmp = mytargets[i];
                        if (Convert.ToByte(Convert.ToInt32(txtFrm.Text) - 1) <= tmp.ID && (tmp.ID <= Convert.ToByte(Convert.ToInt32(txtTo.Text) - 1)))
                        {

                            string ControlType = "";
                            // The stored Type becomes a control-type ID and then its display name
                            // from the database. SaveTargets1 reverses this with
                            // getIDFromControlTypeString and GetValueAfterChangeType.
                            ControlType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(RENVETOSysPF.GetIDAccordinglyRightControlType(tmp.Type)));
                            string p1 = "0";
                            string p2 = "0";
                            string p3 = "0";
                            string p4 = "0";
                            p1 = tmp.Param1.ToString();
                            p2 = tmp.Param2.ToString();
                            p3 = tmp.Param3.ToString();
                            p4 = tmp.Param4.ToString();
                            // SetParams may rewrite the type and the four parameters into display
                            // text for this device type. The fourth value is then replaced by the
                            // IsValid text, so column 7 never shows Param4.
                            RENVETOSysPF.SetParams(ref ControlType, ref p1, ref p2, ref p3, ref p4, mintDeviceType);//--初始参数

                            if (tmp.IsValid)
                                p4 = CsConst.mstrINIDefault.IniReadValue("public", "00042", "");
                            else
                                p4 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");


                            // Column order: index (ID+1), subnet, device, type, P1 to P3, valid
                            // text. The SaveTargets methods read the same positions back.
                            object[] rows = new object[] { (tmp.ID + 1).ToString(), tmp.SubnetID.ToString(), tmp.DeviceID.ToString(), ControlType, p1, p2, p3, p4};
                            myTagetsView1.dgvTarget.Rows.Add(rows);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure stops the row loop, and the grid keeps only the rows added before
                // it.
                Debug.WriteLine(ex.ToString());
            }
            myTagetsView1.isLoad = false;
            isLoad = false;
            // Designer text is all spaces, so the first visit to this tab triggers one status
            // read. Later visits skip it once the label holds a result.
            if (grpRight1.Visible && lbCurStatus.Text.Trim() == "")
            {
                btnReadStatus_Click(null, null);
            }
        }


        /// <summary>
        /// Like showConfiguaration, but every entry of myTargetList3 is shown with no range filter,
        /// and column 7 shows the number Param5 instead of a validity text.
        /// </summary>
        private void showPresetMode()
        {
            try
            {
                isLoad = true;
                myTagetsView2.isLoad = true;
                // Only the value 1 checks the box; any other value leaves it clear.
                chbPreset.Checked = (mySensor.bytPresetEnable == 1);
                string[] mystr = HDLPF.TransTimeSecondIntToString(mySensor.PresteDelay).Split(':');
                if (Convert.ToInt32(mystr[0].ToString()) <= numPreset1.Maximum)
                {
                    numPreset1.Value = Convert.ToInt32(mystr[0].ToString());
                }
                if (Convert.ToInt32(mystr[1].ToString()) <= numPreset2.Maximum)
                {
                    numPreset2.Value = Convert.ToInt32(mystr[1].ToString());
                }
                if (Convert.ToInt32(mystr[2].ToString()) <= numPreset3.Maximum)
                {
                    numPreset3.Value = Convert.ToInt32(mystr[2].ToString());
                }

                //---------------
                myTagetsView2.dgvTarget.Rows.Clear();
                for (int i = 0; i < mySensor.myTargetList3.Count; i++)
                {
                    UVCMD.ControlTargets tmp = mySensor.myTargetList3[i];
                    string ControlType = ""; ;
                    ControlType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(RENVETOSysPF.GetIDAccordinglyRightControlType(tmp.Type)));
                    string p1 = "0";
                    string p2 = "0";
                    string p3 = "0";
                    string p4 = "0";
                    p1 = tmp.Param1.ToString();
                    p2 = tmp.Param2.ToString();
                    p3 = tmp.Param3.ToString();
                    p4 = tmp.Param4.ToString();
                    RENVETOSysPF.SetParams(ref ControlType, ref p1, ref p2, ref p3, ref p4, mintDeviceType);//--初始参数
                    // Param5 replaces whatever SetParams produced for the fourth value, matching
                    // the 0 to 255 choices of the preset column 7.
                    p4 = tmp.Param5.ToString();


                    object[] rows = new object[] { (tmp.ID+1).ToString(), tmp.SubnetID.ToString(), tmp.DeviceID.ToString(), ControlType, p1, p2, p3,p4 };
                    myTagetsView2.dgvTarget.Rows.Add(rows);
                }
            }
            catch { }
            isLoad = false;
            myTagetsView2.isLoad = false;
        }


        /// <summary>
        /// An out-of-range bytPartyMode makes the cbMode assignment throw. The catch then skips
        /// both grids, which keep their previous rows.
        /// </summary>
        private void showMasterInfo()
        {
            try
            {
                isLoad = true;
                myTagetsView3.isLoad = true;
                //-----单主单从
                cbMode.SelectedIndex = mySensor.bytPartyMode;
                //-----双主双从
                dgvParty.Rows.Clear();
                for (int i = 0; i < mySensor.myPartyInfo.Count; i++)
                {
                    // The index column shows RowCount+1 before the add, so rows read 1, 2, 3 and
                    // so on. Grid row i must stay aligned with myPartyInfo[i], because
                    // dgvParty_CellValueChanged writes back by row index.
                    object[] rows = new object[] { this.dgvParty.RowCount + 1, mySensor.myPartyInfo[i].bytEnable == 1, mySensor.myPartyInfo[i].bytSubnetID.ToString(), mySensor.myPartyInfo[i].bytDeviceID.ToString() };
                    dgvParty.Rows.Add(rows);
                }

                myTagetsView3.dgvTarget.Rows.Clear();
                List<UVCMD.ControlTargets> mytargets = null;
                if (cbChooseMasterType.SelectedIndex == 0)
                    mytargets = mySensor.myTargetList4;
                else
                    mytargets = mySensor.myTargetList5;
                if (mytargets != null)
                {
                    for (int i = 0; i < mytargets.Count; i++)
                    {
                        UVCMD.ControlTargets tmp = mytargets[i];
                        string ControlType = "";
                        ControlType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(RENVETOSysPF.GetIDAccordinglyRightControlType(tmp.Type)));
                        string p1 = "0";
                        string p2 = "0";
                        string p3 = "0";
                        string p4 = "0";
                        p1 = tmp.Param1.ToString();
                        p2 = tmp.Param2.ToString();
                        p3 = tmp.Param3.ToString();
                        p4 = tmp.Param4.ToString();
                        RENVETOSysPF.SetParams(ref ControlType, ref p1, ref p2, ref p3, ref p4, mintDeviceType);//--初始参数
                        
                        if (tmp.IsValid)
                            p4 = CsConst.mstrINIDefault.IniReadValue("public", "00042", "");
                        else
                            p4 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");


                        object[] rows = new object[] { (tmp.ID + 1).ToString(), tmp.SubnetID.ToString(), tmp.DeviceID.ToString(), ControlType, p1, p2, p3, p4};
                        myTagetsView3.dgvTarget.Rows.Add(rows);
                    }
                }
               
            }
            catch { }
            myTagetsView3.isLoad = false;
            isLoad = false;
        }

        /// <summary>
        /// Load leaves MyActivePage at 0. The first tab is basic information, so page 1 is set
        /// before the first read, which runs only once the form is on screen.
        /// </summary>
        private void frmMotion_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tslRead_Click(0);
        }
        #endregion


        #region "控件事件"
        /// <summary>
        /// The selected index is stored as the raw enable byte; while isLoad is true,
        /// showBasicInfo's own assignments are ignored.
        /// </summary>
        private void cbEnable1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                mySensor.bytEnable1 = Convert.ToByte(cbEnable1.SelectedIndex);
            }
            catch { }
        }

        private void cbEnable2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                mySensor.bytEnable2 = Convert.ToByte(cbEnable2.SelectedIndex);
            }
            catch { }
        }

        /// <summary>
        /// Inverse of showBasicInfo. On 114-range types, grade 100 stores 15 and grade 1 stores
        /// 114. Otherwise grade 1 stores 250 and grade 100 stores 151.
        /// </summary>
        private void numSensitivity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (MotionSenserDeviceTypeList.SensorsDeviceTypeMaxSensitiviryWith114.Contains(mintDeviceType))
                    mySensor.bytSensitivity = Convert.ToByte(115 - Convert.ToInt32(numSensitivity.Value));
                else
                    mySensor.bytSensitivity = Convert.ToByte(250 - (Convert.ToInt32(numSensitivity.Value) - 1));
            }
            catch { }
        }

        private void txtDelay1_TextChanged(object sender, EventArgs e)
        {

        }

        #region 时间转换
        /// <summary>
        /// At 18 hours, minutes and seconds are zeroed, so the longest delay is 18:00:00 = 64800 s.
        /// Zeroing a nonzero minute or second spinner raises its own ValueChanged, which sees hours
        /// at the maximum and also shows the limit message. Example: 1:02:05 gives 3725.
        /// </summary>
        private void numTrue1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (Convert.ToInt32(numTrue1.Value) >= 18)
                {
                    numTrue2.Value = 0;
                    numTrue3.Value = 0;
                }
                mySensor.ActionDelay = Convert.ToInt32(numTrue1.Value) * 3600 + Convert.ToInt32(numTrue2.Value) * 60 + Convert.ToInt32(numTrue3.Value);
                mySensor.isSaveActionDelay = true;
            }
            catch { }
        }
        #endregion

        #region "读取状态"
        /// <summary>
        /// 读取状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadStatus_Click(object sender, EventArgs e)
        {
            // Sends a one-byte body of 3 with operation 0xDB00 to this device, using the wireless
            // path for wireless types. When AddBufToSndList returns true, byte 28 of the received
            // buffer chooses the label: 0 shows the 99848 text and anything else the 99849 text.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                byte[] CmdBody = new byte[1];
                CmdBody[0] = 3;
                if (CsConst.mySends.AddBufToSndList(CmdBody, 0xDB00, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), mySensor.DevicestrIP, 0))//--发控制代码
                {
                    if (CsConst.myReceiveTmp.myRevBuf[28] == 0)
                    {
                        lbCurStatus.Text = CsConst.mstrINIDefault.IniReadValue("public", "99848", "");
                    }
                    else
                    {
                        lbCurStatus.Text = CsConst.mstrINIDefault.IniReadValue("public", "99849", "");
                    }
                    // Short pause after a reply before the next send.
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            catch { }
            // The wait cursor is reset even if the send threw.
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region "设置材料参数及基本信息"
        /// <summary>
        /// 短时间是否显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visibility is updated before the isLoad check, so filling the form also shows or
            // hides the time field. A user change writes 128 (only bit 7 set, the bit
            // showConfiguaration tests) or 0, which clears the other bits too.
            try
            {
                if (cbDurative.SelectedIndex == 0)
                {
                    lbTime.Visible = false;
                    txtTime.Visible = false;
                    lbS2.Visible = false;
                }
                else if (cbDurative.SelectedIndex == 1)
                {
                    lbTime.Visible = true;
                    txtTime.Visible = true;
                    lbS2.Visible = true;
                }
                if (isLoad)
                    return;
                if(cbDurative.SelectedIndex == 1)
                    mySensor.bytEnableOfShortTime = 128;
                else
                    mySensor.bytEnableOfShortTime = 0;
                mySensor.isSaveEnableOfShortTime = true;
            }
            catch { }
        }

        /// <summary>
        /// The delay panel shows only for action index 1, even during loading. A user change
        /// fetches the other target list again through btnSure_Click, which acts only in edit mode.
        /// </summary>
        private void cbActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlDelay.Visible = (cbActionType.SelectedIndex == 1);
                if (isLoad)
                    return;
                btnSure_Click(null, null);
            }
            catch { }
        }        
        #endregion

        #region 保存并退出和刷新
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRef1_Click(object sender, EventArgs e)
        {
            // A refresh is a read of the current page (tag 0).
            tslRead_Click(0);
        }
        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            // Copies the grid of the current tab into the model, then sends tag 1 to save.
            // Basic-tab edits are already in the model through their handlers, so nothing is
            // copied for that tab.
            if (this.tabControl1.SelectedTab == this.tabPage2)
            {
                SaveTargets1();
            }
            else if(this.tabControl1.SelectedTab==this.tabPage3)
            {
                SaveTargets2();
            }
            else if (this.tabControl1.SelectedTab == this.tabPage4)
            {
                SaveTargets3();
            }
            //--直接发送保存命令
            tslRead_Click(1);
        }
        /// <summary>
        /// Copies each configuration grid row back into the model entry with the same ID. isSave is
        /// set only when an address, type or parameter differs, and isSaveValid only when the
        /// validity text flips IsValid. A null cell or bad number throws, and the catch ends the
        /// copy, so later rows are not saved.
        /// </summary>
        private void SaveTargets1()
        {
            try
            {
                for (int i = 0; i < myTagetsView1.dgvTarget.RowCount; i++)
                {
                    byte[] bytTmp = new byte[8];
                    bytTmp[0] = Convert.ToByte(myTagetsView1.dgvTarget[0, i].Value.ToString());
                    bytTmp[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView1.dgvTarget[3, i].Value.ToString()));
                    bytTmp[2] = Convert.ToByte(myTagetsView1.dgvTarget[1, i].Value.ToString());
                    bytTmp[3] = Convert.ToByte(myTagetsView1.dgvTarget[2, i].Value.ToString());
                    string p1 = myTagetsView1.dgvTarget[4, i].Value.ToString();
                    string p2 = myTagetsView1.dgvTarget[5, i].Value.ToString();
                    string p3 = myTagetsView1.dgvTarget[6, i].Value.ToString();
                    string p4 = myTagetsView1.dgvTarget[7, i].Value.ToString();

                    // Drops any "(" suffix the display added, e.g. "12(...)" becomes "12", so
                    // GetParamValue gets the bare number.
                    if (p1.Contains("("))
                        p1 = p1.Split('(')[0].ToString();
                    if (p2.Contains("("))
                        p2 = p2.Split('(')[0].ToString();
                    if (p3.Contains("("))
                        p3 = p3.Split('(')[0].ToString();
                    if (p4.Contains("("))
                        p4 = p4.Split('(')[0].ToString();

                    RENVETOSysPF.GetParamValue(bytTmp[1], p1, p2, p3, p4, ref bytTmp[4], ref bytTmp[5], ref bytTmp[6], ref bytTmp[7]);//--根据设备类型计算出P1~P4并赋值
                    List<UVCMD.ControlTargets> mylist = null;
                    // The list is chosen from the current Action combo, which must still match the
                    // list the grid was filled from.
                    if (cbActionType.SelectedIndex == 0)
                        mylist = mySensor.myTargetList1;
                    else if (cbActionType.SelectedIndex == 1)
                        mylist = mySensor.myTargetList2;
                    if (mylist != null)
                    {
                        for (int j = 0; j < mylist.Count; j++)
                        {
                            // The index column is 1-based, so row "5" matches model ID 4. A row
                            // with no matching model ID changes nothing.
                            if (mylist[j].ID == Convert.ToByte(bytTmp[0] - 1))
                            {
                                // Type is compared after GetValueAfterChangeType maps the
                                // control-type ID back to the stored code. An unmapped ID maps to
                                // 0, which would store the same Type as ID 85.
                                if ((mylist[j].SubnetID != bytTmp[2]) || (mylist[j].DeviceID != bytTmp[3]) || (mylist[j].Param1 != bytTmp[4]) || (mylist[j].Param2 != bytTmp[5]) || (mylist[j].Param3 != bytTmp[6]) || (mylist[j].Param4 != bytTmp[7]) || (mylist[j].Type != GetValueAfterChangeType(bytTmp[1])))
                                {
                                    mylist[j].Type = GetValueAfterChangeType(bytTmp[1]);
                                    mylist[j].SubnetID = bytTmp[2];
                                    mylist[j].DeviceID = bytTmp[3];
                                    mylist[j].Param1 = bytTmp[4];
                                    mylist[j].Param2 = bytTmp[5];
                                    mylist[j].Param3 = bytTmp[6];
                                    mylist[j].Param4 = bytTmp[7];
                                    mylist[j].isSave = true;

                                }
                                // p4 is compared with the two INI texts; text matching neither
                                // leaves IsValid as it was.
                                if (p4 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//--off
                                {
                                    if (mylist[j].IsValid)
                                    {
                                        mylist[j].IsValid = false;
                                        mylist[j].isSaveValid = true;
                                    }
                                }
                                else if (p4 == CsConst.mstrINIDefault.IniReadValue("public", "00042", ""))
                                {
                                    if (!mylist[j].IsValid)
                                    {
                                        mylist[j].IsValid = true;
                                        mylist[j].isSaveValid = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same row-to-model copy as SaveTargets1, against myTargetList3 with no action choice.
        /// Column 7 is a number here: it is stored as Param5, and a change sets isSaveValid.
        /// </summary>
        private void SaveTargets2()
        {
            try
            {
                for (int i = 0; i < myTagetsView2.dgvTarget.RowCount; i++)
                {
                    byte[] bytTmp = new byte[8];
                    bytTmp[0] = Convert.ToByte(myTagetsView2.dgvTarget[0, i].Value.ToString());
                    bytTmp[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView2.dgvTarget[3, i].Value.ToString()));
                    bytTmp[2] = Convert.ToByte(myTagetsView2.dgvTarget[1, i].Value.ToString());
                    bytTmp[3] = Convert.ToByte(myTagetsView2.dgvTarget[2, i].Value.ToString());
                    string p1 = myTagetsView2.dgvTarget[4, i].Value.ToString();
                    string p2 = myTagetsView2.dgvTarget[5, i].Value.ToString();
                    string p3 = myTagetsView2.dgvTarget[6, i].Value.ToString();
                    string p4 = myTagetsView2.dgvTarget[7, i].Value.ToString();

                    if (p1.Contains("("))
                        p1 = p1.Split('(')[0].ToString();
                    if (p2.Contains("("))
                        p2 = p2.Split('(')[0].ToString();
                    if (p3.Contains("("))
                        p3 = p3.Split('(')[0].ToString();
                    if (p4.Contains("("))
                        p4 = p4.Split('(')[0].ToString();

                    RENVETOSysPF.GetParamValue(bytTmp[1], p1, p2, p3, p4, ref bytTmp[4], ref bytTmp[5], ref bytTmp[6], ref bytTmp[7]);//--根据设备类型计算出P1~P4并赋值

                    for (int j = 0; j < mySensor.myTargetList3.Count; j++)
                    {
                        if (mySensor.myTargetList3[j].ID == Convert.ToByte(bytTmp[0] - 1))
                        {
                            if ((mySensor.myTargetList3[j].SubnetID != bytTmp[2]) || (mySensor.myTargetList3[j].DeviceID != bytTmp[3]) || (mySensor.myTargetList3[j].Param1 != bytTmp[4]) || (mySensor.myTargetList3[j].Param2 != bytTmp[5]) || (mySensor.myTargetList3[j].Param3 != bytTmp[6]) || (mySensor.myTargetList3[j].Param4 != bytTmp[7]) || (mySensor.myTargetList3[j].Type != GetValueAfterChangeType(bytTmp[1])))
                            {
                                mySensor.myTargetList3[j].Type = GetValueAfterChangeType(bytTmp[1]);
                                mySensor.myTargetList3[j].SubnetID = bytTmp[2];
                                mySensor.myTargetList3[j].DeviceID = bytTmp[3];
                                mySensor.myTargetList3[j].Param1 = bytTmp[4];
                                mySensor.myTargetList3[j].Param2 = bytTmp[5];
                                mySensor.myTargetList3[j].Param3 = bytTmp[6];
                                mySensor.myTargetList3[j].Param4 = bytTmp[7];
                                mySensor.myTargetList3[j].isSave = true;

                            }
                            // Convert.ToByte(p4) throws on text that is not 0 to 255, and the
                            // catch ends the copy of this and all later rows.
                            if (mySensor.myTargetList3[j].Param5 != Convert.ToByte(p4))
                            {
                                mySensor.myTargetList3[j].Param5 = Convert.ToByte(p4);
                                mySensor.myTargetList3[j].isSaveValid = true;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same as SaveTargets1 for the party tab: cbChooseMasterType index 0 selects myTargetList4
        /// and index 1 selects myTargetList5.
        /// </summary>
        private void SaveTargets3()
        {
            try
            {
                for (int i = 0; i < myTagetsView3.dgvTarget.RowCount; i++)
                {
                    byte[] bytTmp = new byte[8];
                    bytTmp[0] = Convert.ToByte(myTagetsView3.dgvTarget[0, i].Value.ToString());
                    bytTmp[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView3.dgvTarget[3, i].Value.ToString()));
                    bytTmp[2] = Convert.ToByte(myTagetsView3.dgvTarget[1, i].Value.ToString());
                    bytTmp[3] = Convert.ToByte(myTagetsView3.dgvTarget[2, i].Value.ToString());
                    string p1 = myTagetsView3.dgvTarget[4, i].Value.ToString();
                    string p2 = myTagetsView3.dgvTarget[5, i].Value.ToString();
                    string p3 = myTagetsView3.dgvTarget[6, i].Value.ToString();
                    string p4 = myTagetsView3.dgvTarget[7, i].Value.ToString();

                    if (p1.Contains("("))
                        p1 = p1.Split('(')[0].ToString();
                    if (p2.Contains("("))
                        p2 = p2.Split('(')[0].ToString();
                    if (p3.Contains("("))
                        p3 = p3.Split('(')[0].ToString();
                    if (p4.Contains("("))
                        p4 = p4.Split('(')[0].ToString();

                    RENVETOSysPF.GetParamValue(bytTmp[1], p1, p2, p3, p4, ref bytTmp[4], ref bytTmp[5], ref bytTmp[6], ref bytTmp[7]);//--根据设备类型计算出P1~P4并赋值
                    List<UVCMD.ControlTargets> mylist = null;
                    if (cbChooseMasterType.SelectedIndex == 0)
                        mylist = mySensor.myTargetList4;
                    else if (cbChooseMasterType.SelectedIndex == 1)
                        mylist = mySensor.myTargetList5;
                    if (mylist != null)
                    {
                        for (int j = 0; j < mylist.Count; j++)
                        {
                            if (mylist[j].ID == Convert.ToByte(bytTmp[0] - 1))
                            {
                                if ((mylist[j].SubnetID != bytTmp[2]) || (mylist[j].DeviceID != bytTmp[3]) || (mylist[j].Param1 != bytTmp[4]) || (mylist[j].Param2 != bytTmp[5]) || (mylist[j].Param3 != bytTmp[6]) || (mylist[j].Param4 != bytTmp[7]) || (mylist[j].Type != GetValueAfterChangeType(bytTmp[1])))
                                {
                                    mylist[j].Type = GetValueAfterChangeType(bytTmp[1]);
                                    mylist[j].SubnetID = bytTmp[2];
                                    mylist[j].DeviceID = bytTmp[3];
                                    mylist[j].Param1 = bytTmp[4];
                                    mylist[j].Param2 = bytTmp[5];
                                    mylist[j].Param3 = bytTmp[6];
                                    mylist[j].Param4 = bytTmp[7];
                                    mylist[j].isSave = true;

                                }
                                if (p4 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//--off
                                {
                                    if (mylist[j].IsValid)
                                    {
                                        mylist[j].IsValid = false;
                                        mylist[j].isSaveValid = true;
                                    }
                                }
                                else if (p4 == CsConst.mstrINIDefault.IniReadValue("public", "00042", ""))
                                {
                                    if (!mylist[j].IsValid)
                                    {
                                        mylist[j].IsValid = true;
                                        mylist[j].isSaveValid = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 保存并退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            // Saves, then closes the Form that holds the Panel this form sits in. If the form is
            // not hosted that way, the cast yields null, the exception is swallowed and nothing
            // closes.
            try
            {
                btnSave1_Click(null, null);
                (((this.Parent as Panel).Parent) as Form).Close();
            }
            catch { }
        }

        #endregion      

        #endregion

        #region "一键发、保存、刷新"
        /// <summary>
        /// 设定延时时间限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDelay1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared KeyPress filter for every numeric box and spinner. Digits and backspace (code
            // 8) get through; everything else, including '-', is blocked.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)  //判断输入是不是数字
                e.Handled = false;
            else
                e.Handled = true;

        }

        /// <summary>
        /// When HDLPF.IsRightNumStringMode rejects the text against 1..To, an empty box resets to
        /// "1". Any other value is copied into txtTo and focus moves there, so txtTo_Leave then
        /// checks it; e.g. From 12 with To 5 makes To 12.
        /// </summary>
        private void txtFrm_Leave(object sender, EventArgs e)
        {
            try
            {
                string tmp = txtFrm.Text;
                int Max = Convert.ToInt32(txtTo.Text);
                if (HDLPF.IsRightNumStringMode(tmp, 1, Max))
                {
                    txtFrm.SelectionStart = txtFrm.Text.Length;
                    return;
                }
                else
                {
                    if (txtFrm.Text == null || txtFrm.Text == "")
                    {
                        txtFrm.Text = "1";
                    }
                    else
                    {
                        txtTo.Text = txtFrm.Text;
                        txtTo.Focus();
                        txtTo.SelectionStart = txtTo.Text.Length;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The text is replaced by HDLPF.IsNumStringMode's result for the range From..99. If From
        /// is not a number, Convert throws, the text stays as typed, and the caret still moves to
        /// the end.
        /// </summary>
        private void txtTo_Leave(object sender, EventArgs e)
        {
            try
            {
                string tmp = txtTo.Text;
                int Min = Convert.ToInt32(txtFrm.Text);
                txtTo.Text = HDLPF.IsNumStringMode(tmp, Min, MaxCount1);
            }
            catch { }
            txtTo.SelectionStart = txtTo.Text.Length;
        }

        /// <summary>
        /// Edit-mode read of targets only: page byte 255 instead of a tab number, plus action and
        /// From/To as in tslRead_Click. MyUpload2Down is set to 0 just before, so the repaint hook
        /// is always attached. Outside edit mode nothing happens.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)  //--编辑模式中
                {
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    byte Action = 0;
                    byte from = 0;
                    byte to = 0;
                    Action = Convert.ToByte(cbActionType.SelectedIndex);
                    from = Convert.ToByte(Convert.ToInt32(txtFrm.Text) - 1);
                    to = Convert.ToByte(Convert.ToInt32(txtTo.Text) - 1);
                    byte[] cmd = new byte[] { SubNetID, DevID, (byte)(mintDeviceType / 256), (byte)(mintDeviceType % 256), 255, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), Action, from, to };
                    CsConst.MyUPload2DownLists.Add(cmd);
                    CsConst.MyUpload2Down = 0;
                    FrmDownloadShow frm = new FrmDownloadShow();
                    if (CsConst.MyUpload2Down == 0)
                        frm.FormClosing += UpdateDisplayInformationAccordingly;
                    frm.ShowDialog();
                }
            }
            catch { }
        }

        #endregion
        /// <summary>
        /// 根据目标点数创建触发点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTargetCreat_Click(object sender, EventArgs e)
        {
            // If a form named FrmEasyDesign is open, its host form is restored and brought forward
            // by switching TopMost on and off, then moved to the right edge of the primary screen.
            // Otherwise a new one is wrapped in FrmBorder and shown at that edge.
            bool isHaveOpen = false;
            foreach (System.Windows.Forms.Form i in Application.OpenForms)
            {
                if (i.Name=="FrmEasyDesign")
                {
                    Form f = (i.Parent as Panel).Parent as Form;
                    f.TopMost = true;
                    f.WindowState = FormWindowState.Normal;
                    f.Activate();
                    f.TopMost = false;
                    isHaveOpen = true;
                    f.Show();
                    if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
                    f.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - f.Width,f.Location.Y);
                    break;
                }
            }
            if(isHaveOpen==false)
            {
                FrmEasyDesign frmn = new FrmEasyDesign();

                FrmBorder frmborder = new FrmBorder(frmn);
                frmborder.SetPicMain(frmn.Text);
                frmborder.Show();
                frmborder.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - frmn.Width, frmn.Location.Y);
            }
        }

        #region 转换类型
        /// <summary>
        /// Maps a stored target Type code to a control-type ID string, e.g. 13 gives "94". Codes
        /// not listed give "0", the same as code 3. GetValueAfterChangeType is the reverse.
        /// </summary>
        private string GetIDAccordinglyRightControlType(byte bytType)
        {
            string mIDString = "0";
            switch (bytType)
            {
                case 0:
                    mIDString = "85";
                    break;
                case 1:
                    mIDString = "86";
                    break;
                case 2:
                    mIDString = "88";
                    break;
                case 3:
                    mIDString = "0";//通用面板按键
                    break;
                case 4:
                    mIDString = "89";
                    break;
                case 5:
                    mIDString = "100";
                    break;
                case 6:
                    mIDString = "101";
                    break;
                case 7:
                    mIDString = "92";
                    break;
                case 13:
                    mIDString = "94";
                    break;
                case 14:
                    mIDString = "95";
                    break;
                case 17:
                    mIDString = "102";
                    break;
                case 18:
                    mIDString = "103";
                    break;
                case 19:
                    mIDString = "104";
                    break;
            }
            return mIDString;
        }



        /// <summary>
        /// Reverse of GetIDAccordinglyRightControlType: 94 gives 13 and 0 gives 3. IDs 87, 90, 91,
        /// 93 and 96 to 99, and any unlisted ID, give 0, the same result as 85.
        /// </summary>
        private byte GetValueAfterChangeType(byte value)
        {
            byte temp = 0;
            switch (value)
            {
                case 85:
                    temp = 0;
                    break;
                case 86:
                    temp = 1;
                    break;
                case 88:
                    temp = 2;
                    break;
                case 0:
                    temp = 3;
                    break;
                case 89:
                    temp = 4;
                    break;
                case 100:
                    temp = 5;
                    break;
                case 101:
                    temp = 6;
                    break;
                case 92:
                    temp = 7;
                    break;
                case 94:
                    temp = 13;
                    break;
                case 95:
                    temp = 14;
                    break;
                case 102:
                    temp = 17;
                    break;
                case 103:
                    temp = 18;
                    break;
                case 104:
                    temp = 19;
                    break;
                case 87:
                    break;
                case 90:
                    break;
                case 91:
                    break;
                case 93:
                    break;
                case 96:
                    break;
                case 97:
                    break;
                case 98:
                    break;
                case 99:
                    break;
            }
            return temp;
        }
        #endregion

        #region 激活编辑模式或者在线调试后，根据当前选中的Tabpage，读取相应的数据显示在界面上
        /// <summary>
        /// Sets the page number from the tab object. If MyRead2UpFlags for that page (index page-1)
        /// is false, the page is read; otherwise it is only repainted from the model.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tabPage1)
                MyActivePage = 1;
            else if(this.tabControl1.SelectedTab == this.tabPage2)
                MyActivePage = 2;
            else if (this.tabControl1.SelectedTab == this.tabPage3)
                MyActivePage = 3;
            else if (this.tabControl1.SelectedTab == this.tabPage4)
                MyActivePage = 4;
            if (!mySensor.MyRead2UpFlags[MyActivePage - 1])
            {
                //读取
                tslRead_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null,null);
            }
        }
        #endregion

        /// <summary>
        /// The text is limited to 0..255 so it fits the byte bytShortTime, matching the "(0-255S)"
        /// label.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                txtTime.Text = HDLPF.IsNumStringMode(txtTime.Text, 0, 255);
                txtTime.SelectionStart = txtTime.TextLength;
                mySensor.bytShortTime = Convert.ToByte(txtTime.Text);
                mySensor.isSaveShortTime = true;                
            }
            catch { }
        }

        /// <summary>
        /// Report delay in whole seconds, 0..3600, matching the "(0-3600S)" label next to the box.
        /// </summary>
        private void txtDelay1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                txtDelay1.Text = HDLPF.IsNumStringMode(txtDelay1.Text, 0, 3600);
                txtDelay1.SelectionStart = txtDelay1.TextLength;
                mySensor.ReportDelay = Convert.ToInt32(txtDelay1.Text);
                mySensor.isSaveReportDelay = true;
            }
            catch { }
        }

        /// <summary>
        /// When hours are at the maximum (18), minutes are forced back to 0 and a limit message is
        /// built from the INI text and the "Delay:" label. The model is not updated on that path.
        /// </summary>
        private void numTrue2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (numTrue1.Value == numTrue1.Maximum)
                {
                    numTrue2.Value = 0;
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99284", ""), lbD2.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                mySensor.ActionDelay = Convert.ToInt32(numTrue1.Value) * 3600 + Convert.ToInt32(numTrue2.Value) * 60 + Convert.ToInt32(numTrue3.Value);
                mySensor.isSaveActionDelay = true;
            }
            catch { }
        }

        private void numTrue3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (numTrue1.Value == numTrue1.Maximum)
                {
                    numTrue3.Value = 0;
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99284", ""), lbD2.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                mySensor.ActionDelay = Convert.ToInt32(numTrue1.Value) * 3600 + Convert.ToInt32(numTrue2.Value) * 60 + Convert.ToInt32(numTrue3.Value);
                mySensor.isSaveActionDelay = true;
            }
            catch { }
        }

        /// <summary>
        /// The delay spinners' enabled state follows the box even while loading. Only a user change
        /// writes 1 or 0 to bytPresetEnable.
        /// </summary>
        private void chbPreset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                numPreset1.Enabled = chbPreset.Checked;
                numPreset2.Enabled = chbPreset.Checked;
                numPreset3.Enabled = chbPreset.Checked;

                if (isLoad)
                    return;
                if (chbPreset.Checked)
                    mySensor.bytPresetEnable = 1;
                else
                    mySensor.bytPresetEnable = 0;
                mySensor.isSavePresetEnable = true;
            }
            catch { }
        }

        /// <summary>
        /// Visibility follows the mode even while loading: the party panel is hidden for index 0,
        /// and the master-type combo and target view show only for index 1.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlParty.Visible = (cbMode.SelectedIndex != 0);
                pnlParty2.Visible = (cbMode.SelectedIndex == 1);
                pnlParty3.Visible = (cbMode.SelectedIndex == 1);

                if (isLoad)
                    return;
                mySensor.bytPartyMode = Convert.ToByte(cbMode.SelectedIndex);
                mySensor.isSavePartyMode = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same 18-hour cap and h*3600+m*60+s sum as numTrue1_ValueChanged, written to PresteDelay.
        /// The save flag set is isSavePresetEnable.
        /// </summary>
        private void numPreset1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (Convert.ToInt32(numPreset1.Value) >= 18)
                {
                    numPreset2.Value = 0;
                    numPreset3.Value = 0;
                }
                mySensor.PresteDelay = Convert.ToInt32(numPreset1.Value) * 3600 + Convert.ToInt32(numPreset2.Value) * 60 + Convert.ToInt32(numPreset3.Value);
                mySensor.isSavePresetEnable = true;
            }
            catch { }
        }

        private void numPreset2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (numPreset1.Value == numPreset1.Maximum)
                {
                    numPreset2.Value = 0;
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99284", ""), lbPresetDelay.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                mySensor.PresteDelay = Convert.ToInt32(numPreset1.Value) * 3600 + Convert.ToInt32(numPreset2.Value) * 60 + Convert.ToInt32(numPreset3.Value);
                mySensor.isSavePresetEnable = true;
            }
            catch { }
        }

        private void numPreset3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (numPreset1.Value == numPreset1.Maximum)
                {
                    numPreset3.Value = 0;
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99284", ""), lbPresetDelay.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                mySensor.PresteDelay = Convert.ToInt32(numPreset1.Value) * 3600 + Convert.ToInt32(numPreset2.Value) * 60 + Convert.ToInt32(numPreset3.Value);
                mySensor.isSavePresetEnable = true;
            }
            catch { }
        }

        /// <summary>
        /// Plain-seconds entry of the action delay, 0..3600, written to the same ActionDelay field
        /// as the hour/minute/second spinners.
        /// </summary>
        private void txtDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                txtDelay.Text = HDLPF.IsNumStringMode(txtDelay.Text, 0, 3600);
                txtDelay.SelectionStart = txtDelay.TextLength;
                mySensor.ActionDelay = Convert.ToInt32(txtDelay.Text);
                mySensor.isSaveActionDelay = true;
            }
            catch { }
        }

        /// <summary>
        /// The new value is copied into the same column of every selected row. Then this row's
        /// column is written to myPartyInfo at the same index: column 1 (check box) sets bytEnable,
        /// and columns 2 and 3 set the subnet and device IDs, limited to 0..255 by HDLPF.
        /// </summary>
        private void dgvParty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                if (dgvParty[e.ColumnIndex, e.RowIndex].Value == null)
                    return;
                //选中修改多个
                for (int i = 0; i < dgvParty.SelectedRows.Count; i++)
                {
                    dgvParty.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvParty[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 1)
                {
                    if (dgvParty[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        mySensor.myPartyInfo[e.RowIndex].bytEnable = 1;
                    else
                        mySensor.myPartyInfo[e.RowIndex].bytEnable = 0;
                    mySensor.myPartyInfo[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 2)
                {
                    mySensor.myPartyInfo[e.RowIndex].bytSubnetID = Convert.ToByte(HDLPF.IsNumStringMode(dgvParty[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                    mySensor.myPartyInfo[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    mySensor.myPartyInfo[e.RowIndex].bytDeviceID = Convert.ToByte(HDLPF.IsNumStringMode(dgvParty[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                    mySensor.myPartyInfo[e.RowIndex].isSaveInfo = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits a check-box click at once so CellValueChanged fires immediately, instead of only
        /// when the cell loses focus.
        /// </summary>
        private void dgvParty_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvParty.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Edit-mode fetch of the chosen master target list with page byte 254. The action byte is
        /// the index plus 2, so 2 or 3, distinct from the 0 or 1 the configuration tab sends. The
        /// tab is repainted when the dialog closes.
        /// </summary>
        private void cbChooseMasterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                if (CsConst.MyEditMode == 1)  //--编辑模式中
                {
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    byte Action = 0;
                    byte from = 0;
                    byte to = 0;
                    Action = Convert.ToByte(cbChooseMasterType.SelectedIndex+2);
                    byte[] cmd = new byte[] { SubNetID, DevID, (byte)(mintDeviceType / 256), (byte)(mintDeviceType % 256), 254, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), Action, from, to };

                    CsConst.MyUPload2DownLists.Add(cmd);
                    CsConst.MyUpload2Down = 0;  //上传
                    FrmDownloadShow frm = new FrmDownloadShow();
                    if (CsConst.MyUpload2Down == 0)
                        frm.FormClosing += UpdateDisplayInformationAccordingly;
                    frm.ShowDialog();
                }
            }
            catch { }
        }
    }
}
