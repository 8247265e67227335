/*
 * Edits one device's keys or logic blocks: a grid on the left lists its keys, pages or logic rows,
 * and an embedded TargetsView on the right lists the targets of the selected row. Selecting a row
 * sets Myobj to the matching key or block. GetObjectTargetInfo then shows the option radios for
 * that key's mode, sets MaxCount and displays any cached targets, and btnSure_Click reads targets
 * through a header in CsConst.MyUPload2DownLists, a modal FrmDownloadShow and a background worker
 * that drains CsConst.TargetsBuf into the target grid. Saving packs each target row into bytes,
 * queues them in CsConst.TargetsBuf and shows the same dialog with CsConst.MyUpload2Down set to 5
 * instead of 4. Mode changes are pushed to the device at once, and remark edits are sent after a
 * two-second pause with retries. The shared isLoad flag stops handlers from re-entering while the
 * grids and radios are filled from code.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserControlDeviceControl : UserControl
    {
        /// <summary>
        /// The device type code is checked against many device-type lists below; those lists choose
        /// command numbers, page offsets, target limits and byte layouts.
        /// </summary>
        public int DeviceType = 0;
        public Byte SubnetID = 0x00;
        public Byte DeviceID = 0x00;
        /// <summary>
        /// The device's index in the program's device tables. The constructor sets it from
        /// CsConst.myOnlines, and it is used to find the device in CsConst.myDrys, CsConst.myPanels
        /// and CsConst.myEnviroPanels. It is also written into the read and save headers as two
        /// bytes.
        /// </summary>
        public int DIndex = 0;
        public string DevicestrIP = "";
        /// <summary>
        /// The key or logic block behind the selected grid row. It is a ButtonBasic (or
        /// DryContactKey) or a Logic.LogicBlock, and every read, save and remark method branches on
        /// its runtime type.
        /// </summary>
        public Object Myobj =null ;
        public TargetsView myTagetsView = null;
        public TextBox txtRemark=null;
        ComboBox cbMode = null;
        /// <summary>
        /// Which page of an RCU or IOU device is shown: 0 means none chosen yet, 1 means the key
        /// list and 2 means logic block 0. Starting at 0 lets the first page-button click always
        /// pass the "same page" check.
        /// </summary>
        Byte bytSelectedRcuType = 0x00;

        /// <summary>
        /// Raised with the target grid after targets are read, saved or switched to another page,
        /// so the host can react to the grid's new content.
        /// </summary>
        public event ShowTargetDelegate ShowTargetEvent;

        public delegate void ShowTargetDelegate(DataGridView Dgv, bool isLoadTarget);
        /// <summary>
        /// Signature used by the background worker to add a target row on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// Re-entrancy guard. While it is true, the selection, mode, block and radio handlers
        /// return at once, so code that fills grids or changes radio states does not start device
        /// reads.
        /// </summary>
        public bool isLoad = false;

        /// <summary>
        /// Resolves the selected row to a key or logic block, refreshes the option panel and cached
        /// targets, and then always starts a read from the device. For dry contacts and RCUs the
        /// page chosen with the page buttons decides between the key list and the logic block. Any
        /// exception during the lookup is swallowed, but the read after it still runs.
        /// </summary>
        public void dgvButton_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A logic device shows cbBlock; until a block is picked there are no block rows to
                // resolve, so nothing happens.
                if(cbBlock.Visible&&cbBlock.SelectedIndex<0)
                {
                    return;
                }

                // Setting isLoad here stops the mode and radio handlers, which GetObjectTargetInfo
                // can trigger by changing radios, from starting their own reads in the middle of
                // this one.
                if (isLoad) return;
                myTagetsView.dgvTarget.Rows.Clear();
                isLoad = true;

                #region 368S  or  358S KeyPad ,Logic_Key  

                if (myDeviceObj is PanelBasic)
                {
                    // For panels and dry contacts, column 0 holds the key ID, and the key is
                    // looked up by that ID. For DryContact keys that column holds the 1-based position,
                    // which matches only while MSKeys is sorted with IDs 1..n.
                    ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                    Myobj = (myDeviceObj as PanelBasic).PanelKey.Where(P => P.ID == ButtonID).FirstOrDefault();
                }
                else if (myDeviceObj is EnviroPanel)
                {
                    ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                    Myobj = (myDeviceObj as EnviroPanel).MyKeys.Where(P => P.ID == ButtonID).FirstOrDefault();
                }
                else if (myDeviceObj is DryContact)
                {
                    if (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType))
                    {
                        // Page 1 is the key list, so column 0 is a key number looked up in MSKeys.
                        if (bytSelectedRcuType == 1)
                        {
                            ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                            Myobj = (myDeviceObj as DryContact).MSKeys.Where(P => P.ID == ButtonID).FirstOrDefault();
                        }
                        else if (bytSelectedRcuType == 2)
                        {
                            // On the logic page every row belongs to logic block 0. ButtonID 0
                            // makes the row code in the save and read headers ButtonID*20+row+1
                            // equal to just row+1.
                            ButtonID = 0;
                            Myobj = (myDeviceObj as IOU).myLogic.myLogicBlock[0];
                            Myobj = (myDeviceObj as IOU).myLogic.myLogicBlock[0];
                        }
                    }
                    else
                    {
                        ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                        Myobj = (myDeviceObj as DryContact).MSKeys.Where(P => P.ID == ButtonID).FirstOrDefault();
                    }

                }
                else if (myDeviceObj is MHRCU)
                {

                    // An MHRCU with no page chosen yet (bytSelectedRcuType 0) matches neither
                    // branch and keeps the previous Myobj.
                    if (bytSelectedRcuType == 1)
                    {
                        ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                        Myobj = (myDeviceObj as MHRCU).MSKeys.Where(P => P.ID == ButtonID).FirstOrDefault();
                    }
                    else if (bytSelectedRcuType == 2)
                    {
                        ButtonID = 0x00;
                        Myobj = (myDeviceObj as MHRCU).myNewLogic.myLogicBlock[0];
                    }

                }
                else if (myDeviceObj is Logic)
                {
                    // A logic device's rows are the rows of the block chosen in cbBlock.
                    Myobj = (myDeviceObj as Logic).myLogicBlock[cbBlock.SelectedIndex];
                }

                #endregion

                // Shows the option radios for the new selection, sets MaxCount and lists any
                // targets already cached in the model.
                GetObjectTargetInfo();
            }
            catch
            { }
            // Cleared before btnSure_Click so the read it starts is not mistaken for re-entry.
            // setAllControlVisible(false) then hides the target view's editors after the read.
            isLoad = false;
            btnSure_Click(btnSure, null);
            myTagetsView.setAllControlVisible(false);
        }

        /// <summary>
        /// Writes the mode of the selected key to the device. It returns false only when a send or
        /// save call reports failure, and cbMode_SelectedIndexChanged uses that to undo the mode
        /// change. If an exception is thrown it is logged and the method still returns true.
        /// Selections that are not ButtonBasic fall through to true without sending anything.
        /// </summary>
        bool SetKeyMode()
        {
            try
            {
                if (Myobj is ButtonBasic)
                {
                    if (Myobj is DryContactKey)
                    {
                        DryContact tmpMs04 = null;
                        MHRCU tmpRcu = null;

                        // A dry-contact key may belong to a device listed in CsConst.myDrys or to
                        // an MHRCU found through RENVETOSysPF.GetPublicDevice; both are matched by
                        // DIndex.
                        if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                            tmpMs04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        else if (RENVETOSysPF.GetPublicDevice(DIndex) is MHRCU)
                            tmpRcu = RENVETOSysPF.GetPublicDevice(DIndex) as MHRCU;

                        Byte[] arayTmp = null;

                     
                        if (tmpMs04 != null)
                        {
                            // Command 0xD207 carries the modes of all keys in MSKeys order, one
                            // byte per key, so one changed key is sent together with all the
                            // others. With 4 keys whose modes are 0, 9, 0, 11, the payload is
                            // those four bytes.
                            arayTmp =new Byte[tmpMs04.MSKeys.Count];
                            for(int i=0;i< tmpMs04.MSKeys.Count; i++)
                            {
                                arayTmp[i] = tmpMs04.MSKeys[i].Mode;
                            }
                        }
                        else if (tmpRcu != null)
                        {
                            arayTmp =new Byte[tmpRcu.MSKeys.Count];
                            for (int i = 0; i < tmpRcu.MSKeys.Count; i++)
                            {
                                arayTmp[i] = tmpRcu.MSKeys[i].Mode;
                            }
                        }

                        // CsConst.isCheckF5orF8 is set before the send and cleared again only if
                        // AddBufToSndList fails; after a successful send it is left set.
                        CsConst.isCheckF5orF8 = true;
                        if (CsConst.mySends.AddBufToSndList(arayTmp, 0xD207, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {

                            // After a successful send, HDLUDP.TimeBetwnNext is called with 70
                            // before control returns to the caller.
                            HDLUDP.TimeBetwnNext(70);
                        }
                        else
                        {
                            CsConst.isCheckF5orF8 = false;
                            return false;
                        }
                    }
                    else
                    {
                        EnviroPanel tmpEnviroPanel = null;
                        PanelBasic tmpPanel = null;

                        // Panels in EnviroNewPanelDeviceTypeList are looked up in
                        // CsConst.myEnviroPanels and all others in CsConst.myPanels. If neither
                        // lookup finds the device, nothing is sent and the method still returns
                        // true.
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                            tmpEnviroPanel = CsConst.myEnviroPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        else
                            tmpPanel = CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();


                        if (tmpPanel != null)
                        {
                            if (tmpPanel.SaveButtonModeToDeviceFrmBuf() == false)
                                return false;
                        }
                        else if (tmpEnviroPanel != null)
                        {
                            if (tmpEnviroPanel.SaveButtonModeToDeviceFrmBuf() == false)
                                return false;
                        }

                    }
                }
            }
            catch(Exception ex) {
                // The exception is only logged; execution continues to the success return below.
                Debug.WriteLine(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Parameterless constructor; it leaves the device fields at their defaults, so the Load
        /// handler has no device object to branch on.
        /// </summary>
        public  UserControlDeviceControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Stores the device identity and its object model before the control is shown, because the
        /// Load handler branches on myDeviceObj and DeviceType.
        /// </summary>
        public UserControlDeviceControl(Object obj, Byte subnetID, Byte deviceid, int devicetype, string devicestrip)
        {
            InitializeComponent();
            this.SubnetID = subnetID;
            this.DeviceID = deviceid;
            this.DeviceType = devicetype;
            this.DevicestrIP = devicestrip;
            this.myDeviceObj = obj;
            // The device must already be in CsConst.myOnlines with this subnet and device ID.
            // Otherwise FirstOrDefault returns null and reading intDIndex throws here.
            this.DIndex = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault().intDIndex;

        }

        public bool isExtend = false;
        /// <summary>
        /// Builds the left-hand grid for the kind of device in myDeviceObj: plain panels, paged
        /// environment panels, RCU or IOU devices with a key page and a logic page, plain dry
        /// contacts, or logic devices with a block selector. isLoad stays true while this runs, so
        /// filling the grids starts no device reads.
        /// </summary>
        void UserKeyControl_Load(object sender, EventArgs e)
        {
            isLoad = true;
            bool isReadModes = false;

            #region 动态添加控件
            // The remark box and mode combo are created in code and hosted inside dgvButton,
            // hidden. Their change handlers write remarks and key modes for the selected row.
            this.txtRemark = new TextBox();
            cbMode = new System.Windows.Forms.ComboBox();


            // Applies the localized texts to the designer controls. The label text used by
            // GetObjectTargetInfo to show the "(1-n)" range comes from here.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            #region txtRemark
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            #endregion

            #region cbMode
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            #endregion

            #endregion

            this.cbMode.DropDownStyle = ComboBoxStyle.DropDownList;                  //去掉一个控件两个加粗的问题

            this.txtRemark.Visible = false;
            this.cbMode.Visible = false;
           
            // Added to the grid's own Controls collection so they can be laid over a cell; they
            // start hidden.
            this.dgvButton.Controls.Add(this.txtRemark);
            this.dgvButton.Controls.Add(this.cbMode);

            // The target view is handed the range boxes and the max-count label, so it shares the
            // same From/To values this control sets.
            this.myTagetsView = new TargetsView(DeviceType, this.txtFrm, this.txtTo, this.lbMaxCount,true);
            this.myTagetsView.Dock = DockStyle.Fill;

            this.myTagetsView.dgvTarget.ColumnHeadersHeight = 30;
            this.myTagetsView.dgvTarget.RowTemplate.Height = 30;

            this.pnlTarget.Controls.Add(this.myTagetsView);

            // HDLPF key handlers are attached in addition to the designer's KeyDown and Leave
            // handlers, which run the Enter-to-read behaviour and the range checks.
            this.txtFrm.KeyPress += HDLPF.txt_KeyPress;
            this.txtFrm.KeyUp += HDLPF.txt_KeyUp;
            this.txtTo.KeyPress += HDLPF.txt_KeyPress;
            this.txtTo.KeyUp += HDLPF.txt_KeyUp;

            dgvButton.Rows.Clear();

            #region 368S  or  358S KeyPad  ,Logic_Key   

            // Environment panels also derive from PanelBasic, so they are excluded here and get
            // their own paged branch below.
            if (myDeviceObj is PanelBasic && !(myDeviceObj is EnviroPanel))
            {
                RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);

                PanelBasic tmp = (PanelBasic)myDeviceObj;

                for (int i = 0; i < tmp.PanelKey.Count; i++)
                {
                    // A stored mode that has no entry in the mode list for this device type is
                    // shown as the list's first entry; the key object keeps its stored mode.
                    string strMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(tmp.PanelKey[i].Mode);
                    if (!this.cbMode.Items.Contains(strMode))
                        strMode = this.cbMode.Items[0].ToString();
                    object[] tmpNews = new object[] { tmp.PanelKey[i].ID.ToString(), tmp.PanelKey[i].Remark, strMode };
                    this.dgvButton.Rows.Add(tmpNews);
                }
            }
            #endregion

            #region 环境面板

            else if (myDeviceObj is EnviroPanel)
            {
                RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);

                EnviroPanel tmp = (EnviroPanel)myDeviceObj;
                // Page 0 is not a real page, so the first click on any page button always loads
                // that page.
                bytSelectedPageID = 0;
                RENVETOSysPF.DisposePanel(P6);

                // If the page count cannot be read, Load returns here with isLoad still true, and
                // the range-box layout at the end of Load is skipped.
                if (!tmp.ReadColorPagesCount(SubnetID, DeviceID, DeviceType))
                    return;

                // One button per page, tagged with its 1-based page number. Each new button is
                // moved to child index 0, and WinForms docks higher indices first, so with
                // DockStyle.Left page 1 ends up leftmost and the pages read left to right.
                for (int i = 1; i <= tmp.TotalPages; i++)
                {


                    Button tsb = new Button();
                    tsb.Text =CsConst.mstrINIDefault.IniReadValue("public", "00048", "") + "-" + i.ToString();
                    tsb.Dock = DockStyle.Left;
                    tsb.Width = 55;
                    tsb.Name = "tsb" + (P6.Controls.Count + 1).ToString();
                    tsb.Dock = System.Windows.Forms.DockStyle.Left;
                    tsb.Tag = i.ToString();
                    tsb.Click += new System.EventHandler(tsbTmp_Click);
                    P6.Controls.Add(tsb);
                    P6.Controls.SetChildIndex(tsb, 0);



                }
            }
            #endregion

            #region HDLRCU Key

            else if (myDeviceObj is MHRCU || (myDeviceObj is DryContact && (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType))))
            {

                if (myDeviceObj is MHRCU)
                {
                    MHRCU rcu = (MHRCU)myDeviceObj;
                    bytSelectedRcuType = 0x00;


                    // Devices in HDLRCUDeviceTypeSpecial3527 start with no page chosen: the grid
                    // and target area stay hidden until one of the two page buttons is clicked.
                    // Missing key remarks are read first, addressed by 1-based key number.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                    {
                        dgvButton.Visible = false;
                        P5.Visible = false;
                        RENVETOSysPF.DisposePanel(P6);

                        #region 读取ComboBox


                        for (int i = 0; i < rcu.MSKeys.Count; i++)
                        {
                            if (rcu.MSKeys[i].Remark == null)
                            {
                                rcu.readButtonRemark(false, true, i + 1);
                            }
                        }
                        #endregion

                        // Creates two page buttons tagged "1" (keys) and "2" (logic).
                        // RcuTypeTmp_Click uses the tag to choose the page.
                        for (int loop = 1; loop <= 2; loop++)
                        {

                            Button tsb = new Button();
                            if (loop == 1)
                                tsb.Text =CsConst.mstrINIDefault.IniReadValue("public", "00203", "");
                            else if (loop == 2)
                                tsb.Text =CsConst.mstrINIDefault.IniReadValue("public", "99313", "");
                            tsb.Dock = DockStyle.Left;
                            tsb.Width = 120;
                            tsb.Name = "tsb" + (P6.Controls.Count + 1).ToString();
                            tsb.Dock = System.Windows.Forms.DockStyle.Left;
                            tsb.Tag = loop.ToString();
                            tsb.Click += new System.EventHandler(RcuTypeTmp_Click);
                            P6.Controls.Add(tsb);
                            P6.Controls.SetChildIndex(tsb, 0);
                        }
                    }
                    else
                    {
                        #region 读取ComboBox
                        // Other RCUs open directly on the key page, so a row click resolves to an
                        // MSKeys entry at once.
                        bytSelectedRcuType = 0x01;

                        // Expected key count: 24, or 20 for types in RENVETOMxRCUDevieTypeLists.
                        // Any other count in the model triggers a mode read from the device.
                        int bgOut = 24;
                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                        {
                            bgOut = 20;
                        } 


                        // Sorted by ID because the grid's ID column is the 1-based position i+1,
                        // and the selection handler looks the key up by that number.
                        rcu.MSKeys = rcu.MSKeys.OrderBy(P => P.ID).ToList();
                        if (rcu.MSKeys == null || rcu.MSKeys.Count != bgOut)
                        {
                            isReadModes = true;
                        }
                        // The modal download dialog runs frmTargetTmp_TaskEvent, which reads the
                        // key modes from the device, before the rows are built from MSKeys.
                        if (isReadModes)
                        {
                            FrmDownloadShow tmp = new FrmDownloadShow();
                            tmp.TaskEvent +=new FrmDownloadShow.BoolTaskDelegate(frmTargetTmp_TaskEvent);
                            tmp.ShowDialog();
                        }
                        // The dry-contact mode list is loaded first because the mode conversion
                        // below is given the combo's item texts as its lookup array.
                        RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);
                        string[] aryTmpMode = new string[cbMode.Items.Count];
                        cbMode.Items.CopyTo(aryTmpMode,0);
                        for (int i = 0; i < rcu.MSKeys.Count; i++)
                        {
                            string strMode = DryMode.ConvertorKeyModeToPublicModeGroup(rcu.MSKeys[i].Mode, true, aryTmpMode);
                            if (!this.cbMode.Items.Contains(strMode))
                                strMode = this.cbMode.Items[0].ToString();
                            object[] tmpNews = new object[] { (i + 1).ToString(), rcu.MSKeys[i].Remark, strMode };
                            this.dgvButton.Rows.Add(tmpNews);
                        }
                        #endregion
                    }

                }
                else
                {
                    // An IOU with logic follows the same two-page pattern as the special RCU
                    // types, but its page buttons go to IouTypeTmp_Click.
                    DryContact rcu = (DryContact)myDeviceObj;
                    bytSelectedRcuType = 0x00;
                    dgvButton.Visible = false;
                    P5.Visible = false;
                    RENVETOSysPF.DisposePanel(P6);


                    #region 读取ComboBox


                    for (int i = 0; i < rcu.MSKeys.Count; i++)
                    {
                        if (rcu.MSKeys[i].Remark == null)
                        {
                            rcu.readButtonRemark(false, true, i + 1);
                        }
                    }



                    #endregion

                    for (int loop = 1; loop <= 2; loop++)
                    {

                        Button tsb = new Button();
                        if (loop == 1)
                            tsb.Text =CsConst.mstrINIDefault.IniReadValue("public", "00203", "");
                        else if (loop == 2)
                            tsb.Text =CsConst.mstrINIDefault.IniReadValue("public", "99313", "");
                        tsb.Dock = DockStyle.Left;
                        tsb.Width = 120;
                        tsb.Name = "tsb" + (P6.Controls.Count + 1).ToString();
                        tsb.Dock = System.Windows.Forms.DockStyle.Left;
                        tsb.Tag = loop.ToString();
                        tsb.Click += new System.EventHandler(IouTypeTmp_Click);
                        P6.Controls.Add(tsb);
                        P6.Controls.SetChildIndex(tsb, 0);



                    }


                }
            }
            #endregion

            #region RENVETO Dry Key

            else if (myDeviceObj is DryContact)
            {
                // Plain dry contacts list their MSKeys in stored order, numbered by position from
                // 1; row 1 shows MSKeys[0].
                DryContact tmp = (DryContact)myDeviceObj;

                RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);

                string[] aryTmp = new string[cbMode.Items.Count];
                cbMode.Items.CopyTo(aryTmp, 0);

                for (int i = 0; i < tmp.MSKeys.Count; i++)
                {
                    string strMode = DryMode.ConvertorKeyModeToPublicModeGroup(tmp.MSKeys[i].Mode,true, aryTmp);
                    if (!this.cbMode.Items.Contains(strMode))
                        strMode = this.cbMode.Items[0].ToString();
                    object[] tmpNews = new object[] { (i+1).ToString(), tmp.MSKeys[i].Remark, strMode };
                    this.dgvButton.Rows.Add(tmpNews);
                }

            }
            #endregion

            #region 逻辑块

            else if (myDeviceObj is Logic)
            {

      
                // Logic rows have no mode, so the Mode column is hidden, and block rows are filled
                // only once a block is picked in cbBlock.
                clS3.Visible = false;
              

                Logic logic = (Logic)myDeviceObj;
                lbBlock.Visible = true;
                cbBlock.Visible = true;
                // Each entry is the 1-based block number followed directly by the block's remark;
                // block 0 with remark "Hall" shows as "1Hall".
                cbBlock.Items.Clear();

                // b is a byte, so this loop only terminates while myLogicBlock has at most 255 blocks.
                for (byte b=0; b<logic.myLogicBlock.Count; b++)
                {
                    cbBlock.Items.Add((b+1).ToString() + logic.myLogicBlock[b].Remark);
                }
            }
            #endregion
            // Cleared only after the grids are built, so row additions during Load start no device
            // reads.
            isLoad = false;


            #region 自动排序参数文本框

            // Places the range boxes right after the label, whose width changes with the localized
            // text. With the designer sizes (label at 10, 103 wide), txtFrm moves to 128, lbTo to
            // 168, txtTo to 185, and P9 becomes 225 wide.
            this.txtFrm.Left = this.lbTarget.Left + this.lbTarget.Width + 15;
            this.lbTo.Left = this.txtFrm.Left + this.txtFrm.Width + 5;
            this.txtTo.Left = this.lbTo.Left + this.lbTo.Width + 5;
            this.P9.Width = this.txtTo.Left + this.txtTo.Width + 5;
            #endregion

        }

        /// <summary>
        /// 背景读取模式
        /// </summary>
        void frmTargetTmp_TaskEvent()
        {
            try
            {
                // Runs inside the download dialog's task. Only an MHRCU model reads its key modes
                // here; a failed read just ends the task early.
                if (myDeviceObj is MHRCU)
                {
                    MHRCU rcu = (MHRCU)myDeviceObj;
                    if (!rcu.readButtonMode())
                        return;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The environment-panel page currently shown; 0 until a page button is clicked.
        /// </summary>
        Byte bytSelectedPageID = 0;
        /// <summary>
        /// Switches the environment panel to the clicked page. It highlights the button, reads the
        /// page's icons and key data through a modal download dialog, rebuilds the key grid from
        /// keys whose PageID matches, and selects the first row to load its targets.
        /// </summary>
        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {

                string tag = (sender as Button).Tag.ToString();

                Byte b = Convert.ToByte(tag);
                // Clicking the page already shown does nothing, so the page is not downloaded
                // again.
                if (this.bytSelectedPageID == b)
                    return;
                this.bytSelectedPageID = b;

                // Resets every page button to the panel background before the clicked one is
                // highlighted.
                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }

                }

                (sender as Button).BackColor = SystemColors.Highlight;




                EnviroPanel tmp = (EnviroPanel)myDeviceObj;
                // The dialog is given the subnet, device, page number and device type, and passes
                // them to frmEnviroPanle_TaskEvent4, which does the reading.
                FrmDownloadShow frmD = new FrmDownloadShow(SubnetID, DeviceID,b, DeviceType);
                frmD.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmEnviroPanle_TaskEvent4);
                frmD.ShowDialog();

                dgvButton.Rows.Clear();
                // MyKeys can hold keys from several pages, so only keys on the selected page
                // become rows.
                for (int i = 0; i < tmp.MyKeys.Count; i++)
                {
                    if(tmp.MyKeys[i].PageID==this.bytSelectedPageID)
                    {
                        string strMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(tmp.MyKeys[i].Mode);
                        if (!this.cbMode.Items.Contains(strMode))
                            strMode = this.cbMode.Items[0].ToString();


                        object[] tmpNews = new object[] { tmp.MyKeys[i].ID.ToString(), tmp.MyKeys[i].Remark, strMode };
                        this.dgvButton.Rows.Add(tmpNews);
                    }
                    
                }


                // Calling the selection handler directly refreshes the targets for the first row
                // of the new page.
                if (dgvButton.RowCount > 0)
                {
                    dgvButton_SelectionChanged(this.dgvButton, null);
                }

            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 背景读取环境面板数据
        /// </summary>
        void frmEnviroPanle_TaskEvent4(Byte SubnetID, Byte DeviceID, Byte PageID,int DeviceType)
        {
            // Reads one page of an environment panel: its icon list, remarks for key icons that
            // have no key object yet, and then the key modes. Any failed read stops the task early
            // without a message.
            try
            {
                if (myDeviceObj is EnviroPanel)
                {
                    EnviroPanel temp = (EnviroPanel)myDeviceObj;

                    // Key icons are IDs 3..38, or 3..62 on panels in EnviroPanelHas60Buttons. The
                    // remark read uses IconID - 2 as the key number, so icon 3 is key 1, icon 38
                    // is key 36 and icon 62 is key 60.
                    Byte iconIDStart = 3;
                    Byte iconIDEnd = 38;


                    if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                    {
                        iconIDStart = 3;
                        iconIDEnd = 62;
                    }

                    //读取所有图标

                    if (!temp.ReadOnePageInfo(PageID))
                        return;

                    // Icons outside the key range, or on another page, are skipped. A key that
                    // already has an entry in MyKeys keeps its existing remark.
                    for (int i = 0; i < temp.IconsInPage.Count; i++)
                    {
                        if (temp.IconsInPage[i].PageID == PageID && temp.IconsInPage[i].IconID >= iconIDStart && temp.IconsInPage[i].IconID <= iconIDEnd)
                        {
                            if (temp.MyKeys.Where(P => P.IconID == temp.IconsInPage[i].IconID).Count() <= 0)
                                if (!temp.readButtonRemark(true, true, Convert.ToByte(temp.IconsInPage[i].IconID - 2)))
                                    return;
                        }
                    }

                    // The mode read runs after all remarks, even when no remark needed reading.
                    if (!temp.readButtonModeFromDevice())
                        return;

                }
            }
            catch
            { }


        }

        /// <summary>
        /// Applies a mode picked in cbMode to the selected key and writes it to the device. If the
        /// write fails, the previous mode is restored in both the combo and the model. The radio
        /// handlers also call this method to refresh the option panel and targets after the option
        /// page changes.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //参数表清空 读取对应的参数
            
            try {
                if (isLoad)
                    return;

                // While the combo is shown it must have a selection before anything is changed.
                if(cbMode.Visible&&cbMode.SelectedIndex<0)
                {
                    return;
                }

                // isLoad also stops this handler from running again when it resets
                // cbMode.SelectedIndex below.
                isLoad = true;
                this.myTagetsView.dgvTarget.Rows.Clear();


                if (cbMode.Visible)
                {
                    if (this.Myobj is ButtonBasic || this.Myobj is DryContactKey)
                    {
                        // The previous mode text is kept so a failed write can put the combo back.
                        string strPrevModeText = strCurModeText;
                        strCurModeText = cbMode.Text;
                        bool isNeedSendF5 = false;

                        if (this.Myobj is DryContactKey)
                        {
                            // The combo text is converted to a mode byte; only a real change marks
                            // the key as changed and sends anything.
                            if ((this.Myobj as DryContactKey).Mode != DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                            {
                                isNeedSendF5 = true;
                                (this.Myobj as DryContactKey).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            }
                        }
                        else if (this.Myobj is ButtonBasic)
                        {
                            if ((this.Myobj as ButtonBasic).Mode != ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                            {
                                isNeedSendF5 = true;
                                (this.Myobj as ButtonBasic).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            }
                        }



                        if (isNeedSendF5)
                        {
                            // A failed write puts back the earlier text and converts it back into
                            // the key's Mode, so the model matches what the device still holds.
                            if (!SetKeyMode())
                            {
                                strCurModeText = strPrevModeText;
                                cbMode.SelectedIndex = cbMode.Items.IndexOf(strCurModeText);

                                if (this.Myobj is ButtonBasic)
                                    (this.Myobj as ButtonBasic).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                                else if (this.Myobj is DryContactKey)
                                    (this.Myobj as DryContactKey).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                                isLoad = false;
                                return;

                            }
                        }
                    }
                }


                // When no write was needed, or the write succeeded, the current text is recorded
                // and the options and cached targets are rebuilt.
                strCurModeText = cbMode.Text;
                GetObjectTargetInfo();
            }
            catch
            { }
            isLoad = false;
            // The device is read only when the cache produced no target rows for this mode or
            // page.
            if (this.myTagetsView.dgvTarget.RowCount <= 0)
                btnSure_Click(this.btnSure, null);
            this.myTagetsView.setAllControlVisible(false);
        }

        #region 显示，读取 控件

        /// <summary>
        /// 显示两个选项并设置默认选中
        /// </summary>
        void ShowModeOptions(RadioButton rbFirst, RadioButton rbSecond, bool isArrange)
        {
            // Shows a pair of option radios and checks the first one if neither is checked. When
            // isArrange is true it places the second after the first and resizes P4. With rbOn at
            // Left 6 and 44 wide, rbOff moves to 55 and P4 becomes 55+47+5 = 107 wide.
            if (!rbFirst.Checked && !rbSecond.Checked)
                rbFirst.Checked = true;
            rbFirst.Visible = true;
            rbSecond.Visible = true;
            P4.Visible = true;
            if (isArrange)
            {
                rbSecond.Left = rbFirst.Left + rbFirst.Width + 5;
                P4.Width = rbSecond.Left + rbSecond.Width + 5;
            }
        }

        /// <summary>
        /// 只允许一个目标
        /// </summary>
        void LockTargetRange()
        {
            // Fixes the target range to 1..1 and disables both boxes. GetObjectTargetInfo treats
            // two disabled boxes as a single-target mode and forces MaxCount to 1.
            txtFrm.Enabled = false;
            txtFrm.Text = "1";
            txtTo.Enabled = false;
            txtTo.Text = "1";
        }

        /// <summary>
        /// 根据当前按键模式显示选项并加载已读取的目标
        /// </summary>
        void GetObjectTargetInfo()
        {
            // Rebuilds the option panel for the selected key's mode, works out MaxCount, rewrites
            // the range label, and lists targets already cached in the model. The code checks
            // radios by Visible as well as Checked because hidden radios can stay checked from an
            // earlier key.
            try
            {
                // Every option control is hidden and both range boxes enabled first, so the
                // branches below only have to turn on what the current mode needs.
                P4.Visible = false;
                rbDryON.Visible = false;
                rbDryOFF.Visible = false;
                rb1.Visible = false;
                rb2.Visible = false;
                btnClock.Visible = false;
                txtFrm.Enabled = true;
                txtTo.Enabled = true;
                rbLong.Visible = false;
                rbShort.Visible = false;
                rbLongPress.Visible = false;
                rbOn.Visible = false;
                rbOff.Visible = false;
                rbLow.Visible = false;
                rbHigh.Visible = false;
                rbCombinationOFF.Visible = false;
                rbCombinationON.Visible = false;
                rbL1.Visible = false;
                rbL2.Visible = false;
                rbR1.Visible = false;
                rbR2.Visible = false;

                if (Myobj is ButtonBasic)
                {
                    #region 干接点
                    if (Myobj is DryContactKey)
                    {
                        DryContactKey key = (DryContactKey)Myobj;
                        // Dry-contact modes 4..7 keep an editable range with no options. Mode 0
                        // shows ON/OFF without rearranging, 9 shows ON/OFF, 10 Low/High, 11
                        // short/long press, and any other mode locks the range to one target.
                        if (key.Mode == 4 || key.Mode == 5 || key.Mode == 6 || key.Mode == 7)
                        {
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }
                        else if (key.Mode == 0)
                            ShowModeOptions(rbDryON, rbDryOFF, false);
                        else if (key.Mode == 9)
                            ShowModeOptions(rbDryON, rbDryOFF, true);
                        else if (key.Mode == 10)
                            ShowModeOptions(rbLow, rbHigh, true);
                        else if (key.Mode == 11)
                            ShowModeOptions(rbShort, rbLongPress, true);
                        else
                            LockTargetRange();

                        // The dry-contact limit is 99 unless a device-type list lowers it. For
                        // types in MS04WirelessSmallDevicesDeviceTypeList it is 20 in mode 0 and
                        // 40 otherwise. Later lists override earlier ones, as the else-if order
                        // shows.
                        MaxCount = 99;
                        if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                            MaxCount = 49;

                        if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        {
                            if (key.Mode == 0)
                                MaxCount = 20;
                            else
                                MaxCount = 40;
                        }
                        else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            MaxCount = 48;
                        else if (DryContactDeviceType.MS04DryContactMS38DryType.Contains(DeviceType))
                            MaxCount = 49;
                        else if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                            MaxCount = 20;
                        else if (DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                            MaxCount = 49;
                    }
                    #endregion

                    #region 普通面板
                    else
                    {
                        ButtonBasic button = Myobj as ButtonBasic;
                        Byte mode = button.Mode;
                        // These panel modes allow a single target, so the range is locked and the
                        // limit set to 1.
                        if (mode == 0 || mode == 1 || mode == 2 || mode == 3 || mode == 6 || mode == 15 || mode == 8 || mode == 20)
                        {
                            LockTargetRange();
                            MaxCount = 1;
                        }
                        else if (mode == 9)
                            ShowModeOptions(rbOn, rbOff, true);
                        else if (mode == 10)
                        {
                            // In mode 10 the first option allows a single target and the second a
                            // 1..49 range. The pair is placed by hand after the check so rb2 sits
                            // right of rb1.
                            ShowModeOptions(rb1, rb2, false);
                            if (rb1.Checked)
                            {
                                LockTargetRange();
                                MaxCount = 1;
                            }
                            else if (rb2.Checked)
                            {
                                txtFrm.Enabled = true;
                                txtTo.Enabled = true;
                            }
                            rb2.Left = rb1.Left + rb1.Width + 5;
                            P4.Width = rb2.Left + rb2.Width + 5;
                        }
                        else if (mode == 11)
                            ShowModeOptions(rb1, rb2, true);
                        else if (mode == 13)
                            btnClock.Visible = true;
                        else if (mode == 14)
                        {
                            // Mode 14 allows at most 49 targets, so a larger To value is clamped
                            // before the ON/OFF options appear.
                            MaxCount = 49;
                            if (Convert.ToInt32(txtTo.Text) > 49)
                                txtTo.Text = "49";
                            ShowModeOptions(rbDryON, rbDryOFF, true);
                        }
                        else if (mode == 16)
                            ShowModeOptions(rbShort, rbLong, true);
                        else if (mode == 17)
                            ShowModeOptions(rbShort, rbLongPress, true);
                        else if (mode == 18 || mode == 19)
                        {
                            // Modes 18 and 19 use four option pages, defaulting to rbR1, and need
                            // a taller header (60) because rbR2 and rbL2 sit on a second row.
                            if (!rbL1.Checked && !rbL2.Checked && !rbR1.Checked && !rbR2.Checked)
                                rbR1.Checked = true;
                            rbL1.Visible = true;
                            rbL2.Visible = true;
                            rbR1.Visible = true;
                            rbR2.Visible = true;
                            P4.Visible = true;
                            P3.Height = 60;
                        }
                        else if (mode == 21)
                            ShowModeOptions(rbCombinationON, rbCombinationOFF, true);
                        else
                        {
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }

                        // Panel limits: modes 4, 5 and 7 allow 99 targets; the second option of
                        // mode 10, and modes 9, 11, 14, 16, 17 and 21, allow 49; modes 18 and 19
                        // allow 24 per page. Modes not handled here keep MaxCount from the
                        // previous selection.
                        if (mode == 4 || mode == 5 || mode == 7)
                            MaxCount = 99;
                        else if (mode == 10)
                        {
                            if (rb2.Checked)
                                MaxCount = 49;
                        }
                        else if (mode == 9 || mode == 11 || mode == 16 || mode == 17)
                            MaxCount = 49;
                        else if (mode == 18 || mode == 19)
                            MaxCount = 24;
                        else if (mode == 21)
                            MaxCount = 49;
                    }
                    #endregion
                }
                else if (Myobj is Logic.LogicBlock)
                {
                    // Logic blocks allow up to 20 targets per row.
                    MaxCount = 20;
                }

                // The label gets MaxCount before the locked-range case below sets it to 1, so it
                // can show a larger number than the one the range uses.
                lbMaxCount.Text = MaxCount.ToString();

                #region 目标数范围
                if (!txtFrm.Enabled && !txtTo.Enabled)
                {
                    // The existing "(1-n):" suffix is replaced by cutting at the first '-'. With
                    // MaxCount 49, "Target no.(1-99):" becomes "Target no.(1" + "-49):". A label
                    // without '-' gets the whole suffix appended.
                    if (lbTarget.Text.Contains("-"))
                        lbTarget.Text = lbTarget.Text.Split('-')[0] + "-1):";
                    else
                        lbTarget.Text = lbTarget.Text + "(1-1):";
                    MaxCount = 1;
                }
                else
                {
                    if (lbTarget.Text.Contains("-"))
                        lbTarget.Text = lbTarget.Text.Split('-')[0] + "-" + MaxCount.ToString() + "):";
                    else
                        lbTarget.Text = lbTarget.Text + "(1-" + MaxCount.ToString() + "):";

                    // If either box is above the limit, the range is reset to 1..MaxCount. Text
                    // that is not a number makes Convert.ToByte throw, and the catch then skips
                    // listing the cached targets.
                    if (Convert.ToByte(txtFrm.Text) > MaxCount || Convert.ToByte(txtTo.Text) > MaxCount)
                    {
                        txtFrm.Text = "1";
                        txtTo.Text = MaxCount.ToString();
                    }
                }
                #endregion

                #region 显示已读取的目标
                if (Myobj is ButtonBasic)
                {
                    // All option pages of a key share one KeyTargets list, told apart by an ID
                    // offset: the second page of modes 10, 9 (ON), 16, 17, 21 and the dry-contact
                    // OFF page start above 49, and modes 18 and 19 use 24, 48 and 72. Dry contacts
                    // in MS04DryContactWithE000PublicCMD use 100, or 50 for IOU types.
                    bool isOffset = false;
                    Byte bytStartIndex = 0;
                    IList<ControlTargets> keyTargets = (Myobj as ButtonBasic).KeyTargets;

                    if (rb2.Visible && rb2.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                    }
                    else if (rbOn.Visible && rbOn.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                    }
                    else if (rbL1.Visible && rbL1.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 24;
                    }
                    else if (rbR2.Visible && rbR2.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 48;
                    }
                    else if (rbL2.Visible && rbL2.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 72;
                    }
                    else if (rbLong.Checked && rbLong.Visible)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                    }
                    else if (rbDryOFF.Visible && rbDryOFF.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                        if (Myobj is DryContactKey)
                        {
                            keyTargets = (Myobj as DryContactKey).KeyTargets;
                            // For dry contacts the OFF, long-press and Low pages use the same
                            // KeyTargets list as the ON page, only with a different offset, which
                            // is 100 or 50 on E000 types.
                            if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                            {
                                Byte bytStart = 100;
                                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                    bytStart = 50;
                                bytStartIndex = bytStart;
                            }
                        }
                    }
                    else if (rbLongPress.Visible && rbLongPress.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                        if (Myobj is DryContactKey)
                        {
                            keyTargets = (Myobj as DryContactKey).KeyTargets;
                            if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                            {
                                Byte bytStart = 100;
                                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                    bytStart = 50;
                                bytStartIndex = bytStart;
                            }
                        }
                    }
                    else if (rbLow.Visible && rbLow.Checked)
                    {
                        isOffset = true;
                        if (Myobj is DryContactKey)
                        {
                            keyTargets = (Myobj as DryContactKey).KeyTargets;
                            if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                            {
                                Byte bytStart = 100;
                                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                    bytStart = 50;
                                bytStartIndex = bytStart;
                            }
                        }
                    }
                    else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                    {
                        isOffset = true;
                        bytStartIndex = 49;
                        if (Myobj is DryContactKey)
                            keyTargets = (Myobj as DryContactKey).KeyTargets;
                    }

                    // txtTo is set to the total number of cached targets on every page of the key,
                    // not just the page shown; the range check above has already run by this
                    // point.
                    if (keyTargets != null && keyTargets.Count > 0)
                    {
                        txtTo.Text = keyTargets.Count.ToString();
                        // Without an offset the IDs 0..MaxCount are shown. With an offset, IDs
                        // start+1..start+MaxCount are shown. For example, on the second page of
                        // mode 10 with start 49 and MaxCount 49, cached IDs 50..98 appear as
                        // 1..49.
                        List<ControlTargets> showTargets = keyTargets.Where(P => P.ID >= bytStartIndex && P.ID <= bytStartIndex + MaxCount).ToList();
                        if (isOffset)
                            showTargets = keyTargets.Where(P => P.ID >= bytStartIndex + 1 && P.ID <= bytStartIndex + MaxCount).ToList();

                        if (showTargets != null && showTargets.Count > 0)
                        {
                            for (int i = 0; i < showTargets.Count; i++)
                            {
                                ControlTargets target = showTargets[i];
                                string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(target.Type);

                                if (Myobj is DryContactKey)
                                {
                                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                    {
                                    }
                                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                    {
                                    }
                                    else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))
                                    {
                                    }
                                    else
                                    {
                                        // Older DryContact types store a different type code, which is
                                        // mapped before its name is looked up.
                                        strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(target.Type));
                                    }
                                }

                                string strArgument1 = target.Param1.ToString();
                                string strArgument2 = target.Param2.ToString();
                                string strArgument3 = target.Param3.ToString();
                                string strArgument4 = target.Param4.ToString();
                                // RENVETOSysPF.SetParams is given the type text, the four
                                // parameter texts and the device type by reference, so it can
                                // change any of them before the row is added.
                                RENVETOSysPF.SetParams(ref strType, ref strArgument1, ref strArgument2, ref strArgument3, ref strArgument4, DeviceType);

                                // On an offset page the stored ID minus the offset is shown. Dry
                                // contacts numbered from 0 on the device (IO modules and non-E000
                                // types) show ID+1 instead, so stored 0 appears as 1.
                                string strID = target.ID.ToString();
                                if ((rb2.Visible && rb2.Checked) ||
                                    (rbOn.Visible && rbOn.Checked) ||
                                    (rbL1.Visible && rbL1.Checked) ||
                                    (rbR2.Visible && rbR2.Checked) ||
                                    (rbL2.Visible && rbL2.Checked) ||
                                    (rbLong.Checked && rbLong.Visible) ||
                                    (rbLongPress.Visible && rbLongPress.Checked) ||
                                    (rbCombinationOFF.Visible && rbCombinationOFF.Checked) ||
                                    (rbDryOFF.Visible && rbDryOFF.Checked))
                                {
                                    strID = (target.ID - bytStartIndex).ToString();
                                }
                                else if (Myobj is DryContactKey)
                                {
                                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                        strID = (target.ID + 1).ToString();
                                    else if (!DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                        strID = (target.ID + 1).ToString();
                                }

                                // At most MaxCount rows are added, however many cached targets
                                // match.
                                if (myTagetsView.dgvTarget.RowCount < MaxCount)
                                {
                                    object[] tmpNews = new object[] { strID, target.SubnetID.ToString(), target.DeviceID.ToString(), strType, strArgument1, strArgument2, strArgument3, strArgument4 };
                                    myTagetsView.dgvTarget.Rows.Add(tmpNews);
                                }
                            }
                        }
                    }
                }
                else if (Myobj is Logic.LogicBlock)
                {
                    Logic.LogicBlock block = Myobj as Logic.LogicBlock;
                    // Logic targets are cached per row in ArmCmds, indexed by the selected grid
                    // row. A missing list is created so the save path can look up the same row
                    // later.
                    if (dgvButton.RowCount >= 0 && block.ArmCmds != null && block.ArmCmds.Length > dgvButton.CurrentRow.Index)
                    {
                        int index = dgvButton.CurrentRow.Index;
                        if (block.ArmCmds[index] == null)
                            block.ArmCmds[index] = new List<ControlTargets>();

                        if (block.ArmCmds[index].Count > 0)
                        {
                            // Logic targets are listed in ID order, and txtTo is set to their
                            // count. Their type byte always goes through
                            // RENVETOSysPF.GetIDAccordinglyRightControlType before the name is
                            // looked up.
                            List<ControlTargets> blockTargets = block.ArmCmds[index].OrderBy(P => P.ID).ToList();
                            txtTo.Text = blockTargets.Count.ToString();
                            for (int i = 0; i < blockTargets.Count; i++)
                            {
                                ControlTargets target = blockTargets[i];
                                string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(target.Type));
                                string strArgument1 = target.Param1.ToString();
                                string strArgument2 = target.Param2.ToString();
                                string strArgument3 = target.Param3.ToString();
                                string strArgument4 = target.Param4.ToString();
                                RENVETOSysPF.SetParams(ref strType, ref strArgument1, ref strArgument2, ref strArgument3, ref strArgument4, DeviceType);

                                if (myTagetsView.dgvTarget.RowCount < MaxCount)
                                {
                                    object[] tmpNews = new object[] { target.ID.ToString(), target.SubnetID.ToString(), target.DeviceID.ToString(), strType, strArgument1, strArgument2, strArgument3, strArgument4 };
                                    myTagetsView.dgvTarget.Rows.Add(tmpNews);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Resizes the header strip: 60 while the options panel P4 is visible (room for two radio
        /// rows), 30 otherwise.
        /// </summary>
        void P4_VisibleChanged(object sender, EventArgs e)
        {
            if (P4.Visible)
                P3.Height = 60;
            else
                P3.Height = 30;
        }
        /// <summary>
        /// Reads the targets of the selected row over the current From..To range, then raises
        /// ShowTargetEvent. Pressing Enter in either range box also calls this.
        /// </summary>
        void btnSure_Click(object sender, EventArgs e)
        {
            //刷新目标参数
            if(cbBlock.Visible&&cbBlock.SelectedIndex<0)
            {
                return;
            }
            // BackGroundReadTargets shows a modal dialog, so the event below is raised only after
            // that dialog closes.
            BackGroundReadTargets();

            if(ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget,true);
        }

        /// <summary>
        /// Sends the target rows of the selected key or block to the device. Only edit mode 1
        /// sends. Rows whose values already match the cached target with the same ID are skipped.
        /// Each remaining row becomes a command payload whose layout depends on the object type,
        /// the device type and the selected option page.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            if (cbBlock.Visible && cbBlock.SelectedIndex < 0)
            {
                return;
            }

            // An empty target grid means there is nothing to save.
            if (this.myTagetsView.dgvTarget.RowCount == 0)
                return;
            #region 保存目标参数


            try
            {
                if (CsConst.MyEditMode == 1)
                {

                    #region 写缓存

                    // A fresh queue is created so the save dialog sends only this save's rows.
                    CsConst.isEndDealTargetsBackground = false;
                    CsConst.TargetsBuf = new Queue<byte[]>();
                    this.btnSave.Enabled = false;
                    this.myTagetsView.setAllControlVisible(false);
                    for (int j = 0; j < this.myTagetsView.dgvTarget.RowCount; j++)
                    {
                        //得到需发送的目标
                        Byte[] arayTmp =RENVETOSysPF.GetReadyCMDDataFromDataGrid(this.myTagetsView.dgvTarget, j, DeviceType);

                        #region 逻辑块
                        // As the comparisons below read it, each row array from
                        // GetReadyCMDDataFromDataGrid has [1] target ID, [2] type, [3] subnet, [4]
                        // device and [5..8] the four parameters. The cache check uses that ID
                        // before any page offset is added.
                        if (Myobj is Logic.LogicBlock)
                        {

                            #region 如果已经读取到数据 不用保存了

                            IList<ControlTargets> tmpTargets = (Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index];
                            // Logic targets are checked against the cached list for the selected
                            // grid row.
                            if (tmpTargets != null && tmpTargets.Count > 0 && tmpTargets.Where(P => P.ID == arayTmp[1]).Count() > 0)
                            {
                                ControlTargets tmpControlTargets = tmpTargets.Where(P => P.ID == arayTmp[1]).FirstOrDefault();

                                if (tmpControlTargets.Type == arayTmp[2] &&
                                    tmpControlTargets.SubnetID == arayTmp[3] &&
                                    tmpControlTargets.DeviceID == arayTmp[4] &&
                                    tmpControlTargets.Param1 == arayTmp[5] &&
                                    tmpControlTargets.Param2 == arayTmp[6] &&
                                    tmpControlTargets.Param3 == arayTmp[7] &&
                                    tmpControlTargets.Param4 == arayTmp[8])
                                {
                                    continue;
                                }

                            }

                            #endregion

                            // The seven bytes from type to the fourth parameter are moved to
                            // [3..9] of a new 10-byte payload, after [0]=0, [1]=row code and
                            // [2]=target number.
                            Byte[] arayTmp2 = new Byte[7];

                            Array.Copy(arayTmp, 2, arayTmp2, 0, arayTmp2.Length);

                            arayTmp = new Byte[10];
                            Array.Copy(arayTmp2, 0, arayTmp, 3, arayTmp2.Length);
                            arayTmp[0] = (0x00);
                            // The row code is ButtonID*20 + row + 1. With block index 1 and the
                            // third row selected (index 2) it is 1*20+2+1 = 23. Results above 255
                            // make Convert.ToByte throw, and the save loop stops there.
                            arayTmp[1] = Convert.ToByte(ButtonID*20+this.dgvButton.CurrentRow.Index+1);
                            arayTmp[2] = Convert.ToByte(this.myTagetsView.dgvTarget[0, j].Value.ToString());
                            // Only the type byte of a logic target is converted before sending.
                            arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[3]);

                        }
                        #endregion


                        #region 379S，350S

                        else if (Myobj is ButtonBasic)
                        {
                            #region 干接点
                            if (Myobj is DryContactKey)
                            {

                                // Every branch of this chain picks the same KeyTargets list,
                                // because all option pages of a dry-contact key share it.
                                IList<ControlTargets> myTargetTMP = (Myobj as DryContactKey).KeyTargets;

                                if (rbDryOFF.Visible && rbDryOFF.Checked)
                                    myTargetTMP = (Myobj as DryContactKey).KeyTargets;
                                else if (rbLow.Visible && rbLow.Checked)
                                    myTargetTMP = (Myobj as DryContactKey).KeyTargets;
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                    myTargetTMP = (Myobj as DryContactKey).KeyTargets;
                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                    myTargetTMP = (Myobj as DryContactKey).KeyTargets;
                              

                                // The cache used for comparison must match the page being saved.
                                // A DryContactKey keeps the OFF, Low, combination OFF and long press
                                // pages in KeyTargets too, above the ON page's IDs.
                                if (myTargetTMP != null && myTargetTMP.Count > 0 && myTargetTMP.Where(P => P.ID == arayTmp[1]).Count() > 0)
                                {
                                    ControlTargets tmpControlTargets = myTargetTMP.Where(P => P.ID == arayTmp[1]).FirstOrDefault();

                                    if (tmpControlTargets.Type == arayTmp[2] &&
                                        tmpControlTargets.SubnetID == arayTmp[3] &&
                                        tmpControlTargets.DeviceID == arayTmp[4] &&
                                        tmpControlTargets.Param1 == arayTmp[5] &&
                                        tmpControlTargets.Param2 == arayTmp[6] &&
                                        tmpControlTargets.Param3 == arayTmp[7] &&
                                        tmpControlTargets.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }

                                }
                                // IO modules and E000 types address the key by its number from the
                                // grid. All other dry contacts use ButtonID - 1, so key 1 is sent
                                // as 0.
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                {
                                    arayTmp[0] = (ButtonID);

                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                {
                                    arayTmp[0] = ButtonID;

                                }
                                else
                                {
                                    arayTmp[0] = Convert.ToByte(ButtonID-1);

                                }
                                // The target number is zero-based for non-E000 types (row 3 is
                                // sent as 2) and taken as shown for E000 types.
                                arayTmp[1] = Convert.ToByte(Convert.ToInt32(this.myTagetsView.dgvTarget[0, j].Value.ToString()) - 1);

                                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                {
                                    arayTmp[1] = Convert.ToByte(this.myTagetsView.dgvTarget[0, j].Value.ToString());
                                }


                                // E000 types put their second option page at +100, or at +50 for
                                // IOU types. Every other page offset here is 49.
                                Byte bytStart = 100;
                                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                    bytStart = 50;



                                // Worked example: an E000 IOU device on the OFF page with target 3
                                // sends 3+50 = 53. A non-E000 device on the long-press page with
                                // target 3 sends (3-1)+49 = 51.
                                if (rb2.Visible && rb2.Checked)
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                else if (rbLong.Checked && rbLong.Visible)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + bytStart);
                                    }
                                    else
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }
                                }
                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + bytStart);
                                    }
                                }
                                else if (rbLow.Visible && rbLow.Checked)
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + bytStart);
                                    }
                                }
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }

                                // Types in RENVETOJustRcuDeviceTypeList get a converted type byte
                                // and a 10-byte payload: [0] key, [1] page flag (OFF = 0, ON or
                                // anything else = 1), then the old bytes [1..8] at [2..9].
                                if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                                {


                                    arayTmp[2] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[2]);

                                    Byte[] arayTmpRight50 = new Byte[arayTmp.Length];
                                    Array.Copy(arayTmp, 0, arayTmpRight50, 0, arayTmpRight50.Length);


                                    arayTmp = new Byte[10];
                                    arayTmp[0] = arayTmpRight50[0];

                                    // The page flag used for this device list.
                                    if (rbDryON.Visible && rbDryON.Checked)
                                        arayTmp[1] = 1;
                                    else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                        arayTmp[1] = 0;
                                    else
                                        arayTmp[1] = 1;

                                    Array.Copy(arayTmpRight50, 1, arayTmp, 2, 8);
                                }
                                else if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType))
                                {
                                    //转换类型

                                    Byte[] arayTmpRight50 = new Byte[arayTmp.Length];
                                    Array.Copy(arayTmp, 0, arayTmpRight50, 0, arayTmpRight50.Length);





                                    // IO modules use the opposite flag values: ON or no option
                                    // gives 0, OFF gives 1, and the other bytes move one position
                                    // right as above.
                                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                    {
                                        arayTmp = new Byte[10];
                                        arayTmp[0] = arayTmpRight50[0];

                                        // IO-module page flag: ON → 0, OFF → 1, default 0.
                                        if (rbDryON.Visible && rbDryON.Checked)
                                            arayTmp[1] = 0;
                                        else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                            arayTmp[1] = 1;
                                        else
                                            arayTmp[1] = 0;

                                        Array.Copy(arayTmpRight50, 1, arayTmp, 2, 8);
                                    }
                                    else
                                    {
                                        if(DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                        {
                                            
                                        }
                                        else
                                        {
                                            // Other dry contacts: [0] key, [1] page flag, [2]
                                            // target number, [3] type, [4..9] subnet, device and
                                            // parameters. Types on MS04WithNewTargetTypeButOldCMD
                                            // keep their raw type byte rather than a converted one.
                                            arayTmp = new Byte[10];
                                            arayTmp[0] = arayTmpRight50[0];
                                            if (rbDryON.Visible && rbDryOFF.Visible)
                                            {
                                                if (rbDryON.Visible && rbDryON.Checked)
                                                    arayTmp[1] = 1;
                                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                                    arayTmp[1] = 0;
                                            }
                                            else if (rbShort.Visible && rbLongPress.Visible)
                                            {
                                                // Short press sends flag 1 and long press 0; when no
                                                // option pair is shown the flag is 1.
                                                if (rbShort.Visible && rbShort.Checked)
                                                    arayTmp[1] = 1;
                                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                                    arayTmp[1] = 0;
                                            }
                                            else if (rbLow.Visible && rbHigh.Visible)
                                            {
                                                // High sends flag 1 and Low 0.
                                                if (rbHigh.Visible && rbHigh.Checked)
                                                    arayTmp[1] = 1;
                                                else if (rbLow.Visible && rbLow.Checked)
                                                    arayTmp[1] = 0;
                                            }
                                            else
                                                arayTmp[1] = 1;

                                            arayTmp[2] = arayTmpRight50[1];

                                            if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))
                                            { arayTmp[3] = arayTmpRight50[2]; }
                                            else
                                                arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmpRight50[2]);

                                            Array.Copy(arayTmpRight50, 3, arayTmp, 4, 6);
                                        }
                                    }

                                  
                                }

                            }
                            #endregion

                            #region 368S or 358普通面板
                            else
                            {
                                //如果已经读取了 不作发送
                                IList<ControlTargets> tmpTargets = (Myobj as ButtonBasic).KeyTargets;
                                // Cached panel targets are compared using the unshifted ID, before
                                // the option-page offset is added below.
                                if (tmpTargets != null && tmpTargets.Count > 0 && tmpTargets.Where(P => P.ID == arayTmp[1]).Count() > 0)
                                {
                                    ControlTargets tmpControlTargets = tmpTargets.Where(P => P.ID == arayTmp[1]).FirstOrDefault();

                                    if (tmpControlTargets.Type == arayTmp[2] &&
                                        tmpControlTargets.SubnetID == arayTmp[3] &&
                                        tmpControlTargets.DeviceID == arayTmp[4] &&
                                        tmpControlTargets.Param1 == arayTmp[5] &&
                                        tmpControlTargets.Param2 == arayTmp[6] &&
                                        tmpControlTargets.Param3 == arayTmp[7] &&
                                        tmpControlTargets.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }

                                }

                                // Panel payloads keep the row layout with [0] set to the key
                                // number and [1] to the target number plus the page offset. For
                                // example, target 5 on the rbL2 page becomes 5+72 = 77.
                                arayTmp[0] = (ButtonID);
                                arayTmp[1] = Convert.ToByte(this.myTagetsView.dgvTarget[0, j].Value.ToString());


                                if (rb2.Visible && rb2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbOn.Visible && rbOn.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1]+ 49);
                                }
                                else if (rbL1.Visible && rbL1.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 24);
                                }
                                else if (rbR2.Visible && rbR2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 48);
                                }
                                else if (rbL2.Visible && rbL2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 72);
                                }
                                else if (rbLong.Checked && rbLong.Visible)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }

                            }
                            #endregion

                        }
                        #endregion


                        // Queued for BackGroundSaveTargets; skipped rows never reach the queue.
                        CsConst.TargetsBuf.Enqueue(arayTmp);
                    }

                    // Runs only after every row has been queued, because the header it builds
                    // records the queue length.
                    BackGroundSaveTargets();

                    #endregion
                }
            }
            catch(Exception ex){
                Debug.WriteLine(ex.ToString());
            }
            // Runs in every case, including after an exception or when not in edit mode, so the
            // Save button is enabled again and the host is told the grid may have changed.
            this.btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
            //刷新Target
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);

            #endregion
        }


        /// <summary>
        /// Builds the save header for the rows in CsConst.TargetsBuf and shows the modal download
        /// dialog with CsConst.MyUpload2Down set to 5.
        /// </summary>
        void BackGroundSaveTargets()
        {
            try
            {
                #region 发送缓存

                // A new list holding a single header. The header's first bytes are subnet and
                // device, so it must be built for the current device every time.
                CsConst.MyUPload2DownLists = new List<Byte[]>();

                Byte[] tmpBuf = new Byte[30];
                tmpBuf[0] = SubnetID;
                tmpBuf[1] = DeviceID;
                // Command choice: 0xE002 by default, 0xDA1E for logic blocks, 0xD21E for dry
                // contacts, 0x1CEC for IO modules, and 0xE002 again for E000 dry-contact types.
                int cmd = 0xE002;

                if (Myobj is Logic.LogicBlock)
                {
                    cmd = 0xDA1E;
                }
                else if (Myobj is DryContactKey)
                {
                    cmd = 0xD21E;

                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        cmd = 0x1CEC;
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                    {
                        cmd = 0xE002;
                    }
                }
                // Sent high byte first: 0xD21E gives [2] = 0xD2 and [3] = 0x1E.
                tmpBuf[2] = Convert.ToByte(cmd / 256);
                tmpBuf[3] = Convert.ToByte(cmd % 256);
                
        
                // The device type and DIndex are also split high byte first, so values above 65535
                // make Convert.ToByte throw and no header is queued.
                tmpBuf[4] = Convert.ToByte(DeviceType / 256);
                tmpBuf[5] = Convert.ToByte(DeviceType % 256);



              
                    tmpBuf[6] = Convert.ToByte(DIndex / 256);
                    tmpBuf[7] = Convert.ToByte(DIndex % 256);
                    tmpBuf[8] = Convert.ToByte(1);
                    // [8] is always 1 and [9] is the number of queued rows. [9] is 0 when every
                    // row matched the cache, and more than 255 rows make Convert.ToByte throw.
                    tmpBuf[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
              


                CsConst.MyUPload2DownLists.Add(tmpBuf);
                // 5 is the save value in this control; BackGroundReadTargets uses 4 for reads.
                CsConst.MyUpload2Down = 5;
                FrmDownloadShow frm = new FrmDownloadShow();
                frm.ShowDialog();
               
                btnSave.Enabled = true ;
                Cursor.Current = Cursors.Default;

                #endregion

            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        #region UI
        /// <summary>
        /// Each option radio re-runs cbMode_SelectedIndexChanged while it is visible. That reloads
        /// the other page's cached targets and reads from the device if none are cached, and then
        /// the host is told. Radios fire on both check and uncheck, so one click can run this
        /// twice, once for each radio in the pair.
        /// </summary>
        void rbCombinationOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rbCombinationOFF.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if(ShowTargetEvent!=null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        void rbLongPress_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rbLongPress.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        void rbLow_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;

            if (this.rbLow.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        void rbLong_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rbLong.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        void rbDryOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;

            if (this.rbDryOFF.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        /// <summary>
        /// Shared by all four radios used by modes 18 and 19. The refresh runs only when all four
        /// are shown, and the host is told only by the radio that became checked.
        /// </summary>
        void rbR1_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rbR1.Visible && this.rbL1.Visible && this.rbR2.Visible && this.rbL2.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);

            if (((RadioButton)sender).Checked)
            { 

                if (ShowTargetEvent != null)
                    ShowTargetEvent(this.myTagetsView.dgvTarget, true);
            }
        }

        void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rbOff.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }

        void rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;
            if (this.rb2.Visible)
                this.cbMode_SelectedIndexChanged(this.cbMode, null);

            if (ShowTargetEvent != null)
                ShowTargetEvent(this.myTagetsView.dgvTarget, true);
        }



        #endregion

        #region 设置时钟
        /// <summary>
        /// Opens the clock editor for the selected key, passing the panel's name. If the device is
        /// not in CsConst.myPanels, FirstOrDefault returns null and the exception is swallowed, so
        /// nothing opens.
        /// </summary>
        void btnClock_Click(object sender, EventArgs e)
        {
            try {
                
                FrmEditClock frm = new FrmEditClock(CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault().DeviceName,(ButtonBasic)Myobj, DeviceType, ButtonID, DevicestrIP);
                frm.ShowDialog();
            }
            catch
            { }
        }

        #endregion



        #region 文本参数事件

        /// <summary>
        /// Each keystroke in the remark box writes the remark into the model at once and restarts a
        /// two-second timer. The remark is sent only after typing stops. A retry sequence still
        /// running from an earlier edit is stopped first.
        /// </summary>
        void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try {
                if (isLoad) return;

                if (SendRemakTimer.Enabled)
                {
                    SendRemarkCount = 0;
                    SendRemakTimer.Enabled = false;
                }

                // Disabling and re-enabling restarts txtTimer's 2000 ms interval, so the send
                // waits two seconds after the last keystroke.
                if (txtTimer.Enabled)
                    txtTimer.Enabled = false;


                txtTimer.Enabled = true;


                #region  立即更新单列
                UpdataChannelInfo();  
                #endregion

            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the remark once the user has stopped typing. Resetting SendRemarkCount starts a
        /// new retry sequence, and txtTimer is disabled so it fires only once per pause.
        /// </summary>
        void txtTimer_Tick(object sender, EventArgs e)
        {
            try {
                SendRemarkCount = 0;
                SendChannelRemark();
                txtTimer.Enabled = false;
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Counts retries of the current remark send; SendRemakTimer_Tick stops resending once it
        /// reaches 4.
        /// </summary>
        int SendRemarkCount = 0;
        /// <summary>
        /// Key number for panels and dry contacts, taken from grid column 0. For logic devices it
        /// is the block index from cbBlock, and on RCU or IOU logic pages it is 0.
        /// </summary>
        public Byte ButtonID = 0x00;
        /// <summary>
        /// The device model passed to the constructor. Its runtime type (PanelBasic, EnviroPanel,
        /// DryContact, MHRCU, IOU or Logic) chooses the grid layout and the read routines.
        /// </summary>
        public Object myDeviceObj = null;
        /// <summary>
        /// Highest target number allowed on the current option page. It limits the range boxes, the
        /// cached and read rows shown, and txtTo_Leave's check.
        /// </summary>
        int MaxCount = 0;
        /// <summary>
        /// Resends the remark every two seconds until isGetRemarkRequest is true or the count
        /// reaches 4. Counting the first send from txtTimer_Tick, that is at most five sends: ticks
        /// raise the count to 1, 2, 3 and 4, and the next tick stops the timer.
        /// </summary>
        void SendRemakTimer_Tick(object sender, EventArgs e)
        {
            try {
                if (!isGetRemarkRequest)
                {
                    if (SendRemarkCount >= 4)
                    {
                        SendRemakTimer.Enabled = false;
                        return;
                    }
                    SendRemarkCount++;
                    SendChannelRemark();
                }
                else
                {
                    SendRemakTimer.Enabled = false;
                    return;
                }
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 读取到远端文本信息标志
        /// </summary>
        bool isGetRemarkRequest = false;
        /// <summary>
        /// Builds and queues the remark command for the selected key or block, and starts the retry
        /// timer if it is not running. Remarks longer than 20 bytes are cut to 20.
        /// </summary>
        void SendChannelRemark()
        {
            try {
                // Cleared before every send, so only a reply arriving after this send stops the
                // retries.
                isGetRemarkRequest = false;
                if (!SendRemakTimer.Enabled)
                    SendRemakTimer.Enabled = true;

                #region 368S,358

                if (Myobj is ButtonBasic)
                {
                    #region 干接点

                    if (Myobj is DryContactKey)
                    {
                        // Dry-contact remark, command 0xD220: [0] zero-based key number (ButtonID
                        // - 1), [1] 0, and the remark copied in from [2] by
                        // RENVETOSysPF.CopyRemarkBufferToSendBuffer.
                        Byte[] arayTmp = new Byte[22];
                        arayTmp[0] = Convert.ToByte(ButtonID - 1);
                        arayTmp[1] = 0x00;
                        Byte[] tmpRemark = new Byte[20];

                        tmpRemark = HDLUDP.StringToByte(txtRemark.Text);

                        RENVETOSysPF.CopyRemarkBufferToSendBuffer(tmpRemark, arayTmp, 2);

                        CsConst.mySends.AddBufToSndList(arayTmp, 0xD220, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }
                    #endregion

                    #region 普通面板

                    else
                    {
                        Byte[] arayTmp =null;
                        int cmd = 0xE006;

                        #region 给动态数组赋值
                        // Environment panels send 24 bytes with command 0xE006: [0] key, [1..20]
                        // remark, then three trailing bytes, 0x04 0x00 0x24, or 0x08 0x00 0x3c for
                        // types in EnviroPanelHas60Buttons.
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            arayTmp = new Byte[24];

                            arayTmp[0] = ButtonID;

                            Byte[] tmpRemark = HDLUDP.StringToByte(txtRemark.Text);
                            if (tmpRemark.Length > 20)
                                Array.Copy(tmpRemark, 0, arayTmp, 1, 20);
                            else
                                Array.Copy(tmpRemark, 0, arayTmp, 1, tmpRemark.Length);

                            arayTmp[21] = (0x04);
                            arayTmp[22] = (0x00);
                            arayTmp[23] = (0x24);


                            #region 6*10面板
                            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                            {
                                arayTmp[21] = (0x08);
                                arayTmp[22] = (0x00);
                                arayTmp[23] = (0x3c);
                            }
                            #endregion

                        }
                        else
                        {
                            // Other panels send 21 bytes with command 0xE006: [0] key and [1..20]
                            // remark, with unused remark bytes left at 0.
                            arayTmp = new Byte[21];
                            arayTmp[0] = (ButtonID);
                            Byte[] tmpRemark = HDLUDP.StringToByte(txtRemark.Text);
                            if (tmpRemark.Length > 20)
                                Array.Copy(tmpRemark, 0, arayTmp, 1, 20);
                            else
                                Array.Copy(tmpRemark, 0, arayTmp, 1, tmpRemark.Length);
                        }
                        #endregion
                        CsConst.mySends.AddBufToSndList(arayTmp, cmd, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }

                    #endregion
                }
                #endregion

                #region 逻辑

                else if (Myobj is Logic.LogicBlock)
                {
                  

                        // Logic remark, command 0xDA2E: [0] 0, [1] ButtonID and the remark at
                        // [2..21].
                        Byte[] arayTmp = new Byte[22];
                        arayTmp[0] = (0x00);
                        arayTmp[1] = (ButtonID);

                        Byte[] tmpRemark = HDLUDP.StringToByte(txtRemark.Text);
                        if (tmpRemark.Length > 20)
                            Array.Copy(tmpRemark, 0, arayTmp, 2, 20);
                        else
                            Array.Copy(tmpRemark, 0, arayTmp, 2, tmpRemark.Length);

                        CsConst.mySends.AddBufToSndList(arayTmp, 0xDA2E, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                }
                #endregion
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the typed remark into the selected key or block right away, so the model has it
        /// before the delayed send.
        /// </summary>
        void UpdataChannelInfo()
        {
            //通道是空的
            try {
                if (Myobj != null)
                {
                    if (Myobj is ButtonBasic)
                    {
                        (Myobj as ButtonBasic).Remark = this.txtRemark.Text;
                    }
                    else if (Myobj is Logic.LogicBlock)
                    {
                        (Myobj as Logic.LogicBlock).Remark = this.txtRemark.Text;
                    }
                }
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region   目标参数事件

        /// <summary>
        /// 是否正在读取目标参数
        /// </summary>
        public bool isReadTarget = false;
        /// <summary>
        /// 后台读取目标参数
        /// </summary>
        void BackGroundReadTargets()
        {
            // Starts a target read for the selected row. It resets the shared read flags and
            // queue, starts the background worker that moves entries from CsConst.TargetsBuf into
            // the target grid, and then shows the modal download dialog with a read header built
            // for the key type, device type, option page and From..To range.
            try {

                if(Myobj==null)
                    return;

                
                // isReadTarget stays true until the worker completes.
                isReadTarget = true;
                CsConst.isStopDealReadTargets = false;
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<Byte[]>();
                this.myTagetsView.dgvTarget.Rows.Clear();

                myTagetsView.setAllControlVisible(false);

                #region 写缓存

                // The worker starts before the dialog so it is already polling the queue when
                // entries start to arrive.
                SearchDevices = new BackgroundWorker();
                SearchDevices.DoWork += calculationWorker_DoWork;
                SearchDevices.ProgressChanged += calculationWorker_ProgressChanged;
                SearchDevices.WorkerReportsProgress = true;
                SearchDevices.WorkerSupportsCancellation = true;
                SearchDevices.RunWorkerCompleted += calculationWorker_RunWorkerCompleted;
                SearchDevices.RunWorkerAsync();
                Cursor.Current = Cursors.Default;






                // The read header is [0] subnet, [1] device, [2..3] command, [4..5] device type,
                // [6..7] DIndex, [8..9] first and last target, and from [10] on, bytes chosen
                // below by the kind of key.
                CsConst.MyUPload2DownLists = new List<Byte[]>();

                Byte[] tmpBuf = new Byte[30];
                tmpBuf[0] = SubnetID;
                tmpBuf[1] = DeviceID;
                // Read commands: 0xE000 by default, 0xDA1C for logic blocks, 0xD21C for dry
                // contacts, 0x1CEE for IO modules, and 0xE000 again for E000 dry-contact types.
                int cmd = 0xE000;

                if (Myobj is Logic.LogicBlock)
                {
                    cmd = 0xDA1C;
                }
                if (Myobj is DryContactKey)
                {
                    cmd = 0xD21C;

                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        cmd = 0x1CEE;
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                    {
                        cmd = 0xE000;
                    }
                }
              
                tmpBuf[2] = Convert.ToByte(cmd / 256);
                tmpBuf[3] = Convert.ToByte(cmd % 256);
                
                tmpBuf[4] = Convert.ToByte(DeviceType / 256);
                tmpBuf[5] = Convert.ToByte(DeviceType % 256);



                tmpBuf[6] = Convert.ToByte(DIndex / 256);
                tmpBuf[7] = Convert.ToByte(DIndex % 256);
                // The boxes hold 1..99 text; text that is not a number throws here, and the catch
                // ends the read before the dialog is shown.
                tmpBuf[8] = Convert.ToByte(txtFrm.Text);
                tmpBuf[9] = Convert.ToByte(txtTo.Text);




                // Panel option pages move the requested range by the same offsets used when
                // saving. Range 1..10 on the rb2 page is requested as 50..59.
                if (rb2.Visible && rb2.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }
                else if (rbOn.Visible && rbOn.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }
                else if (rbL1.Visible && rbL1.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 24);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 24);
                }
                else if (rbR2.Visible && rbR2.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 48);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 48);
                }
                else if (rbL2.Visible && rbL2.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 72);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 72);
                }
                else if (rbLong.Checked && rbLong.Visible)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }
                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                {
                    tmpBuf[8] = Convert.ToByte(tmpBuf[8] + 49);
                    tmpBuf[9] = Convert.ToByte(tmpBuf[9] + 49);
                }


                // Default tail for panels: 0x1b, 0x02, then the key number.
                tmpBuf[10] = (0x1b);
                tmpBuf[11] = (0x02);
                tmpBuf[12] = (ButtonID);

                if (Myobj is Logic.LogicBlock)
                {
                    // Logic blocks use 0x1d, 0x03, 0x00, then the row code ButtonID*20+row+1 at
                    // [13] (block index 0, first row gives 1), with [15] left at 0.
                    tmpBuf[10] = (0x1d);
                    tmpBuf[11] = (0x03);
                    tmpBuf[12] = (0x00);
                    tmpBuf[13] = Convert.ToByte(ButtonID*20+this.dgvButton.CurrentRow.Index+1);
                    tmpBuf[15] = 0x00;
                }
                else if (Myobj is DryContactKey)
                {
                    // DryContact keys rebuild [8] and [9] from the text boxes. This discards any page
                    // offset added above; each branch below applies its own numbering.
                    tmpBuf[8] = Convert.ToByte(txtFrm.Text);
                    tmpBuf[9] = Convert.ToByte(txtTo.Text);
                    // IO modules ask for a zero-based range (1..10 becomes 0..9) with tail 0x1c,
                    // 0x03, the key number, and a page flag at [13]: OFF gives 1, otherwise 0.
                    // Text "0" in a box makes Convert.ToByte(-1) throw, which ends the read.
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        tmpBuf[8] = Convert.ToByte(tmpBuf[8] - 1);
                        tmpBuf[9] = Convert.ToByte(tmpBuf[9] - 1);
                        tmpBuf[10] = (0x1c);
                        tmpBuf[11] = (0x03);
                        tmpBuf[12] = (ButtonID);
                        tmpBuf[13] = 0x00;

                       

                        if (rbDryOFF.Visible && rbDryOFF.Checked)
                        {
                            tmpBuf[13] = 0x01;
                        }
                        else if (rbDryON.Visible && rbDryON.Checked)
                        {
                            tmpBuf[13] = 0x00;
                        }
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                    {

                        // E000 types keep a 1-based range and move it by 100, or by 50 on IOU
                        // types, for the OFF, long-press and Low pages: 1..10 on the OFF page
                        // becomes 101..110.
                        Byte bytStart = 100;
                        if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            bytStart = 50;



                        if (rbDryON.Visible && rbDryOFF.Visible)
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                tmpBuf[8] = Convert.ToByte(tmpBuf[8] + bytStart);
                                tmpBuf[9] = Convert.ToByte(tmpBuf[9] + bytStart);

                            }

                        }
                        if (rbShort.Visible && rbLongPress.Visible)
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                tmpBuf[8] = Convert.ToByte(tmpBuf[8] + bytStart);
                                tmpBuf[9] = Convert.ToByte(tmpBuf[9] + bytStart);
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                tmpBuf[8] = Convert.ToByte(tmpBuf[8] + bytStart);
                                tmpBuf[9] = Convert.ToByte(tmpBuf[9] + bytStart);
                            }
                        }
                        tmpBuf[10] = (0x1b);
                        tmpBuf[11] = (0x02);
                        tmpBuf[12] = (ButtonID);

                    }
                    else
                    {
                        // Other dry contacts ask for a zero-based range with a zero-based key
                        // number, and a page flag at [13]. The flag starts at 1 and is set to 0
                        // for OFF, long press or Low.
                        tmpBuf[8] = Convert.ToByte(tmpBuf[8] - 1);
                        tmpBuf[9] = Convert.ToByte(tmpBuf[9] - 1);
                        tmpBuf[10] = (0x1d);
                        tmpBuf[11] = (0x03);
                        tmpBuf[12] = (Convert.ToByte(ButtonID - 1));
                        tmpBuf[13] = (1);



                        if (rbDryON.Visible && rbDryOFF.Visible)
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                tmpBuf[13] = 0x00;
                            }
                            else if (rbDryON.Visible && rbDryON.Checked)
                            {
                                tmpBuf[13] = 0x01;
                            }
                        }
                        if (rbShort.Visible && rbLongPress.Visible)
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                tmpBuf[13] = 0x00;
                            }
                            else if (rbShort.Visible && rbShort.Checked)
                            {
                                tmpBuf[13] = 1;
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                tmpBuf[13] = 0x00;
                            }
                            else if (rbHigh.Visible && rbHigh.Checked)
                            {
                                tmpBuf[13] = 1;
                            }
                        }
                    }
                }


                else
                {

                    // New environment panels add [14] = 3, [15] = 5 (4 for EnviroPanelHas36Buttons
                    // types), [16] = the key number, and [17] = 0x3c (60), or 0x24 (36) for the
                    // same types.
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    {
                      
                        Byte bytLineCount = 5;

                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                            bytLineCount = 4;
                        tmpBuf[14] = 3;

                        tmpBuf[15] = Convert.ToByte(bytLineCount);
                        tmpBuf[16] = (ButtonID);

                        tmpBuf[17] = 0x3c;
                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                            tmpBuf[17] = 0x24;

                    }
                }


               
                CsConst.MyUPload2DownLists.Add(tmpBuf);

                // 4 is the read value in this control; BackGroundSaveTargets uses 5.
                CsConst.MyUpload2Down = 4;

                FrmDownloadShow frm = new FrmDownloadShow();
                frm.ShowDialog();



                #endregion



            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The mode text last applied to the selected key; cbMode_SelectedIndexChanged puts it back
        /// when a write fails.
        /// </summary>
        private string strCurModeText = "";
        /// <summary>
        /// Static, so all instances of this control share the most recently started worker
        /// reference.
        /// </summary>
        static BackgroundWorker SearchDevices = null;

        /// <summary>
        /// Runs on the worker thread and keeps polling CsConst.TargetsBuf until
        /// CsConst.isStopDealReadTargets turns true; this code only ever clears that flag. Each
        /// queued entry becomes a row in the target grid. The radio states are checked once, before
        /// the loop, to find the offset to subtract from the IDs.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        { 
            try
            {


                // Matches the offsets used when building the read header: 49, 24, 48 or 72 for
                // panel pages, and 100, or 50 on IOU types, for E000 dry-contact OFF, long-press
                // and Low pages.
                Byte tmpStart = 0x00;


                if (rb2.Visible && rb2.Checked)
                {
                    tmpStart = 49;
                }
                else if (rbOn.Visible && rbOn.Checked)
                {
                    tmpStart = 49;
                }
                else if (rbL1.Visible && rbL1.Checked)
                {
                    tmpStart = 24;
                }
                else if (rbR2.Visible && rbR2.Checked)
                {
                    tmpStart = 48;
                }
                else if (rbL2.Visible && rbL2.Checked)
                {
                    tmpStart = 72;
                }
                else if (rbLong.Checked && rbLong.Visible)
                {
                    tmpStart = 49;
                }
                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                {
                    tmpStart = 49;

                    if(Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            Byte bytStart = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                bytStart = 50;
                            tmpStart = bytStart;
                        }
                    }
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)
                {
                    tmpStart = 49;

                    if(Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            Byte bytStart = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                bytStart = 50;
                            tmpStart = bytStart;
                        }
                    }
                   
                }
                else if (rbLow.Visible && rbLow.Checked)
                {
                    if (Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            Byte bytStart = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                bytStart = 50;
                            tmpStart = bytStart;
                        }
                    }

                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    tmpStart = 49;


                }

                while (!CsConst.isStopDealReadTargets)
                {
                    #region 未停止读取

                    while (CsConst.TargetsBuf.Count > 0)                                  //如果扇区有数据
                    {
                        // Queued entries use [0] target ID, [1] type, [2] subnet, [3] device and
                        // [4..7] parameters. In the rows built by the save path the ID is at [1]
                        // instead.
                        Byte[] arayTarget = CsConst.TargetsBuf.Dequeue();

                        if ( arayTarget != null)
                        {
                            string strTmp = "";
                            // Logic blocks, and dry contacts not in the three listed device lists,
                            // store a different type code, which is converted before the name
                            // lookup.
                            strTmp = RENVETOSysPF.InquireKeyFunTypeStringFromDB(arayTarget[1]);

                        if( Myobj is Logic.LogicBlock)
                                strTmp = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(arayTarget[1]));

                        if (Myobj is DryContactKey)
                            {
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                {
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                {
                                }
                                else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))
                                {

                                }
                                else
                                {
                                    strTmp = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(arayTarget[1]));
                                }




                            }

                        string strArgument1, strArgument2, strArgument3, strArgument4;

                        strArgument1 = "0";
                        strArgument2 = "0";
                        strArgument3 = "0";
                        strArgument4 = "0";


                        // The placeholder "0" values are always replaced by the received bytes;
                        // SetParams may then change any of the texts.
                        strArgument1 = arayTarget[4].ToString();
                        strArgument2 = arayTarget[5].ToString();
                        strArgument3 = arayTarget[6].ToString();
                        strArgument4 = arayTarget[7].ToString();

                        RENVETOSysPF.SetParams(ref strTmp, ref strArgument1, ref strArgument2, ref strArgument3, ref strArgument4,DeviceType);

                       // The shown ID is the received ID minus the page offset; with offset 49,
                       // received 52 appears as 3.
                       string strID = arayTarget[0].ToString();

                        if (rb2.Visible && rb2.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbOn.Visible && rbOn.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbL1.Visible && rbL1.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbR2.Visible && rbR2.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbL2.Visible && rbL2.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbLong.Checked && rbLong.Visible)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbLongPress.Visible && rbLongPress.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }
                        else if (rbDryOFF.Visible && rbDryOFF.Checked)
                        {
                            strID = (arayTarget[0] - tmpStart).ToString();
                        }

                        // For DryContact keys outside the E000 list, the device numbers targets from 0.
                        // The display ID is therefore raw+1, so raw 0 shows as 1. This assignment
                        // replaces any value set by the offset branch above.
                        if (Myobj is DryContactKey)
                        {
                            if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                            {
                                    strID = (arayTarget[0] + 1).ToString();
                            }
                            else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                            {
                            }
                            else
                            {
                                    strID = (arayTarget[0] + 1).ToString();
                            }
                        }


                        // The row has the same eight columns as the rows GetObjectTargetInfo
                        // builds from the cache: ID, subnet, device, type name and four
                        // parameters.
                        object[] tmpNews = new object[] {  strID , 
                        arayTarget[2].ToString(),arayTarget[3].ToString(),    strTmp , strArgument1,  strArgument2 , 
                        strArgument3 , strArgument4 };
                        // Control.Invoke runs the row addition on the grid's UI thread and waits
                        // for it, so rows appear in queue order.
                        FlushClient fc = new FlushClient(ThreadFunction);
                        this.myTagetsView.dgvTarget.Invoke(fc, new object[] {tmpNews });
                        }
                    }

                    #endregion
                }
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The UI-thread half of the worker's row addition.
        /// </summary>
        private void ThreadFunction(Object[] tmp1)
        {

            this.myTagetsView.dgvTarget.Rows.Add(tmp1); 
        }

        /// <summary>
        /// Marks the read as finished once the worker's loop has ended.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try {
                isReadTarget = false;
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try {
            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #endregion      

        /// <summary>
        /// Switches an RCU between its key page (tag 1) and its logic page (tag 2). It shows the
        /// grid and target area, reads that page from the device in a modal dialog, rebuilds the
        /// grid, and selects the first row.
        /// </summary>
        private void RcuTypeTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown before the same-page check, so clicking the page already shown still makes
                // the grid visible again.
                dgvButton.Visible = true;
                P5.Visible = true;

                string tag = (sender as Button).Tag.ToString();

                Byte b = Convert.ToByte(tag);
                if (this.bytSelectedRcuType == b)
                    return;
                bytSelectedRcuType = b;

                // Resets every page button to the panel colour before the clicked one is
                // highlighted.
                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }

                }

                (sender as Button).BackColor = SystemColors.Highlight;




                MHRCU tmp = (MHRCU)myDeviceObj;


                string strIP = tmp.DevicestrIP;

                // The dialog runs frmMHRCU_TaskEvent4 with the page number as its page argument.
                FrmDownloadShow frmD = new FrmDownloadShow(SubnetID, DeviceID, b, DeviceType);
                frmD.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmMHRCU_TaskEvent4);
                frmD.ShowDialog();

                dgvButton.Rows.Clear();

                #region 读取ComboBox

                // The key page lists MSKeys by position from 1, with their dry-contact mode text.
                if (bytSelectedRcuType == 1)
                {
                    clS3.Visible = true;

                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);

                    string[] aryTmpMode = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(aryTmpMode,0);
                    for (int i = 0; i < tmp.MSKeys.Count; i++)
                    {
                        string strMode = DryMode.ConvertorKeyModeToPublicModeGroup(tmp.MSKeys[i].Mode, true, aryTmpMode);
                        if (!this.cbMode.Items.Contains(strMode))
                            strMode = this.cbMode.Items[0].ToString();
                        object[] tmpNews = new object[] { (i + 1).ToString(), tmp.MSKeys[i].Remark, strMode };
                        this.dgvButton.Rows.Add(tmpNews);
                    }
                }
                else if(bytSelectedRcuType == 2)
                {
                    clS3.Visible = false;
                    // The logic page always has 32 rows. If the remarks array is missing or has
                    // another length, it is replaced by 32 empty entries, which discards any
                    // remarks it held.
                    int bgOut = 32;
                    if (tmp.myNewLogic.myLogicBlock[0].Remarks == null || tmp.myNewLogic.myLogicBlock[0].Remarks.Length != bgOut)
                        tmp.myNewLogic.myLogicBlock[0].Remarks = new string[bgOut];

                    for (int i = 0; i < tmp.myNewLogic.myLogicBlock[0].Remarks.Length; i++)
                    {
                        object[] tmpNews = new object[] { (i + 1).ToString(), tmp.myNewLogic.myLogicBlock[0].Remarks[i], "" };
                        dgvButton.Rows.Add(tmpNews);
                    }
                }
                #endregion

                // Selecting the first row loads its targets right away.
                if (dgvButton.RowCount > 0)
                {
                    dgvButton_SelectionChanged(dgvButton, null);
                }



            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Same page switch as RcuTypeTmp_Click, for IOU devices with logic. It also hides the
        /// block selector, so the selection handler's cbBlock check does not stop key selection.
        /// </summary>
        private void IouTypeTmp_Click(object sender, EventArgs e)
        {
            try
            {
                this.lbBlock.Visible = false;
                this.cbBlock.Visible = false;
                this.cbBlock.Items.Clear();
          







                dgvButton.Visible = true;
                P5.Visible = true;

                string tag = (sender as Button).Tag.ToString();

                Byte b = Convert.ToByte(tag);
                if (this.bytSelectedRcuType == b)
                    return;
                bytSelectedRcuType = b;

                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }
                }

                (sender as Button).BackColor = SystemColors.Highlight;

                IOU tmp = (IOU)myDeviceObj;


                string strIP = tmp.DevicestrIP;

                // The dialog runs frmIOU_TaskEvent4 for the chosen page.
                FrmDownloadShow frmD = new FrmDownloadShow(SubnetID, DeviceID, b, DeviceType);
                frmD.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmIOU_TaskEvent4);
                frmD.ShowDialog();

                dgvButton.Rows.Clear();


                #region 读取ComboBox

                if (bytSelectedRcuType == 1)
                {

                    clS3.Visible = true;

                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);

                    string[] aryTmpMode = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(aryTmpMode,0);

                    for (int i = 0; i < tmp.MSKeys.Count; i++)
                    {
                        string strMode = DryMode.ConvertorKeyModeToPublicModeGroup(tmp.MSKeys[i].Mode, true, aryTmpMode);
                        if (!this.cbMode.Items.Contains(strMode))
                            strMode = this.cbMode.Items[0].ToString();
                        object[] tmpNews = new object[] { (i + 1).ToString(), tmp.MSKeys[i].Remark, strMode };
                        this.dgvButton.Rows.Add(tmpNews);
                    }
                }
                else if (bytSelectedRcuType == 2)
                {
                    clS3.Visible = false;
                    // The IOU logic page has 20 rows, or 32 for types in
                    // HDLRCUDeviceTypeSpecial3527. A remarks array of another length is replaced
                    // with empty entries.
                    int bgOut = 20;
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                        bgOut = 32;
                    if (tmp.myLogic.myLogicBlock[0].Remarks == null || tmp.myLogic.myLogicBlock[0].Remarks.Length != bgOut)
                        tmp.myLogic.myLogicBlock[0].Remarks = new string[bgOut];

                    for (int i = 0; i < tmp.myLogic.myLogicBlock[0].Remarks.Length; i++)
                    {
                        object[] tmpNews = new object[] { (i + 1).ToString(), tmp.myLogic.myLogicBlock[0].Remarks[i], "" };
                        dgvButton.Rows.Add(tmpNews);
                    }
                }
                #endregion

                // If the target view already has rows, the first row is not auto-selected, and the
                // grid keeps those targets until another row is clicked.
                if (dgvButton.RowCount > 0)
                {
                    if (myTagetsView != null)
                    {
                        if (myTagetsView.dgvTarget.RowCount > 0)
                            return;
                    }
                    dgvButton_SelectionChanged(dgvButton, null);
                }



            }
            catch(Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// 背景读取模式
        /// </summary>
        void frmIOU_TaskEvent4(Byte SubnetID, Byte DeviceID, Byte bytPageID,int DeviceType)
        {
            try
            {

                // Expected key count: 24 by default, 20 for types in RENVETOMxRCUDevieTypeLists,
                // and 32 for types in HDLRCUDeviceTypeSpecial3527; modes are re-read only when the
                // cached count differs.
                int bgOut = 24;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                    bgOut = 20;
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                    bgOut = 32;

                if (myDeviceObj is IOU)
                {
                    IOU rcu = (IOU)myDeviceObj;
                    // Page 1 sorts the keys by ID after reading, because the grid numbers its rows
                    // by position and the selection looks keys up by that number.
                    if (bytPageID == 0x01)
                    {
                        if (rcu.MSKeys == null || rcu.MSKeys.Count != bgOut)
                        {
                            if (!rcu.readButtonMode())
                                return;
                        }

                        if (rcu.MSKeys != null && rcu.MSKeys.Count > 0)
                            rcu.MSKeys = rcu.MSKeys.OrderBy(P => P.ID).ToList();
                    }

               
                    else if (bytPageID == 0x02)
                    {
                        // Page 2 makes sure a logic model with a first block (LoopID 1) exists
                        // before the block 0 design IDs and remarks are read into it.
                        if (rcu.myLogic == null)
                            rcu.myLogic = new Logic();

                        if (rcu.myLogic.myLogicBlock.Count == 0)
                            rcu.myLogic.myLogicBlock.Add(new Logic.LogicBlock { LoopID = 1 });

                        if (rcu.myLogic.myLogicBlock[0] == null)
                        {
                            rcu.myLogic.myLogicBlock[0] = new Logic.LogicBlock();
                        }
                            
                        if (!rcu.myLogic.readDesignTableIDs(SubnetID, DeviceID,0, DeviceType))
                            return;

                        if (!rcu.myLogic.readTableRemark(SubnetID, DeviceID,0, DeviceType))
                            return;

                      
                    }

                }


            }
            catch
            { }
        }

        /// <summary>
        /// Same page loading as frmIOU_TaskEvent4, for MHRCU devices, whose logic model is
        /// myNewLogic. The expected key count is 24, or 20 for types in RENVETOMxRCUDevieTypeLists.
        /// </summary>
        void frmMHRCU_TaskEvent4(Byte SubnetID, Byte DeviceID, Byte bytPageID,int DeviceType)
        {
            try
            {
                int bgOut = 24;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                    bgOut = 20;

                if (myDeviceObj is MHRCU)
                {
                    MHRCU rcu = (MHRCU)myDeviceObj;
                    if (bytPageID == 0x01)
                    {
                        if (rcu.MSKeys == null || rcu.MSKeys.Count != bgOut)
                        {
                            if (!rcu.readButtonMode())
                                return;
                        }

                        if (rcu.MSKeys != null && rcu.MSKeys.Count > 0)
                            rcu.MSKeys = rcu.MSKeys.OrderBy(P => P.ID).ToList();
                    }
                    else if (bytPageID == 0x02)
                    {
                        if (rcu.myNewLogic == null)
                            rcu.myNewLogic = new Logic();

                        if (rcu.myNewLogic.myLogicBlock.Count == 0)
                            rcu.myNewLogic.myLogicBlock.Add(new Logic.LogicBlock { LoopID = 1 });

                        if(rcu.myNewLogic.myLogicBlock[0]==null)
                        {
                            rcu.myNewLogic.myLogicBlock[0] = new Logic.LogicBlock();
                        }

                        if (!rcu.myNewLogic.readDesignTableIDs(SubnetID, DeviceID,0, DeviceType))
                            return;

                        if (!rcu.myNewLogic.readTableRemark(SubnetID, DeviceID,0, DeviceType))
                            return;
                    }

                }


            }
            catch
            { }
        }

        /// <summary>
        /// Loads the logic block picked in cbBlock. ButtonID becomes the block index, the block's
        /// design and remarks are read in a modal dialog, and its remark rows fill the grid. The
        /// first row is then selected once isLoad is cleared.
        /// </summary>
        private void cbBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                if (isLoad)
                    return;

                isLoad = true;
                // ButtonID is the zero-based block index, which goes into the ButtonID*20+row+1
                // row codes used by the logic save and read commands.
                this.ButtonID = Convert.ToByte(cbBlock.SelectedIndex);

                FrmDownloadShow tmp = new FrmDownloadShow();
                tmp.TaskEvent +=new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent);
                tmp.ShowDialog();

                dgvButton.Rows.Clear();
                // Null remarks are replaced with empty strings in the model itself, not just in
                // the grid.
                for (int i = 0; i < (myDeviceObj as Logic).myLogicBlock[this.cbBlock.SelectedIndex].Remarks.Length; i++)
                {
                    if (((myDeviceObj as Logic).myLogicBlock[this.cbBlock.SelectedIndex].Remarks[i]) == null)
                        ((myDeviceObj as Logic).myLogicBlock[this.cbBlock.SelectedIndex].Remarks[i]) = "";
                    object[] tmpNews = new object[] { (i + 1).ToString(), (myDeviceObj as Logic).myLogicBlock[this.cbBlock.SelectedIndex].Remarks[i], "" };
                    this.dgvButton.Rows.Add(tmpNews);
                }
            }
            catch
            { }
            // Cleared before the selection call, which would otherwise return at once on isLoad.
            isLoad = false;
            if (dgvButton.RowCount > 0)
            {
                dgvButton_SelectionChanged(dgvButton, null);
            }
        }


        /// <summary>
        /// 背景读取模式
        /// </summary>
        void frmTmp_TaskEvent()
        {
            try
            {
                if (myDeviceObj is Logic)
                {



                    // Reads the selected block's design IDs and then its remarks; if the first
                    // read fails the second is skipped.
                    if (!(myDeviceObj as Logic).readDesignTableIDs(SubnetID, DeviceID, Convert.ToByte(this.cbBlock.SelectedIndex), DeviceType))
                        return;

                    if (!(myDeviceObj as Logic).readTableRemark(SubnetID, DeviceID, Convert.ToByte(this.cbBlock.SelectedIndex), DeviceType))
                        return;
                }
            }
            catch
            { }
        }



        #region 自动排序参数事件

        /// <summary>
        /// Shared by both range boxes: Enter reads the targets for the range just typed.
        /// </summary>
        void txtFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSure_Click(null, null);
            }
        }

        /// <summary>
        /// Checks the From box with HDLPF.IsRightNumStringMode against 1 and the current To value.
        /// If the check passes, the caret moves to the end. An empty box becomes "1"; any other
        /// value is copied into To and the focus moves there. From 5 with To 3 therefore sets To to
        /// 5.
        /// </summary>
        void txtFrm_Leave(object sender, EventArgs e)
        {
            try
            {
                string strTmpFrm = this.txtFrm.Text;
                int bgTmpTo = Convert.ToInt32(this.txtTo.Text);
                if (HDLPF.IsRightNumStringMode(strTmpFrm, 1, bgTmpTo))
                {
                    this.txtFrm.SelectionStart = this.txtFrm.Text.Length;
                    return;
                }
               
                if (this.txtFrm.Text == null || this.txtFrm.Text == "")
                {
                    this.txtFrm.Text = "1";
                    return;
                }
                else
                {
                    // Copying From into To keeps the range from running backwards, and moving the
                    // focus there lets the user adjust it right away.
                    this.txtTo.Text = this.txtFrm.Text;
                    this.txtTo.Focus();
                    this.txtTo.SelectionStart = this.txtTo.Text.Length;
                }
                return;
                  
            }
            catch
            { }

        }

        /// <summary>
        /// Replaces the To text with HDLPF.IsNumStringMode's result for bounds From and MaxCount.
        /// If From is not a number, Convert.ToInt32 throws and the text is left as typed.
        /// </summary>
        void txtTo_Leave(object sender, EventArgs e)
        {
            try
            {
                string strTmpTo = this.txtTo.Text;
                int bgTmpFrm = Convert.ToInt32(this.txtFrm.Text);
                this.txtTo.Text = HDLPF.IsNumStringMode(strTmpTo, bgTmpFrm, MaxCount);
            }
            catch
            { }
            // Runs even after a failed check, leaving the caret at the end of the To text.
            this.txtTo.SelectionStart = this.txtTo.Text.Length;
        }
        #endregion

    }
}
