using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZalteRo
{
    public partial class FrmRS232BUSTargets : Form
    {
        #region  定义的变量
        /// <summary>
        /// Index of the device in its public device list; the constructor copies it from the
        /// matched device, and it is sent as bytes 6-7 of both request headers, high byte first.
        /// </summary>
        public int DIndex = 0;//服务器模块的索引值
        /// <summary>
        /// Parsed in the constructor from the digits before '-' in the first backslash-separated
        /// part of strname; it is byte 0 of each request header.
        /// </summary>
        private byte SubnetID = 0;	// Subnet ID of device
        /// <summary>
        /// Taken from the text after '-' in that same part of strname; it is byte 1 of each request
        /// header.
        /// </summary>
        private byte DeviceID = 0;	// Device ID
        /// <summary>
        /// Device type code; it chooses the command range, the request mode bytes and the packet
        /// layout, and is sent as bytes 4-5 of each header.
        /// </summary>
        private int MyintDeviceType = 0;
        /// <summary>
        /// Command number to preselect; Load looks it up by its text among the combo items, so a
        /// number outside the offered range leaves nothing selected.
        /// </summary>
        private int SelectedID = 0;//当前的COM再传过来的时候调试过了，不再-1
        /// <summary>
        /// The constructor sets at most one of oRS232, oMHRCU and oSH5106BG, according to the
        /// runtime type of the passed object; the read and save branches test them in the order
        /// RS232, MHRCU, SH5106BG.
        /// </summary>
        private RS232 oRS232 = null;
        private MHRCU oMHRCU = null;
        private SH5106BG oSH5106BG = null;
        private string strName = "";
        /// <summary>
        /// Highest target number; it is the upper bound given to HDLPF.IsNumStringMode for the To
        /// box, and it is shown in the prompt label and in the hidden lbMaxCount, which TargetsView
        /// also receives.
        /// </summary>
        private int MaxCount = 0;
        /// <summary>
        /// It picks the RS232 or RS485 target lists of the device and the tag numbers of the
        /// requests; with any other value no target list is cleared or filled.
        /// </summary>
        public int Type = 0; //1:RS232--BUS,2:RS485-BUS
        /// <summary>
        /// True while the grid or the combo is being filled from code; while it is set,
        /// cbCommand_SelectedIndexChanged returns without reading.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Gate for btnSure_Click: it starts true, the full constructor sets it false and the Shown
        /// handler sets it true again, so a read can start only once the form is on screen.
        /// </summary>
        private bool isReadTargets = true;
        /// <summary>
        /// The device object handed to the constructor; it is used only to find the instance with
        /// the same DIndex in the public device list.
        /// </summary>
        private object MyActiveObj = null;//0:MHRCU.1:RS232
        /// <summary>
        /// Grid view hosted in pnlTarget; the full constructor replaces this default instance with
        /// one built for the device type and the From/To boxes.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();//主要是用于处理Setup TOOL 2.0 AQR1
        /// <summary>
        /// Grid supplied by the caller; its first seven columns are copied into the view when the
        /// form is built.
        /// </summary>
        private DataGridView Dgv;

        #endregion

        #region  构造函数
         /// <summary>
         /// Builds only the designer controls; device references, name, Dgv and counts stay at
         /// their defaults and no target view is put into pnlTarget.
         /// </summary>
         public FrmRS232BUSTargets()
        {
            InitializeComponent();
        }
         /// <summary>
         /// strname is expected as "subnet-device\name", e.g. "1-20\Hall"; obj is the device, ID
         /// the command to preselect, maxcount the highest target number, type 1 for RS232 or 2 for
         /// RS485, and dgv the grid whose rows seed the view.
         /// </summary>
         public FrmRS232BUSTargets(string strname, object obj, int devicetype, int ID, int maxcount, int type, DataGridView dgv)
        {
            InitializeComponent();
            // Blocks reads until Shown; Load calls the selection handler at its end, and that call
            // must not start a read before the form is visible.
            isReadTargets = false;
            MyActiveObj = obj;
            // All three references are cleared so that only the branch matching the type of obj
            // can set one.
            oRS232 = null;
            oMHRCU = null;
            oSH5106BG = null;
            // The MHRCU search stops at the first list entry with the same DIndex.
            if (MyActiveObj is MHRCU)
            {
                if (RENVETOSysPF.GetPublicDevices<MHRCU>() != null)
                {
                    foreach (MHRCU mhrcu in RENVETOSysPF.GetPublicDevices<MHRCU>())
                    {
                        if (mhrcu.DIndex == (MyActiveObj as MHRCU).DIndex)
                        {
                            oMHRCU = mhrcu;
                            this.DIndex = oMHRCU.DIndex;
                            break;
                        }
                    }
                }
            }
            // SH5106BG is an RS232 (DeviceCommon's model); it has its own branch below.
            else if (MyActiveObj is RS232 && !(MyActiveObj is SH5106BG))
            {
                if (RENVETOSysPF.GetPublicDevices<RS232>() != null)
                {
                    foreach (RS232 rs232m in RENVETOSysPF.GetPublicDevices<RS232>())
                    {
                        if (rs232m.DIndex == (MyActiveObj as RS232).DIndex)
                        {
                            oRS232 = rs232m;
                            this.DIndex = oRS232.DIndex;
                            break;
                        }
                    }
                }
            }
            else if (MyActiveObj is SH5106BG)
            {
                // This loop has no break, so if several SH5106BG entries share the DIndex the last
                // one is kept.
                if (RENVETOSysPF.GetPublicDevices<SH5106BG>() != null)
                {
                    foreach (SH5106BG sh5106bg in RENVETOSysPF.GetPublicDevices<SH5106BG>())
                    {
                        if (sh5106bg.DIndex == (MyActiveObj as SH5106BG).DIndex)
                        {
                            oSH5106BG = sh5106bg;
                            this.DIndex = oSH5106BG.DIndex;
                        }
                    }
                }
            }
            Dgv = dgv;
            Type = type;
            SelectedID = ID;
            MyintDeviceType = devicetype;
            strName = strname;
            MaxCount = maxcount;
            // For "1-20\Hall" the first part is "1-20", giving SubnetID 1 and DeviceID 20; a
            // missing '-' or a value above 255 makes the index or Convert.ToByte throw out of the
            // constructor.
            string strRemainder = strname.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(strRemainder.Split('-')[0]);
            DeviceID = Convert.ToByte(strRemainder.Split('-')[1]);
            // The view receives the From and To boxes and lbMaxCount so it can work with the
            // chosen target range and its limit.
            myTagetsView = new TargetsView(MyintDeviceType, txtFrm, txtTo, lbMaxCount);
            // pnlTarget is emptied first so that it holds only the new view, docked to fill it.
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // The grid is seeded here, before Load, so the caller's rows are visible without a
            // device read.
            getDataList();
        }
        /// <summary>
        /// Copies each row of Dgv into the view grid, taking cells 0-6 as text and putting "N/A" in
        /// the eighth column, with isRead held true meanwhile.
        /// </summary>
        private void getDataList()
        {
            try
            {
                isRead = true;
                // Clearing first keeps repeated calls from appending the same rows twice.
                myTagetsView.dgvTarget.Rows.Clear();
                for (int i = 0; i < Dgv.Rows.Count; i++)
                {
                    // A null cell makes ToString throw; the empty catch then ends the copy,
                    // leaving only the rows added before it.
                    Object[] objectarray ={Dgv.Rows[i].Cells[0].Value.ToString(),
												Dgv.Rows[i].Cells[1].Value.ToString(),
												Dgv.Rows[i].Cells[2].Value.ToString(),
												Dgv.Rows[i].Cells[3].Value.ToString(),
												Dgv.Rows[i].Cells[4].Value.ToString(),
												Dgv.Rows[i].Cells[5].Value.ToString(),
												Dgv.Rows[i].Cells[6].Value.ToString(), "N/A"};
                    myTagetsView.dgvTarget.Rows.Add(objectarray);
                }
            }
            catch { }
            // Reset outside the try so an exception during copying still releases the flag.
            isRead = false;
        }
        #endregion 

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void FrmRS232BUSTargets_Load(object sender, EventArgs e)
        {
            // Set before the combo is filled so that assigning SelectedIndex below does not start
            // a read through cbCommand_SelectedIndexChanged.
            isRead = true;
            // Items are rebuilt on each Load, so the offered numbers follow the current device and
            // its ProRS232Mode.
            cbCommand.Items.Clear();
            #region       /*填充命令码的内容*/
            if (oRS232 != null)
            {
                // The command numbers offered depend on the device type. Reply-capable types with
                // ProRS232Mode[0] == 0 are limited to 1-99, otherwise the full 200 or 250 are
                // offered. Item text is the 1-based number, so SelectedIndex is number - 1.
                if (Rs232DeviceTypeList.RS232DeviceLisRS232tWith200CMD.Contains(MyintDeviceType))
                {
                    if (Rs232DeviceTypeList.RS232DeviceListWithReply.Contains(MyintDeviceType))//仅仅该返回回复，多路效果的DeviceType返回232回复。动态命令区域在1-99
                    {
                        if (oRS232.ProRS232Mode[0] == 0)
                        {
                            for (int i = 1; i <= 99; i++)
                            {
                                cbCommand.Items.Add(i.ToString());
                            }
                        }
                        else
                        {
                            for (int i = 1; i <= 200; i++)
                            {
                                cbCommand.Items.Add(i.ToString());
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 200; i++)
                        {
                            cbCommand.Items.Add(i.ToString());
                        }
                    }
                }
                else if (Rs232DeviceTypeList.RS232DeviceLisRS232tWith250CMD.Contains(MyintDeviceType))
                {
                    if (Rs232DeviceTypeList.RS232DeviceListWithReply.Contains(MyintDeviceType))//仅仅该返回回复，多路效果的DeviceType返回232回复。动态命令区域在1-99
                    {
                        if (oRS232.ProRS232Mode[0] == 0)
                        {
                            for (int i = 1; i <= 99; i++)
                            {
                                cbCommand.Items.Add(i.ToString());
                            }
                        }
                        else
                        {
                            for (int i = 1; i <= 250; i++)
                            {
                                cbCommand.Items.Add(i.ToString());
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 250; i++)
                        {
                            cbCommand.Items.Add(i.ToString());
                        }
                    }
                }
                else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsLF.Contains(MyintDeviceType))
                {
                    // Types handled like LF offer 80 commands when they are in the 80-command
                    // list, otherwise 160.
                    if (Rs232DeviceTypeList.RS232DeviceLisRS232tWith80CMD.Contains(MyintDeviceType))
                    {
                        for (int i = 1; i <= 80; i++)
                        {
                            cbCommand.Items.Add(i.ToString());
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 160; i++)
                        {
                            cbCommand.Items.Add(i.ToString());
                        }
                    }
                }
                else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                {
                    // Modbus-like types disable the From/To boxes, whose texts still give the
                    // range of a read; 600 commands are offered, listed as 1-600 but sent as the
                    // 0-based index.
                    txtFrm.Enabled = false;
                    txtTo.Enabled = false;
                    for (int i = 1; i <= 600; i++)
                    {
                        cbCommand.Items.Add(i.ToString());
                    }
                }
                else
                {
                    // Any other RS232 type gets commands 1-99.
                    for (int i = 1; i <= 99; i++)
                    {
                        cbCommand.Items.Add(i.ToString());
                    }
                }
            }
            else if (oMHRCU != null)
            {
                // MHRCU devices offer commands 1-49.
                for (int i = 1; i <= 49; i++)
                {
                    cbCommand.Items.Add(i.ToString());
                }
            }
            else if (oSH5106BG != null)
            {
                // SH5106BG devices offer commands 1-160.
                for (int i = 1; i <= 160; i++)
                {
                    cbCommand.Items.Add(i.ToString());
                }
            }
            #endregion
            #region 对添加的内容进行一些标识符的替换
            ////*注意命令是从1开始的，不要直接等号了，否则会出现索引超出
            lbRemarkValue.Text = strName.Split('\\')[1].ToString();
            // The name label was filled from the part after the backslash; these two labels show
            // the IDs parsed in the constructor.
            lbSubValue.Text = SubnetID.ToString();
            lbDevValue.Text = DeviceID.ToString();
            // Items are matched by text, so SelectedID 5 selects item "5" at index 4; if no item
            // has that text, IndexOf returns -1 and nothing is selected.
            cbCommand.SelectedIndex = cbCommand.Items.IndexOf(SelectedID.ToString());
            #endregion

            // The prompt is cut at its first '-' and rebuilt with MaxCount: with the designer text
            // "Input target number(1-20):" and MaxCount 40 it becomes "Input target number(1-40)".
            lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-" + MaxCount.ToString() + ")";
            lbMaxCount.Text = MaxCount.ToString();

            // The caption comes from the INI file, key 00711 for RS232 and 00715 for RS485; with
            // another Type the designer caption stays.
            if (Type == 1) this.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00711", "");//"RS232-->BUS Targets";
            else if (Type == 2) this.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00715", "");//"RS485-->BUS Targets";
            // isRead is cleared and the handler called directly, so it runs even when the
            // assignment above did not change the index; btnSure_Click still does nothing until
            // Shown sets isReadTargets.
            isRead = false;
            cbCommand_SelectedIndexChanged(null, null);
        }

         /// <summary>
        /// from与to没有输入之间转换
        /// </summary>
        private void txtFrm_Leave(object sender, EventArgs e)
        {
            // From is checked with HDLPF.IsRightNumStringMode against 1 and the current To:
            // accepted text only moves the caret to the end, an empty box is reset to "1", and
            // other rejected text is copied into To.
            string strRemainder = txtFrm.Text;
            // Convert.ToInt32 throws if To is empty or not a number, and this handler does not
            // catch it.
            int intnumEnd = Convert.ToInt32(txtTo.Text);
            if (HDLPF.IsRightNumStringMode(strRemainder, 1, intnumEnd))
            {
                txtFrm.SelectionStart = txtFrm.Text.Length;
            }
            else
            {
                if (txtFrm.Text == null || txtFrm.Text == "") txtFrm.Text = "1";
                else
                {
                    // To takes the same text and the focus, so leaving To next runs txtTo_Leave on
                    // that value against From and MaxCount.
                    txtTo.Text = txtFrm.Text;
                    txtTo.Focus();
                    txtTo.SelectionStart = txtTo.Text.Length;
                }
            }
        }
        /// <summary>
        /// Shared by both boxes: digits and backspace (char 8) pass, every other key is marked
        /// handled and dropped.
        /// </summary>
        private void txtFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false;
            else e.Handled = true;
        }
        /// <summary>
        /// To is replaced with whatever HDLPF.IsNumStringMode returns for the bounds From and
        /// MaxCount, then the caret moves to the end; an empty or non-numeric From throws in
        /// Convert.ToInt32.
        /// </summary>
        private void txtTo_Leave(object sender, EventArgs e)
        {
            string strRemainder = txtTo.Text;
            int intnumStart = Convert.ToInt32(txtFrm.Text);
            txtTo.Text = HDLPF.IsNumStringMode(strRemainder, intnumStart, MaxCount);
            txtTo.SelectionStart = txtTo.Text.Length;
        }
        #region  通过后台线程读取Targets
        /// <summary>
        /// 读取各个Targets，这里放上个线程运行，在读取的过程中不断的刷新控件中的Targets，这样做实现第一个Target显示了就知道程序运行了，防止程序当掉了
        /// </summary>
        /// <returns></returns>
        private void BackGroundReadTargets()
        {
            // The end flag (isStopDealReadTargets, which the download form sets when its read is
            // done) and the queue are reset before the worker starts. The worker ends only when
            // the flag is set and the queue is empty, so a flag or packets left from a previous
            // run would end or disturb the new read.
            CsConst.isStopDealReadTargets = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            // The grid is emptied before the worker starts so rows of the new read are not mixed
            // with old ones, and setAllControlVisible(false) is applied to the view while reading.
            myTagetsView.dgvTarget.Rows.Clear();
            myTagetsView.setAllControlVisible(false);
            //后台执行，用来读取与刷新Targets的值
            CsConst.calculationWorker = new BackgroundWorker();
            // A new worker instance is made on each read, so handlers attached to an earlier
            // worker do not fire for this one.
            CsConst.calculationWorker.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            CsConst.calculationWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            CsConst.calculationWorker.WorkerReportsProgress = true;
            CsConst.calculationWorker.WorkerSupportsCancellation = true;
            CsConst.calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            // The worker starts before the request is queued and the download form opens, so it is
            // already polling CsConst.TargetsBuf when packets arrive.
            CsConst.calculationWorker.RunWorkerAsync();
            Cursor.Current = Cursors.Default;

            // Header layout: [0] subnet, [1] device, [2-3] tag, [4-5] device type, [6-7] DIndex,
            // each 16-bit value high byte first, [8-9] From and To, then mode bytes from [10];
            // unused bytes stay 0.
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] by = new byte[30];
            by[0] = SubnetID;
            by[1] = DeviceID;
            //由于这里获取的方式是通过仿照上传程序的方式来读取Targetss所以这里需要用到上传的标识
            int TagSN = 0xE414;//58388//RS232-BUS Targets;
            FrmDownloadShow FrmD;
            // Type 1 uses tag 0xE414, or 0x3130 for Modbus-like types, and Type 2 uses 0xDA55; for
            // 0xE414 byte 2 is 0xE4 and byte 3 is 0x14.
            if (Type == 1)
            {
                TagSN = 0xE414;//58388//RS232-BUS Targets;
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                    TagSN = 0x3130;//12592
                if (oRS232 != null)
                {
                    // The selected command's stored list is emptied here because the worker
                    // appends every received target to that same list.
                    foreach (RS232ToBus rs232 in oRS232.myRS232ToBus)
                    {
                        //为了防止从这里又进去Targets，导致Targets多次,更新之前先清空链表
                        if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                        {
                            rs232.Targets.Clear();
                        }
                    }
                }
                else if (oMHRCU != null)
                {
                    foreach (Rs232ToBus mhrcu in oMHRCU.myRS2BUS)
                    {
                        //为了防止从这里又进去Targets，导致Targets多次,更新之前先清空链表
                        if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                        {
                            // MHRCU lists are replaced by a new empty list rather than cleared,
                            // and entries are matched on ID instead of LoopID.
                            mhrcu.busTargets = new List<UVCMD.ControlTargets>();
                        }
                    }
                }
                else if (oSH5106BG != null)
                {
                    foreach (RS232ToBus rs232 in oSH5106BG.myRS232ToBus)
                    {
                        //为了防止从这里又进去Targets，导致Targets多次,更新之前先清空链表
                        if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                        {
                            rs232.Targets.Clear();
                        }
                    }
                }
            }
            else if (Type == 2)
            {
                // Type 2 handles RS232 and MHRCU devices only.
                TagSN = 0xDA55;//55893//RS485-BUS Targets;
                if (oRS232 != null)
                {
                    foreach (RS232ToBus rs232 in oRS232.myRS485ToBus)
                    {
                        //为了防止从这里又进去Targets，导致Targets多次,更新之前先清空链表
                        if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                        {
                            rs232.Targets.Clear();
                        }
                    }
                }
                else if (oMHRCU != null)
                {
                    foreach (Rs232ToBus mhrcu in oMHRCU.my4852BUS)
                    {
                        //为了防止从这里又进去Targets，导致Targets多次,更新之前先清空链表
                        if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                        {
                            mhrcu.busTargets = new List<UVCMD.ControlTargets>();
                        }
                    }
                }
            }
            by[2] = Convert.ToByte(TagSN / 256);
            by[3] = Convert.ToByte(TagSN % 256);
            by[4] = Convert.ToByte(MyintDeviceType / 256);
            by[5] = Convert.ToByte(MyintDeviceType % 256);
            by[6] = Convert.ToByte(DIndex / 256);
            by[7] = Convert.ToByte(DIndex % 256);
            by[8] = Convert.ToByte(txtFrm.Text);
            by[9] = Convert.ToByte(txtTo.Text);
            by[10] = 0x1C;
            // Command encoding, e.g. command 150 (index 149): LF and SH5106BG 4534 types send
            // 0x1D, 0x03 and 0x00 0x96 as a 16-bit 1-based number; Modbus-like types send 0-based
            // From/To, 0x1B 0x00 0x02 and the 16-bit 0-based index; others send 0x1C, 0x02 and the
            // 1-based command in one byte.
            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsLF.Contains(MyintDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(MyintDeviceType))
            {
                by[10] = 0x1D;
                by[11] = 0x03;
                by[12] = Convert.ToByte((cbCommand.SelectedIndex + 1) / 256);
                by[13] = Convert.ToByte((cbCommand.SelectedIndex + 1) % 256);
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))//0-599
            {
                by[8] = Convert.ToByte(by[8] - 1);
                by[9] = Convert.ToByte(by[9] - 1);
                by[10] = 0x1B;
                by[11] = 0x00;
                by[12] = 0x02;
                by[13] = Convert.ToByte(cbCommand.SelectedIndex / 256);
                by[14] = Convert.ToByte(cbCommand.SelectedIndex % 256);
            }
            else//0-199
            {
                by[11] = 0x02;
                by[12] = Convert.ToByte(cbCommand.SelectedIndex + 1);
            }
            CsConst.MyUPload2DownLists.Add(by);
            CsConst.MyUpload2Down = 4;
            FrmD = new FrmDownloadShow();
            // ShowDialog blocks until the download form closes; its modal message loop still runs
            // the worker's Invoke calls, so rows appear while it is open.
            FrmD.ShowDialog();
        }

        #region 用于读取当前Targets的发送的后台线程
        /// <summary>运算执行完（或被取消）即结束线程
        /// /// </summary>   
        private void calculationWorker_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns; setAllControlVisible(false) is applied
            // to the view again and the cursor is reset, with any exception swallowed.
            try
            {
                myTagetsView.setAllControlVisible(false);
                Cursor.Current = Cursors.Default;//刷新完 调用 改为默认状态    
            }
            catch { }            
        }
        /// <summary>线程进度改变事件   
        /// /// </summary>   
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch { }
        }
        /// <summary>  
        /// 线程方法体   
        /// </summary>   
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Takes packets from CsConst.TargetsBuf in target order from From to To, turning each
            // into a grid row and a stored target; it ends when the range is done, when a packet
            // does not match, or when the end flag is set with the queue empty.
            try
            {
                // From and To are taken from the boxes as bytes; non-numeric text or a value above
                // 255 throws and the outer catch ends the read without a message.
                Byte start = Convert.ToByte(Convert.ToInt32(txtFrm.Text));
                Byte end = Convert.ToByte(txtTo.Text);
                // Modbus-like reads are 0-based, so From 1 and To 5 become 0 and 4 here, and rows
                // are numbered i + 1 below.
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                {
                    start = Convert.ToByte(start - 1);
                    end = Convert.ToByte(end - 1);
                }
                bool isEnd = false;
                // isEnd stops the for loop after the inner while has left through an end
                // condition.
                for (Byte i = start; i <= end && !isEnd; i++)
                {
                    // Waits for the packet of target i; the loop polls the queue without sleeping
                    // and is left only through the end check, a mismatch or a handled packet.
                    while (true)
                    {
                        // The end flag alone does not stop the read: packets still queued are
                        // handled first.
                        if (CsConst.isStopDealReadTargets && CsConst.TargetsBuf.Count == 0)
                        {
                            isEnd = true;
                            break;
                        }
                        bool isNext = false;
                        #region  开始取出当前数据，并显示
                        if (CsConst.TargetsBuf.Count > 0)
                        {
                            // A dequeued null is skipped and the wait goes on for the same target
                            // number.
                            Byte[] bytController = CsConst.TargetsBuf.Dequeue();
                            if (bytController != null)
                            {
                                #region  分析当前的数据，并且保存到当前的数据中去
                                bool isTrue = false;
                                // Modbus packets start with the 16-bit 0-based command, e.g. 0x01
                                // 0x2B for index 299, which must match the selected one; other
                                // packets start with the target number, which must equal i.
                                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                                {
                                    if (bytController[0] == Convert.ToByte(cbCommand.SelectedIndex / 256) && bytController[1] == Convert.ToByte(cbCommand.SelectedIndex % 256))
                                    {
                                        isTrue = true;
                                    }
                                }
                                else
                                {
                                    if (bytController[0] == i)
                                    {
                                        isTrue = true;
                                    }
                                }
                                // A matched packet gives one row; a mismatch ends the whole read,
                                // including targets not yet received.
                                if (isTrue)
                                {
                                    string str1 = "";
                                    string str0 = i.ToString();
                                    // Non-Modbus layout: [0] target, [1] control type, [2] subnet,
                                    // [3] device, [4-7] Param1-4; the type is turned into display
                                    // text by RENVETOSysPF.InquireKeyFunTypeStringFromDB.
                                    str1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(bytController[1]));
                                    string str2 = bytController[2].ToString();
                                    string str3 = bytController[3].ToString();
                                    string str4 = "0";
                                    string str5 = "0";
                                    string str6 = "0";
                                    string str7 = "0";

                                    str4 = bytController[4].ToString();
                                    str5 = bytController[5].ToString();
                                    str6 = bytController[6].ToString();
                                    str7 = bytController[7].ToString();

                                    // Modbus packets have one more leading byte: [2] type, passed
                                    // through GetIDAccordinglyRightControlType before the text
                                    // lookup, [3] subnet, [4] device, [5-8] parameters.
                                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                                    {
                                        //0-599
                                        str0 = (i + 1).ToString();
                                        str1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(RENVETOSysPF.GetIDAccordinglyRightControlType(bytController[2])));
                                        str2 = bytController[3].ToString();
                                        str3 = bytController[4].ToString();
                                        str4 = bytController[5].ToString();
                                        str5 = bytController[6].ToString();
                                        str6 = bytController[7].ToString();
                                        str7 = bytController[8].ToString();
                                    }
                                    // The stored target keeps the raw bytes; for Modbus, CT.Type
                                    // is the unconverted byte [2], unlike the type text shown in
                                    // the row.
                                    UVCMD.ControlTargets CT = new UVCMD.ControlTargets();
                                    CT.ID = i;
                                    CT.Type = bytController[1];
                                    CT.SubnetID = bytController[2];
                                    CT.DeviceID = bytController[3];
                                    CT.Param1 =bytController[4];
                                    CT.Param2 = bytController[5];
                                    CT.Param3 = bytController[6];
                                    CT.Param4 = bytController[7];
                                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType)) 
                                    {
                                        CT.ID =Convert.ToByte(i+1);
                                        CT.Type = bytController[2];
                                        CT.SubnetID = bytController[3];
                                        CT.DeviceID = bytController[4];
                                        CT.Param1 = bytController[5];
                                        CT.Param2 = bytController[6];
                                        CT.Param3 = bytController[7];
                                        CT.Param4=bytController[8];                                     
                                    }
                                    // The target is appended to each loop entry whose LoopID, or
                                    // ID for MHRCU, equals the selected command; those lists were
                                    // emptied before the read started.
                                    if (oRS232 != null)
                                    {
                                        if (Type == 1)
                                        {
                                            foreach (RS232ToBus rs232 in oRS232.myRS232ToBus)
                                            {
                                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                                {
                                                    rs232.Targets.Add(ToBusTarget(CT));
                                                }
                                            }
                                        }
                                        else if (Type == 2)
                                        {
                                            foreach (RS232ToBus rs232 in oRS232.myRS485ToBus)
                                            {
                                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                                {
                                                    rs232.Targets.Add(ToBusTarget(CT));
                                                }
                                            }
                                        }
                                    }
                                    else if (oMHRCU != null)
                                    {
                                        if (Type == 1)
                                        {
                                            foreach (Rs232ToBus mhrcu in oMHRCU.myRS2BUS)
                                            {
                                                if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                                                {
                                                    mhrcu.busTargets.Add(CT);
                                                }
                                            }
                                        }
                                        else if (Type == 2)
                                        {
                                            foreach (Rs232ToBus mhrcu in oMHRCU.my4852BUS)
                                            {
                                                if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                                                {
                                                    mhrcu.busTargets.Add(CT);
                                                }
                                            }
                                        }
                                    }
                                    else if (oSH5106BG != null)
                                    {
                                        if (Type == 1)
                                        {
                                            foreach (RS232ToBus rs232 in oSH5106BG.myRS232ToBus)
                                            {
                                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                                {
                                                    rs232.Targets.Add(ToBusTarget(CT));
                                                }
                                            }
                                        }
                                    }
                                    // The type text and the parameter strings go by ref, so
                                    // SetParams can replace them with display text for this device
                                    // type before the row is built.
                                    RENVETOSysPF.SetParams(ref str1, ref str4, ref str5, ref str6, ref str7, MyintDeviceType);
                                    // Row columns are target number, subnet, device, type text and
                                    // Param1-4; btnSave_Click reads them back at the same
                                    // positions.
                                    object[] objectarray ={str0, str2, str3, str1,str4,str5,str6,str7};
                                    // Rows are added on the UI thread; from the worker, Invoke
                                    // runs ThreadFunction there and waits for it.
                                    if (myTagetsView.dgvTarget.InvokeRequired)
                                    {
                                        FlushClient fc = new FlushClient(ThreadFunction);
                                        myTagetsView.dgvTarget.Invoke(fc, new object[] { objectarray });
                                    }
                                    else
                                    {
                                        myTagetsView.dgvTarget.Rows.Add(objectarray);
                                    }
                                    // isNext leaves the while loop so the for loop moves on to the
                                    // next target number.
                                    isNext = true;
                                }
                                else
                                {
                                    // The break leaves the while loop directly, and isEnd then
                                    // stops the for loop.
                                    isEnd = true;
                                    break;
                                }
                                #endregion
                            }
                            // When no packet was handled for i, the while repeats and polls again.
                            if (isNext) break;
                        }
                        #endregion
                    }
                }
            }
            catch { }
        }
        #endregion

        #region  用于添加Targets
        /// <summary>
        /// Signature matching ThreadFunction so a row can be passed through Control.Invoke.
        /// </summary>
        private delegate void FlushClient(Object[] tmp1);
        /// <summary>
        /// Adds one row to the view grid; through Invoke it runs on the UI thread.
        /// </summary>
        private void ThreadFunction(Object[] obj)
        {
            myTagetsView.dgvTarget.Rows.Add(obj);
        }
        #endregion
        #endregion

        #region       /*Sure键*/
        /// <summary>
        /// The Read button and the command combo both land here; a read starts only after Shown has
        /// set isReadTargets.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (isReadTargets) BackGroundReadTargets();//读取Targets
        }
        #endregion

        #region  保存Targets

        /// <summary>
        /// Rebuilds the selected command's targets from the grid: the stored list is emptied, each
        /// row is encoded and stored, one packet per row is queued in CsConst.TargetsBuf, and
        /// BackGroundSaveTargets sends the header with the packet count.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid returns before anything is cleared, so the stored targets stay as they
            // are.
            if (myTagetsView.dgvTarget.RowCount == 0) return;
            try
            {
                //保存之前先清空当前命令的Targets
                if (oRS232 != null)
                {
                    // Stored lists are emptied first because the loop below appends every grid
                    // row, which would otherwise come after the earlier targets.
                    if (Type == 1)
                    {
                        foreach (RS232ToBus rs232 in oRS232.myRS232ToBus)
                        {
                            if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                            {
                                rs232.Targets.Clear();
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        foreach (RS232ToBus rs232 in oRS232.myRS485ToBus)
                        {
                            if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                            {
                                rs232.Targets.Clear();
                            }
                        }
                    }
                }
                else if (oMHRCU != null)
                {
                    if (Type == 1)
                    {
                        foreach (Rs232ToBus mhrcu in oMHRCU.myRS2BUS)
                        {
                            if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                            {
                                mhrcu.busTargets = new List<UVCMD.ControlTargets>();
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        foreach (Rs232ToBus mhrcu in oMHRCU.my4852BUS)
                        {
                            if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                            {
                                mhrcu.busTargets = new List<UVCMD.ControlTargets>();
                            }
                        }
                    }
                }
                else if (oSH5106BG != null)
                {
                    // SH5106BG devices keep targets only in their RS232 list, so only Type 1 is
                    // handled.
                    if (Type == 1)
                    {
                        foreach (RS232ToBus rs232 in oSH5106BG.myRS232ToBus)
                        {
                            if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                            {
                                rs232.Targets.Clear();
                            }
                        }
                    }
                }
                // The flag is cleared and the queue replaced before any packet is queued, so the
                // count sent in BackGroundSaveTargets covers only this save's rows.
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();
                Cursor.Current = Cursors.WaitCursor;
                // Save stays disabled until the method ends, whether the rows encode or an
                // exception is caught.
                btnSave.Enabled = false;
                myTagetsView.setAllControlVisible(false);
                // Each row becomes a 9-byte record: [0] 1-based command (left 0 for LF and Modbus
                // types), [1] target number, [2] control type id, [3] subnet, [4] device, [5..8]
                // Param1-4. Any conversion that throws ends the loop in the catch, which shows its
                // message. No save request is then sent, and the cleared list keeps only the rows
                // converted before it.
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    // arayTmp starts zeroed, so any parameter not matched below is stored and sent
                    // as 0.
                    byte[] arayTmp = new byte[9];
                    // Byte 0 is left 0 for LF and Modbus-like types because their packets carry
                    // the command in their own leading bytes.
                    if (!Rs232DeviceTypeList.RS232SpecialDeviceTypeAsLF.Contains(MyintDeviceType) && !Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                        arayTmp[0] = Convert.ToByte(cbCommand.SelectedIndex + 1);
                    // Target number, subnet and device come straight from columns 0-2; text that
                    // is not a number from 0 to 255 throws into the catch.
                    arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());
                    arayTmp[3] = Convert.ToByte(myTagetsView.dgvTarget[1, i].Value.ToString());
                    arayTmp[4] = Convert.ToByte(myTagetsView.dgvTarget[2, i].Value.ToString());
                    // The type column holds display text; getIDFromControlTypeString maps it back
                    // to the id that picks the branch below.
                    arayTmp[2] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, i].Value.ToString()));
                    string strParam1 = myTagetsView.dgvTarget[4, i].Value.ToString();
                    string strParam2 = myTagetsView.dgvTarget[5, i].Value.ToString();
                    string strParam3 = myTagetsView.dgvTarget[6, i].Value.ToString();
                    string strParam4 = myTagetsView.dgvTarget[7, i].Value.ToString();
                    // Display text may carry a note in brackets, e.g. "50(ON)"; only the part
                    // before '(' is parsed, here "50".
                    if (strParam1.Contains("(")) strParam1 = strParam1.Split('(')[0].ToString();
                    if (strParam2.Contains("(")) strParam2 = strParam2.Split('(')[0].ToString();
                    if (strParam3.Contains("(")) strParam3 = strParam3.Split('(')[0].ToString();
                    if (strParam4.Contains("(")) strParam4 = strParam4.Split('(')[0].ToString();

                    #region  根据控制类型解析参数
                    // Types 85 and 86: Param1 and Param2 are plain numbers; a value
                    // HDLPF.IsRightNumStringMode rejects leaves its byte at 0.
                    if (arayTmp[2] == 85 || arayTmp[2] == 86)
                    {
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                    }
                    else if (arayTmp[2] == 88)
                    {
                        // Type 88: Param1 is a number and Param2 must equal the INI text 00034
                        // (stored 0) or 00035 (stored 255); other text leaves 0.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) arayTmp[6] = 0;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) arayTmp[6] = 255;
                    }
                    else if (arayTmp[2] == 89)
                    {
                        // Type 89: Param1 and Param2 are numbers and Param3 is a time with ':'
                        // whose value from HDLPF.GetTimeFromString is split high byte then low,
                        // e.g. 300 gives 0x01 0x2C.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        if (strParam3.Contains(":"))
                        {
                            int intTime = Convert.ToInt32(HDLPF.GetTimeFromString(strParam3, ':'));
                            arayTmp[7] = Convert.ToByte(intTime / 256);
                            arayTmp[8] = Convert.ToByte(intTime % 256);
                        }
                    }
                    else if (arayTmp[2] == 100)
                    {
                        // Type 100 is stored and sent as 85 with Param1 fixed at 255; only Param2
                        // is parsed.
                        arayTmp[2] = 85;
                        arayTmp[5] = 255;
                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                    }
                    else if (arayTmp[2] == 101)
                    {
                        // Type 101 is stored as 89 with Param1 fixed at 255, keeping the Param2
                        // and time handling of 89.
                        arayTmp[2] = 89;
                        arayTmp[5] = 255;
                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        if (strParam3.Contains(":"))
                        {
                            int intTime = Convert.ToInt32(HDLPF.GetTimeFromString(strParam3, ':'));
                            arayTmp[7] = Convert.ToByte(intTime / 256);
                            arayTmp[8] = Convert.ToByte(intTime % 256);
                        }
                    }
                    else if (arayTmp[2] == 92)
                    {
                        // Type 92: INI texts 00036-00038 give Param2 values 0-2; otherwise Param2
                        // is read as a number after removing '%'.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00036", "")) arayTmp[6] = 0;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00037", "")) arayTmp[6] = 1;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00038", "")) arayTmp[6] = 2;
                        else
                        {
                            strParam2 = strParam2.Replace("%", "");
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                            // In the numeric case Param1 is rewritten as its value plus 16, e.g.
                            // "3" becomes 19; a Param1 above 239 overflows the byte and throws.
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(Convert.ToByte(strParam1) + 16);
                        }
                    }
                    else if (arayTmp[2] == 94)
                    {
                        // Type 94: Param1 text 99862 gives 1, 99863 gives 2 and anything else 0;
                        // Param2 is a number.
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99862", "")) arayTmp[5] = 1;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99863", "")) arayTmp[5] = 2;
                        else arayTmp[5] = 0;
                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                    }
                    else if (arayTmp[2] == 95)
                    {
                        // Type 95: the Param1 text is mapped to a panel control id in byte 5,
                        // which decides how Param2 and Param3 are read.
                        arayTmp[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(strParam1));
                        // Ids 1, 2, 3, 11, 12, 20 and 24 take an on/off pair: 00034 gives 0 and
                        // 00035 gives 1.
                        if (arayTmp[5] == 1 || arayTmp[5] == 11 || arayTmp[5] == 2 || arayTmp[5] == 12 || arayTmp[5] == 24 || arayTmp[5] == 3 || arayTmp[5] == 20)
                        {
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) arayTmp[6] = 0;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) arayTmp[6] = 1;
                        }
                        else if (arayTmp[5] == 13 || arayTmp[5] == 14)
                        {
                            // Ids 13 and 14 take Param2 as a plain number.
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (arayTmp[5] == 16 || arayTmp[5] == 15 || arayTmp[5] == 17 || arayTmp[5] == 18)
                        {
                            // Ids 15-18 accept a number carrying an INI marker text (00048 for id
                            // 16, 99867 for the others), removed before parsing, or fixed texts
                            // for 0 or 255; Param3 is then 00042 for 1 or 00041 for 0.
                            if (arayTmp[5] == 16)
                            {
                                if (strParam2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048", "")))
                                {
                                    strParam2 = strParam2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                                }
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) arayTmp[6] = 0;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) arayTmp[6] = 255;
                            }
                            else if (arayTmp[5] == 15)
                            {
                                if (strParam2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                {
                                    strParam2 = strParam2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                                }
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) arayTmp[6] = 0;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) arayTmp[6] = 255;
                            }
                            else if (arayTmp[5] == 17)
                            {
                                // Id 17 checks 00049 first; a number with the 99867 text is
                                // accepted only without '[', and INI texts 99868-99871 give
                                // 101-104.
                                if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) arayTmp[6] = 255;
                                else if (strParam2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")) && !strParam2.Contains("["))
                                {
                                    strParam2 = strParam2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                                }
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99868", "")) arayTmp[6] = 101;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99869", "")) arayTmp[6] = 102;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99870", "")) arayTmp[6] = 103;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99871", "")) arayTmp[6] = 104;
                            }
                            else if (arayTmp[5] == 18)
                            {
                                if (strParam2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                {
                                    strParam2 = strParam2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                                }
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) arayTmp[6] = 0;
                            }
                            if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00042", "")) arayTmp[7] = 1;
                            else if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) arayTmp[7] = 0;
                        }
                        else if (arayTmp[5] == 6)
                        {
                            // Id 6: INI texts 00050-00054 give 0-4.
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00050", "")) arayTmp[6] = 0;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00051", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00052", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00053", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00054", "")) arayTmp[6] = 4;
                        }
                        else if (arayTmp[5] == 5)
                        {
                            // Id 5: INI texts 00060-00063 give 0-3.
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00060", "")) arayTmp[6] = 0;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00061", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00062", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00063", "")) arayTmp[6] = 3;
                        }
                        else if (arayTmp[5] == 9 || arayTmp[5] == 10 || arayTmp[5] == 22 || arayTmp[5] == 23)
                        {
                            // Ids 9, 10, 22 and 23 take Param2 as a plain number.
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (arayTmp[5] == 4 || arayTmp[5] == 7 || arayTmp[5] == 8 || arayTmp[5] == 19)
                        {
                            // Ids 4, 7, 8 and 19 drop the unit letters, so "25C" or "77F" is read
                            // as 25 or 77.
                            if (strParam2.Contains("C")) strParam2 = strParam2.Replace("C", "");
                            if (strParam2.Contains("F")) strParam2 = strParam2.Replace("F", "");
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (arayTmp[5] == 21)
                        {
                            // Id 21: INI texts 00070-00074 give 1-5.
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00070", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00071", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00072", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00073", "")) arayTmp[6] = 4;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00074", "")) arayTmp[6] = 5;
                        }
                        else if (arayTmp[5] == 25 || arayTmp[5] == 26 || arayTmp[5] == 27 || arayTmp[5] == 28)
                        {
                            // Ids 25-28 drop C and F the same way before the number check.
                            strParam2 = strParam2.Replace("C", "");
                            strParam2 = strParam2.Replace("F", "");
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (arayTmp[5] == 29)
                        {
                            // Id 29 removes the 00048 text and reads the rest as a number.
                            strParam2 = strParam2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (arayTmp[5] == 30)
                        {
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        // Ids 20-28 except 24 read Param3: the 00049 text gives 255, otherwise a
                        // number.
                        if (20 <= arayTmp[5] && arayTmp[5] <= 28 && arayTmp[5] != 24)
                        {
                            if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                            {
                                arayTmp[7] = 255;
                            }
                            else
                            {
                                if (HDLPF.IsRightNumStringMode(strParam3, 0, 255)) arayTmp[7] = Convert.ToByte(strParam3);
                            }
                        }
                        // Ids 3-10, 12 and 19 convert Param3 directly without a range check, so
                        // text that is not a number from 0 to 255 throws into the catch.
                        if ((arayTmp[5] >= 3 && arayTmp[5] <= 10) || arayTmp[5] == 19 || arayTmp[5] == 12)
                            arayTmp[7] = Convert.ToByte(strParam3);
                    }
                    else if (arayTmp[2] == 102)
                    {
                        // Type 102: Param1 is a number and INI texts 00080-00089 give Param2
                        // values 1-10.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00080", "")) arayTmp[6] = 1;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00081", "")) arayTmp[6] = 2;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00082", "")) arayTmp[6] = 3;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00083", "")) arayTmp[6] = 4;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00084", "")) arayTmp[6] = 5;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00085", "")) arayTmp[6] = 6;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00086", "")) arayTmp[6] = 7;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00087", "")) arayTmp[6] = 8;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00088", "")) arayTmp[6] = 9;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00089", "")) arayTmp[6] = 10;
                    }
                    else if (arayTmp[2] == 103)
                    {
                        // Type 103: Param1 text 00091-00098 picks sub-mode 1-8 in byte 5, and each
                        // sub-mode has its own Param2 texts; an unmatched Param1 leaves bytes 5-8
                        // at 0.
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00091", ""))
                        {
                            arayTmp[5] = 1;
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00101", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00102", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00103", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00104", "")) arayTmp[6] = 4;
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00092", ""))
                        {
                            arayTmp[5] = 2;
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00111", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00112", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00113", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00114", "")) arayTmp[6] = 4;
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00093", ""))
                        {
                            arayTmp[5] = 3;
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00121", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00122", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00123", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00124", "")) arayTmp[6] = 4;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00125", "")) arayTmp[6] = 5;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00126", "")) arayTmp[6] = 6;
                            // Only choices 3 and 6 of sub-mode 3 carry a number in Param3.
                            if (arayTmp[6] == 3 || arayTmp[6] == 6)
                            {
                                if (HDLPF.IsRightNumStringMode(strParam3, 0, 255)) arayTmp[7] = Convert.ToByte(strParam3);
                            }
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00094", ""))
                        {
                            arayTmp[5] = 4;
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00131", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00132", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00133", "")) arayTmp[6] = 3;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00134", "")) arayTmp[6] = 4;
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00095", ""))
                        {
                            arayTmp[5] = 5;
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00141", "")) arayTmp[6] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00142", "")) arayTmp[6] = 2;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00143", "")) arayTmp[6] = 3;
                            // In sub-mode 5, choice 1 reads Param3 as 00044 (1), 00045 (2) or text
                            // containing 99872 (3); choices 2 and 3 accept only the first two.
                            if (arayTmp[6] == 1)
                            {
                                if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) arayTmp[7] = 1;
                                else if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) arayTmp[7] = 2;
                                else if (strParam3.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872", "")))
                                {
                                    arayTmp[7] = 3;
                                    if (strParam3.Contains(":"))
                                    {
                                        strParam3 = strParam3.Split(':')[1].ToString();
                                        // The number n after ':' is stored as 79 - n, e.g. 10
                                        // gives 69; n above 79 gives a negative value and
                                        // Convert.ToByte throws.
                                        if (HDLPF.IsRightNumStringMode(strParam3, 0, 255)) arayTmp[8] = Convert.ToByte(79 - Convert.ToInt32(strParam3));
                                    }
                                }
                            }
                            else if (arayTmp[6] == 2 || arayTmp[6] == 3)
                            {
                                if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) arayTmp[7] = 1;
                                else if (strParam3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) arayTmp[7] = 2;
                            }
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00096", ""))
                        {
                            // Sub-mode 6: Param2 is a byte and Param3 a 16-bit number stored high
                            // byte first, e.g. 1000 gives 0x03 0xE8.
                            arayTmp[5] = 6;
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                            if (HDLPF.IsRightNumStringMode(strParam3, 0, 65535))
                            {
                                int intValue = Convert.ToInt32(strParam3);
                                arayTmp[7] = Convert.ToByte(intValue / 256);
                                arayTmp[8] = Convert.ToByte(intValue % 256);
                            }
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "") || strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", ""))
                        {
                            // Sub-modes 7 and 8 share the same Param2 and Param3 handling.
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "")) arayTmp[5] = 7;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", "")) arayTmp[5] = 8;
                            // The 00047 text alone gives 64. "SD:n" stores n + 64 and "FTP:n"
                            // stores n + 128 (SD:3 gives 67, FTP:3 gives 131). SD takes 0 to 63;
                            // the FTP check allows up to 65535, but a sum above 255 throws.
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00047", "")) arayTmp[6] = 64;
                            else if (strParam2.Contains("SD"))
                            {
                                if (strParam2.Contains(":"))
                                {
                                    if (HDLPF.IsRightNumStringMode(strParam2.Split(':')[1].ToString(), 0, 63))
                                        arayTmp[6] = Convert.ToByte(Convert.ToInt32(strParam2.Split(':')[1].ToString()) + 64);
                                }
                            }
                            else if (strParam2.Contains("FTP"))
                            {
                                if (strParam2.Contains(":"))
                                {
                                    if (HDLPF.IsRightNumStringMode(strParam2.Split(':')[1].ToString(), 0, 65535))
                                        arayTmp[6] = Convert.ToByte(Convert.ToInt32(strParam2.Split(':')[1].ToString()) + 128);
                                }
                            }
                            // Param3 is a 16-bit value split high then low, as in sub-mode 6.
                            if (HDLPF.IsRightNumStringMode(strParam3, 0, 65535))
                            {
                                int intValue = Convert.ToInt32(strParam3);
                                arayTmp[7] = Convert.ToByte(intValue / 256);
                                arayTmp[8] = Convert.ToByte(intValue % 256);
                            }
                        }
                    }
                    else if (arayTmp[2] == 87)
                    {
                        // Type 87 reads like 88: Param1 a number, Param2 00034 for 0 or 00035 for
                        // 255.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) arayTmp[6] = 0;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) arayTmp[6] = 255;
                    }
                    else if (arayTmp[2] == 104)
                    {
                        // Type 104: Param1 "a/b" fills bytes 5-6 and Param2 "c/d" bytes 7-8, e.g.
                        // "1/2" and "3/4" give 1, 2, 3, 4; text without '/' throws on index 1.
                        arayTmp[5] = Convert.ToByte(strParam1.Split('/')[0].ToString());
                        arayTmp[6] = Convert.ToByte(strParam1.Split('/')[1].ToString());
                        arayTmp[7] = Convert.ToByte(strParam2.Split('/')[0].ToString());
                        arayTmp[8] = Convert.ToByte(strParam2.Split('/')[1].ToString());
                    }
                    else if (arayTmp[2] == 105)
                    {
                        // Type 105: Param1 is a number; Param2 text 99821 gives 0, 99822 gives 1
                        // and 00041 gives 255.
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255)) arayTmp[5] = Convert.ToByte(strParam1);
                        if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99821", "")) arayTmp[6] = 0;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "99822", "")) arayTmp[6] = 1;
                        else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) arayTmp[6] = 255;
                    }
                    else if (arayTmp[2] == 108)
                    {
                        // Type 108: Param1 text 00221-00223 picks sub-mode 1-3; sub-mode 1 stores
                        // Param2 as a 16-bit value in bytes 7-8.
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00221", ""))
                        {
                            arayTmp[5] = 1;
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 65535))
                            {
                                int intValue = Convert.ToInt32(strParam2);
                                arayTmp[7] = Convert.ToByte(intValue / 256);
                                arayTmp[8] = Convert.ToByte(intValue % 256);
                            }
                            if (strParam3.Contains("/"))
                            {
                                string strChannel = strParam3.Split('/')[0].ToString();
                                string strState = strParam3.Split('/')[1].ToString();
                                if (HDLPF.IsRightNumStringMode(strChannel, 0, 255))
                                {
                                    // From Param3 "channel/state" the channel goes through
                                    // GlobalClass.IntToBit with width 6, the state text 00034 or
                                    // 00035 prefixes "00" or "01", and GlobalClass.BitToInt turns
                                    // the bits into byte 6; another state text adds no prefix.
                                    string strBits = GlobalClass.IntToBit(Convert.ToInt32(strChannel), 6);
                                    if (strState == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) strBits = "00" + strBits;
                                    else if (strState == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) strBits = "01" + strBits;
                                    arayTmp[6] = Convert.ToByte(GlobalClass.BitToInt(strBits));
                                }
                            }
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00222", ""))
                        {
                            // Sub-mode 2 reads Param2 only; sub-mode 3 reads Param2 and Param3 as
                            // bytes.
                            arayTmp[5] = 2;
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                        }
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00223", ""))
                        {
                            arayTmp[5] = 3;
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 255)) arayTmp[6] = Convert.ToByte(strParam2);
                            if (HDLPF.IsRightNumStringMode(strParam3, 0, 255)) arayTmp[7] = Convert.ToByte(strParam3);
                        }
                    }
                    #endregion

                    // The encoded record is mirrored into a target object for the device model,
                    // field by field from bytes 1-8.
                    UVCMD.ControlTargets CT = new UVCMD.ControlTargets();
                    CT.ID = arayTmp[1];
                    CT.Type = arayTmp[2];
                    CT.SubnetID = arayTmp[3];
                    CT.DeviceID = arayTmp[4];
                    CT.Param1 = arayTmp[5];
                    CT.Param2 = arayTmp[6];
                    CT.Param3 = arayTmp[7];
                    CT.Param4 = arayTmp[8];
                    if (oRS232 != null)
                    {
                        // Modbus-like RS232 devices store the type after
                        // RENVETOSysPF.GetValueAfterChangeType, the same conversion the Modbus
                        // packet gets below.
                        if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                        {
                            CT.Type = RENVETOSysPF.GetValueAfterChangeType(CT.Type);
                        }
                        // Rows go to each loop entry matching the selected command; ToBusTarget
                        // copies them into the RS232ToBus target type.
                        if (Type == 1)
                        {
                            foreach (RS232ToBus rs232 in oRS232.myRS232ToBus)
                            {
                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                {
                                    rs232.Targets.Add(ToBusTarget(CT));
                                }
                            }
                        }
                        else if (Type == 2)
                        {
                            foreach (RS232ToBus rs232 in oRS232.myRS485ToBus)
                            {
                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                {
                                    rs232.Targets.Add(ToBusTarget(CT));
                                }
                            }
                        }
                    }
                    else if (oMHRCU != null)
                    {
                        if (Type == 1)
                        {
                            foreach (Rs232ToBus mhrcu in oMHRCU.myRS2BUS)
                            {
                                if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                                {
                                    mhrcu.busTargets.Add(CT);
                                }
                            }
                        }
                        else if (Type == 2)
                        {
                            foreach (Rs232ToBus mhrcu in oMHRCU.my4852BUS)
                            {
                                if (mhrcu.ID == Convert.ToByte(cbCommand.Text))
                                {
                                    mhrcu.busTargets.Add(CT);
                                }
                            }
                        }
                    }
                    else if (oSH5106BG != null)
                    {
                        if (Type == 1)
                        {
                            foreach (RS232ToBus rs232 in oSH5106BG.myRS232ToBus)
                            {
                                if (rs232.LoopID == Convert.ToByte(cbCommand.Text))
                                {
                                    rs232.Targets.Add(ToBusTarget(CT));
                                }
                            }
                        }
                    }

                    // LF and SH5106BG 4534 packets are 10 bytes: the 1-based command high then
                    // low, then bytes 1-8 of the record (target, type, subnet, device, Param1-4);
                    // e.g. command 150 starts 0x00 0x96.
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsLF.Contains(MyintDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(MyintDeviceType))
                    {
                        byte[] arayLF = new byte[10];
                        int intCommand = Convert.ToInt32(cbCommand.SelectedIndex + 1);
                        arayLF[0] = Convert.ToByte(intCommand / 256);
                        arayLF[1] = Convert.ToByte(intCommand % 256);
                        Array.Copy(arayTmp, 1, arayLF, 2, 8);
                        CsConst.TargetsBuf.Enqueue(arayLF);
                    }
                    else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                    {
                        // Modbus-like packets are 9 bytes: the 0-based command index high then
                        // low, then bytes 2-8 of the record; the target number is not sent.
                        byte[] arayModbus = new byte[9];
                        int intCommand = Convert.ToInt32(cbCommand.SelectedIndex);
                        arayModbus[0] = Convert.ToByte(intCommand / 256);
                        arayModbus[1] = Convert.ToByte(intCommand % 256);
                        // arayTmp[2] is converted here too, because CT.Type above was converted on
                        // its own copy of the value.
                        arayTmp[2] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[2]);
                        Array.Copy(arayTmp, 2, arayModbus, 2, 7);
                        CsConst.TargetsBuf.Enqueue(arayModbus);
                    }
                    else
                    {
                        // Other types send the 9-byte record as built, with the 1-based command in
                        // byte 0.
                        CsConst.TargetsBuf.Enqueue(arayTmp);
                    }
                }
                // Reached only when every row was encoded; an exception above skips it and the
                // catch shows the message.
                BackGroundSaveTargets();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the save request: bytes 0-7 follow the read header layout, byte 8 is 1 and byte 9
        /// the number of queued packets, so more than 255 rows make Convert.ToByte throw.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] by = new byte[30];
            by[0] = SubnetID;
            by[1] = DeviceID;
            //由于这里获取的方式是通过仿照上传程序的方式来读取Targetss所以这里需要用到上传的标识
            int TagSN = 0xE416;//58390//Setting RS232-BUS Targets;
            // Tags are 0xE416 for RS232, 0x3132 for Modbus-like RS232 types and 0xDA57 for RS485.
            if (Type == 1)
            {
                TagSN =0xE416;//Setting RS232-BUS Targets;
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(MyintDeviceType))
                    TagSN = 0x3132;
            }
            else if (Type == 2)
            {
                TagSN = 0xDA57;//Setting RS485-BUS Targets;
            }
            by[2] = Convert.ToByte(TagSN / 256);
            by[3] = Convert.ToByte(TagSN % 256);
            by[4] = Convert.ToByte(MyintDeviceType / 256);
            by[5] = Convert.ToByte(MyintDeviceType % 256);
            by[6] = Convert.ToByte(DIndex / 256);
            by[7] = Convert.ToByte(DIndex % 256);
            by[8] = 0x01;
            by[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
            CsConst.MyUPload2DownLists.Add(by);
            // Mode 5 is used for saving where reading uses 4; CsConst.TargetsBuf still holds the
            // packets queued by btnSave_Click.
            CsConst.MyUpload2Down = 5;
            FrmDownloadShow FrmD = new FrmDownloadShow();
            // Blocks until the download form closes.
            FrmD.ShowDialog();
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// 这里来改变当前的
        /// </summary>
        private void cbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made from code while filling are ignored; a command chosen by the user
            // starts a read of that command's targets.
            if (isRead) return;
            btnSure_Click(null, null);
        }
        /// <summary>
        /// Enables reads once the form is visible; from then on a command change reads at once.
        /// </summary>
        private void FrmRS232BUSTargets_Shown(object sender, EventArgs e)
        {
            isReadTargets = true;
        }

        #region  我创建的
        /// <summary>
        /// Brings up the FrmEasyDesign tool: the host form of an open instance is activated and
        /// moved, otherwise a new one is created inside a FrmBorder.
        /// </summary>
        private void btnTargetCreat_Click(object sender, EventArgs e)
        {
            bool isActive = false;
            foreach (Form f in Application.OpenForms)
            {
                // Forms are matched by Name, and the first match ends the search.
                if (f.Name == "FrmEasyDesign")
                {
                    // The design form sits in a Panel inside another form, so that outer form is
                    // the one brought forward.
                    Form frm = (f.Parent as Panel).Parent as Form;
                    // TopMost is set and cleared around Activate to bring the window to the front
                    // without keeping it above other windows.
                    frm.TopMost = true;
                    frm.WindowState = FormWindowState.Normal;
                    frm.Activate();
                    frm.TopMost = false; isActive = true;
                    frm.Show();
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                    // The window is placed against the right edge of the primary screen, keeping
                    // its vertical position.
                    frm.Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - frm.Width, frm.Location.Y);
                    break;
                }
            }
            if (!isActive)
            {
                // With no open instance, a new one is wrapped in a FrmBorder, which is the form
                // that gets shown.
                FrmEasyDesign frmDesign = new FrmEasyDesign();

                FrmBorder myFrmBorder = new FrmBorder(frmDesign);
                myFrmBorder.SetPicMain(frmDesign.Text);
                myFrmBorder.Show();
                // Placement uses the design form's width and position, not those of the border
                // form.
                myFrmBorder.Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - frmDesign.Width, frmDesign.Location.Y);
            }
        }
        #endregion

        /// <summary>
        /// DeviceCommon 串口设备(RS232ToBus.Targets)里的目标：同一目标的各字节
        /// </summary>
        private static ControlTargets ToBusTarget(UVCMD.ControlTargets CT)
        {
            // Builds a new object field by field, so the stored target does not share an instance
            // with the UVCMD.ControlTargets it came from.
            return new ControlTargets { ID = CT.ID, Type = CT.Type, SubnetID = CT.SubnetID, DeviceID = CT.DeviceID,
                Param1 = CT.Param1, Param2 = CT.Param2, Param3 = CT.Param3, Param4 = CT.Param4 };
        }
    }
}
