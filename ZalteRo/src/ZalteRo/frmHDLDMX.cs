/*
 * A Windows Forms editor for one DMX device object (HDLDMX), with a basic tab and a channel tab.
 * The basic tab reads network settings by sending command 0xF037 and reading fixed offsets of the
 * shared receive buffer. It writes them back as a 19-byte payload under 0xF039. The channel tab
 * shows oDMX.myDMXinfo in a TargetsView grid and copies edited rows back into those entries.
 * Transfers go to FrmDownloadShow through CsConst lists, and MyActivePage (1 or 2) must be set
 * before tsbDown_Click builds a request, because it picks the page byte. Several handlers swallow
 * every exception in empty catch blocks.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Net.Sockets;
namespace ZalteRo
{
    public class frmHDLDMX : Form
    {
        /// <summary>
        /// Parsed from the device name in the constructor, and used as the target address for both
        /// network commands on the basic tab.
        /// </summary>
        private byte SubNetID, DeviceID;
        public string myDevName;
        /// <summary>
        /// The device model passed to the constructor. The channel grid is filled from it, and the
        /// forward flag is written to it.
        /// </summary>
        private HDLDMX oDMX = null;
        /// <summary>
        /// Device type code. It is sent as two bytes in the transfer request and passed to
        /// TargetsView and RENVETOSysPF to format parameters.
        /// </summary>
        public int mywdDevicerType = -1;
        /// <summary>
        /// Sent as bytes 5 and 6 of the transfer request, high byte first.
        /// </summary>
        public int mintIDIndex = -1;
        private System.Windows.Forms.TabControl tabHDLDMX;
        private System.Windows.Forms.TabPage tabBasicInfo;
        private System.Windows.Forms.TabPage tabChannel;
        private System.Windows.Forms.Panel p2;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRefreshPage1;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.Button btnSavePage1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtDMXPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDMXChannel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txt6;
        private System.Windows.Forms.TextBox txt5;
        private System.Windows.Forms.TextBox txt4;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.Label lbMAC;
        private IPAddressNew txtMask;
        private System.Windows.Forms.Label lbMask;
        private IPAddressNew txtRouter;
        private System.Windows.Forms.Label lbRouterIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label4;
        private IPAddressNew txtIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkbForwardToBus;
    	/// <summary>
    	/// Holds 1 for the basic tab and 2 for the channel tab, and is sent as the page byte of a
    	/// transfer request.
    	/// </summary>
    	int MyActivePage = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first, so every control exists before any handler can fire.
        /// Name parsing comes after the three public fields are stored, so a malformed name throws
        /// out of the constructor with those fields already set.
        /// </summary>
        public frmHDLDMX(HDLDMX temp, string strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDevicerType = wdDeviceType;
            // The name must start with "subnet-device" before any backslash; for example,
            // "1-20\Lamp" gives SubNetID 1 and DeviceID 20. A part above 255 or a non-number makes
            // Convert.ToByte throw.
            string strSNADID = strName.Split('\\')[0].ToString();
            oDMX = temp;
            SubNetID = Convert.ToByte(strSNADID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSNADID.Split('-')[1]);
        }
       /// <summary>
       /// An initial empty view. showChannels replaces it on each call, and SaveTargets reads
       /// whichever view was built last.
       /// </summary>
       TargetsView myTagetsView = new TargetsView();
        /// <summary>
        /// Records which tab is now active, then either starts a download for that page or redraws
        /// it from data already held.
        /// </summary>
        private void tabHDLDMX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabHDLDMX.SelectedTab == tabBasicInfo)
            {
                MyActivePage = 1;
            }
            else if (tabHDLDMX.SelectedTab == tabChannel)
            {
                MyActivePage = 2;
            }
        	
   		  // Page 1 reads flag 0 and page 2 reads flag 1. A download starts only while that page's
   		  // flag is false; a page already read (the device reopened) is drawn from it.
   		  if(!oDMX.MyRead2UpFlags[MyActivePage-1]) tsbDown_Click(0);
   		  else UpdateDisplayInformationAccordingly(null, null);
        }
        /// <summary>
        /// The signature matches FormClosingEventHandler, so tsbDown_Click can hook it to the
        /// progress dialog's FormClosing. Direct callers pass nulls, which are never read. Drawing
        /// errors are swallowed.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The basic page needs nothing here because btnRefreshPage1_Click fills its fields
                // directly.
                if (tabHDLDMX.SelectedTab == tabBasicInfo)
                {   
                } 
                else if (tabHDLDMX.SelectedTab == tabChannel)
                {
                    showChannels();
                }
                
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the grid from oDMX.myDMXinfo with one row per entry, in list order. The columns
        /// are id, subnet, device, type text, four parameters and trigger. SaveTargets reads the
        /// same column indices, so both methods must change together.
        /// </summary>
        private void showChannels()
        {
            try
            {
                if (oDMX == null) return;
                if (oDMX.myDMXinfo == null) return;
                // Setting Checked fires chkbForwardToBus_CheckedChanged, which writes the same
                // value back to oDMX.
                chkbForwardToBus.Checked = oDMX.isForwardToBus;
                // The view is rebuilt on every call, and p2 is cleared so only one view is ever
                // docked.
                myTagetsView = new TargetsView(mywdDevicerType, 512);
                myTagetsView.setInsertVisble(false);
                p2.Controls.Clear();
                myTagetsView.Dock = DockStyle.Fill;
                p2.Controls.Add(myTagetsView);
                myTagetsView.setParam34Visible(false);
                myTagetsView.dgvTarget.Rows.Clear();
                for (int i = 0; i < oDMX.myDMXinfo.Count; i++)
                {
                    // The numeric type becomes its display text through this lookup. SaveTargets
                    // turns it back with getIDFromControlTypeString.
                    string sKeyValue = ""; sKeyValue = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(oDMX.myDMXinfo[i].type));
                    string obj_para1 = "0", obj_para2 = "0", obj_para3 = "0", obj_para4 = "0";
                    obj_para1 = oDMX.myDMXinfo[i].param1.ToString(); obj_para2 = oDMX.myDMXinfo[i].param2.ToString(); obj_para3 = oDMX.myDMXinfo[i].param3.ToString(); obj_para4 = oDMX.myDMXinfo[i].param4.ToString();
                    // SetParams takes all five strings by ref and may rewrite them for display
                    // according to the type and device type. Cells can therefore hold text other
                    // than the raw numbers.
                    RENVETOSysPF.SetParams(ref sKeyValue, ref obj_para1, ref obj_para2, ref obj_para3, ref obj_para4, mywdDevicerType);
                    object[] rows = new object[] { oDMX.myDMXinfo[i].id.ToString(),
                        oDMX.myDMXinfo[i].subnet.ToString(), oDMX.myDMXinfo[i].device.ToString(),sKeyValue,
                        obj_para1,obj_para2,obj_para3,obj_para4,
                        oDMX.myDMXinfo[i].trigger.ToString() };
                    myTagetsView.dgvTarget.Rows.Add(rows);
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies edited grid rows back into the matching oDMX.myDMXinfo entries. Any exception,
        /// such as a non-numeric cell, ends the whole loop silently, so rows after the failing one
        /// are not copied.
        /// </summary>
        private void SaveTargets()
        {
            try
            {
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    // Grid row i and myDMXinfo[i] share an index, so the grid must keep the order
                    // showChannels filled it in. Only rows flagged as changed are read.
                    if (!myTagetsView.HDLDMXhadChangedChannel[i]) continue;
                    // Slots hold 1 type id, 2 subnet, 3 device, 4 to 7 parameters and 8 trigger,
                    // in the same order as the comparison below.
                    int[] tmpBuf = new int[9];
                    tmpBuf[0] = Convert.ToInt16(myTagetsView.dgvTarget[0, i].Value.ToString());
                    tmpBuf[1] = Convert.ToInt16(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, i].Value.ToString()));
                    tmpBuf[2] = Convert.ToInt16(myTagetsView.dgvTarget[1, i].Value.ToString());
                    tmpBuf[3] = Convert.ToInt16(myTagetsView.dgvTarget[2, i].Value.ToString());
                    string strParam1 = myTagetsView.dgvTarget[4, i].Value.ToString();
                    string strParam2 = myTagetsView.dgvTarget[5, i].Value.ToString();
                    string strParam3 = myTagetsView.dgvTarget[6, i].Value.ToString();
                    string strParam4 = myTagetsView.dgvTarget[7, i].Value.ToString();
                    // Parameter cells may show a suffix in brackets. Only the text before "(" is
                    // passed on, so "5(x)" becomes "5".
                    if (strParam1.Contains("(")) strParam1 = strParam1.Split('(')[0].ToString();
                    if (strParam2.Contains("(")) strParam2 = strParam2.Split('(')[0].ToString();
                    if (strParam3.Contains("(")) strParam3 = strParam3.Split('(')[0].ToString();
                    if (strParam4.Contains("(")) strParam4 = strParam4.Split('(')[0].ToString();
                    // Slot 0 holds the type id, and GetParamValue fills slots 1 to 4.
                    byte[] obj_Params = new byte[5]; obj_Params[0] = Convert.ToByte(tmpBuf[1]);
                    // Converts the four trimmed parameter strings into bytes, using the type id in
                    // slot 0 to interpret them.
                    RENVETOSysPF.GetParamValue(obj_Params[0], strParam1, strParam2, strParam3, strParam4, ref obj_Params[1], ref obj_Params[2], ref obj_Params[3], ref obj_Params[4]);
                    tmpBuf[4] = Convert.ToInt16(obj_Params[1]);
                    tmpBuf[5] = Convert.ToInt16(obj_Params[2]);
                    tmpBuf[6] = Convert.ToInt16(obj_Params[3]);
                    tmpBuf[7] = Convert.ToInt16(obj_Params[4]);
                    // The trigger cell must parse as a byte from 0 to 255. Otherwise
                    // Convert.ToByte throws, and the catch skips the remaining rows.
                    tmpBuf[8] = Convert.ToByte(myTagetsView.dgvTarget[8, i].Value.ToString());
                    HDLDMX.DMXinfo info = oDMX.myDMXinfo[i];
                    // A row whose values all match the stored entry is skipped, so info is left
                    // untouched.
                    if (tmpBuf[1] == info.type && tmpBuf[2] == info.subnet && tmpBuf[3] == info.device && tmpBuf[4] == info.param1 && tmpBuf[5] == info.param2 && tmpBuf[6] == info.param3 && tmpBuf[7] == info.param4 && tmpBuf[8] == info.trigger) continue;
                    // isSave is set only on entries whose values actually differ from the grid
                    // row.
                    info.type = Convert.ToByte(tmpBuf[1]); info.subnet = Convert.ToByte(tmpBuf[2]); info.device = Convert.ToByte(tmpBuf[3]); info.param1 = Convert.ToByte(tmpBuf[4]); info.param2 = Convert.ToByte(tmpBuf[5]); info.param3 = Convert.ToByte(tmpBuf[6]); info.param4 = Convert.ToByte(tmpBuf[7]); info.trigger = Convert.ToByte(tmpBuf[8]); info.isSave = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a single transfer request and shows FrmDownloadShow modally.
        /// CsConst.MyUPload2DownLists is replaced with a new list on each call, so any earlier
        /// request held there is dropped.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                // Outside edit mode 1 nothing is transferred, and tag 0 only redraws from the data
                // already held in oDMX.
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string strSNADID = oDMX.DeviceName.Split('\\')[0].ToString();
                    // byte.Parse throws on a name with no '-' part or a part above 255. The catch
                    // then ends the call with no transfer.
                    byte byteSubNetID = byte.Parse(strSNADID.Split('-')[0]), byteDeviceID = byte.Parse(strSNADID.Split('-')[1]);
                    System.Int32 pType = 1, pPublic = 1;
                    // The 11-byte request is subnet, device, type high/low, page, index high/low,
                    // pType high/low and pPublic high/low. For example, type 4660 gives 18 and 52
                    // (4660/256 and 4660%256).
                    byte[] UploadTemp = new byte[] { byteSubNetID, byteDeviceID, (byte)(mywdDevicerType / 256), 
                        (byte)(mywdDevicerType % 256), (byte)MyActivePage, 
                        (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), 
                            Convert.ToByte((pType) / 256), Convert.ToByte((pType ) % 256), 
                            Convert.ToByte((pPublic ) / 256), Convert.ToByte((pPublic ) % 256) };
                    CsConst.MyUPload2DownLists.Add(UploadTemp);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow fdsForm = new FrmDownloadShow();
                    // Only a download (tag 0) redraws the page, and only once the progress dialog
                    // closes. An upload (tag 1) leaves the display as it is.
                    if (bytTag == 0) fdsForm.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    // ShowDialog blocks until the dialog closes. For a download, the redraw hook
                    // has therefore already run when this returns.
                    fdsForm.ShowDialog();
                }
                else
                {   if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null); }
            }
            catch { }
        }
        /// <summary>
        /// On the basic tab it queries the device and fills the fields from the reply. On the
        /// channel tab it starts a download instead.
        /// </summary>
        private void btnRefreshPage1_Click(object sender, EventArgs e)
        {
            if (tabHDLDMX.SelectedTab == tabBasicInfo)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // 0xF037 is sent with no payload to the device's subnet and device id, through
                // oDMX.DevicestrIP.
                if (CsConst.mySends.AddBufToSndList(null, 0xF037, SubNetID, DeviceID, false, true, true, false, oDMX.DevicestrIP, 0))
                {
                    // The reply is read from the shared receive buffer only when the send reports
                    // success. The IP is at bytes 25 to 28, the router at 29 to 32, the MAC tail
                    // at 36 to 38, the port at 39 and 40, the channel at 41, the DMX port at 42
                    // and 43, and the mask at 44 to 47.
                    string strIP = CsConst.myReceiveTmp.myRevBuf[25].ToString()
                            + "." + CsConst.myReceiveTmp.myRevBuf[26].ToString()
                            + "." + CsConst.myReceiveTmp.myRevBuf[27].ToString()
                            + "." + CsConst.myReceiveTmp.myRevBuf[28].ToString();
                    string strRouterIP = CsConst.myReceiveTmp.myRevBuf[29].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[30].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[31].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[32].ToString();
                    // Each MAC byte is shown as two hex digits. The fixed leading bytes appear in
                    // txt1.
                    txt4.Text = CsConst.myReceiveTmp.myRevBuf[36].ToString("X2");
                    txt5.Text = CsConst.myReceiveTmp.myRevBuf[37].ToString("X2");
                    txt6.Text = CsConst.myReceiveTmp.myRevBuf[38].ToString("X2");
                    // The high byte comes first. For example, 23 and 112 give 23*256+112 = 6000.
                    txtPort.Text = (CsConst.myReceiveTmp.myRevBuf[39] * 256 + CsConst.myReceiveTmp.myRevBuf[40]).ToString();
                    // Channel
                    txtDMXChannel.Text = CsConst.myReceiveTmp.myRevBuf[41].ToString();
                    //DMX Port 
                    txtDMXPort.Text = (CsConst.myReceiveTmp.myRevBuf[42] * 256 + CsConst.myReceiveTmp.myRevBuf[43]).ToString();
                    string strMask = CsConst.myReceiveTmp.myRevBuf[44].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[45].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[46].ToString()
                                + "." + CsConst.myReceiveTmp.myRevBuf[47].ToString();
                    txtIP.UserControlText = strIP;
                    txtRouter.UserControlText = strRouterIP;
                    txtMask.UserControlText = strMask;
                }
                // Reached whether or not the send succeeded, so the wait cursor is cleared in both
                // cases.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else
                tsbDown_Click(0);
        }

        /// <summary>
        /// Writes the active tab's edits, then starts an upload with tag 1 whichever tab is active.
        /// Basic values go straight to the device under 0xF039, while channel edits go into oDMX
        /// first. A malformed basic field throws out of this handler before the upload starts.
        /// </summary>
        private void btnSavePage1_Click(object sender, EventArgs e)
        {
            if (tabHDLDMX.SelectedTab == tabBasicInfo)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string strIP = txtIP.UserControlText, strRouter = txtRouter.UserControlText, strMask = txtMask.UserControlText;
                // The payload is IP (0-3), router (4-7), MAC (8-13), port (14-15), DMX channel
                // (16) and DMX port (17-18).
                byte[] strSend = new byte[19];
                // Each address must split into four dot-separated parts from 0 to 255, or
                // Convert.ToByte throws.
                strSend[0] = Convert.ToByte(strIP.Split('.')[0].ToString());
                strSend[1] = Convert.ToByte(strIP.Split('.')[1].ToString());
                strSend[2] = Convert.ToByte(strIP.Split('.')[2].ToString());
                strSend[3] = Convert.ToByte(strIP.Split('.')[3].ToString());
                strSend[4] = Convert.ToByte(strRouter.Split('.')[0].ToString());
                strSend[5] = Convert.ToByte(strRouter.Split('.')[1].ToString());
                strSend[6] = Convert.ToByte(strRouter.Split('.')[2].ToString());
                strSend[7] = Convert.ToByte(strRouter.Split('.')[3].ToString());
                // These fixed bytes are the ones txt1 displays as "48:44:4C:". Only the last three
                // are editable.
                strSend[8] = 0x48; strSend[9] = 0x44; strSend[10] = 0x4c;
                // Each MAC field must be valid hex from 00 to FF, or Convert.ToByte throws.
                strSend[11] = Convert.ToByte(txt4.Text, 16);
                strSend[12] = Convert.ToByte(txt5.Text, 16);
                strSend[13] = Convert.ToByte(txt6.Text, 16);
                int Port = Convert.ToInt32(txtPort.Text);
                // The port is split high byte first, so 6000 gives 23 and 112. A port above 65535
                // makes Port/256 exceed 255, and Convert.ToByte throws.
                strSend[14] = Convert.ToByte(Port / 256);
                strSend[15] = Convert.ToByte(Port % 256);
                // The channel must be 0 to 255, or Convert.ToByte throws.
                strSend[16] = Convert.ToByte(txtDMXChannel.Text);
                // The DMX port is split like the network port, high byte first, with the same
                // 65535 limit.
                Port = Convert.ToInt32(txtDMXPort.Text);
                strSend[17] = Convert.ToByte(Port / 256);
                strSend[18] = Convert.ToByte(Port % 256);
                // The 19-byte payload goes to the same subnet, device and IP used for the 0xF037
                // read.
                CsConst.mySends.AddBufToSndList(strSend, 0xF039, SubNetID, DeviceID, false, true, true, false, oDMX.DevicestrIP, 0);
            }
            // This is a separate if rather than else, but only one tab can be selected, so at most
            // one of the two branches runs.
            if (tabHDLDMX.SelectedTab == tabChannel)
            {
                SaveTargets();
            }
            /* Upload the Settings */
            tsbDown_Click(1);
        }


        /// <summary>
        /// Close runs only if the save returns normally. An exception in btnSavePage1_Click leaves
        /// the form open.
        /// </summary>
        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            btnSavePage1_Click(null, null); Close();
        }

        /// <summary>
        /// Runs when the form first loads. The first tab is selected then, so the refresh reads the
        /// basic settings from the device.
        /// </summary>
        void frmHDLDMX_Load(object sender, EventArgs e)
        {
        	MyActivePage = 1;
            // The page is set to 1 first because the refresh path and later flag lookups rely on a
            // non-zero page.
            btnRefreshPage1_Click(btnRefreshPage1, null);
        }

        /// <summary>
        /// Updates only the model and sends nothing to the device.
        /// </summary>
        void chkbForwardToBus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (oDMX == null) return;
                oDMX.isForwardToBus = chkbForwardToBus.Checked;
            }
            catch { }
        }    

        /// <summary>
        /// Disposes the designer container when present, then the base form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs and the bottom button bar, and wires the tab change, checkbox, three
        /// button and Load events. The MAC row places the disabled txt1 prefix first, then txt4,
        /// txt5 and txt6, each limited to two characters. txtPort is disabled, so the network port
        /// shown is changed only by a device read.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabHDLDMX = new System.Windows.Forms.TabControl();
            this.tabBasicInfo = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtDMXPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDMXChannel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txt6 = new System.Windows.Forms.TextBox();
            this.txt5 = new System.Windows.Forms.TextBox();
            this.txt4 = new System.Windows.Forms.TextBox();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.lbMAC = new System.Windows.Forms.Label();
            this.txtMask = new IPAddressNew();
            this.lbMask = new System.Windows.Forms.Label();
            this.txtRouter = new IPAddressNew();
            this.lbRouterIP = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIP = new IPAddressNew();
            this.label1 = new System.Windows.Forms.Label();
            this.tabChannel = new System.Windows.Forms.TabPage();
            this.p2 = new System.Windows.Forms.Panel();
            this.p1 = new System.Windows.Forms.Panel();
            this.chkbForwardToBus = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRefreshPage1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSavePage1 = new System.Windows.Forms.Button();
            this.tabHDLDMX.SuspendLayout();
            this.tabBasicInfo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabChannel.SuspendLayout();
            this.p1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHDLDMX
            // 
            this.tabHDLDMX.Controls.Add(this.tabBasicInfo);
            this.tabHDLDMX.Controls.Add(this.tabChannel);
            this.tabHDLDMX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHDLDMX.Location = new System.Drawing.Point(0, 0);
            this.tabHDLDMX.Name = "tabHDLDMX";
            this.tabHDLDMX.SelectedIndex = 0;
            this.tabHDLDMX.Size = new System.Drawing.Size(1058, 642);
            this.tabHDLDMX.TabIndex = 0;
            this.tabHDLDMX.SelectedIndexChanged += new System.EventHandler(this.tabHDLDMX_SelectedIndexChanged);
            // 
            // tabBasicInfo
            // 
            this.tabBasicInfo.Controls.Add(this.groupBox5);
            this.tabBasicInfo.Location = new System.Drawing.Point(4, 24);
            this.tabBasicInfo.Name = "tabBasicInfo";
            this.tabBasicInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasicInfo.Size = new System.Drawing.Size(1050, 614);
            this.tabBasicInfo.TabIndex = 0;
            this.tabBasicInfo.Text = "Basic information";
            this.tabBasicInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtDMXPort);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.txtDMXChannel);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.panel4);
            this.groupBox5.Controls.Add(this.lbMAC);
            this.groupBox5.Controls.Add(this.txtMask);
            this.groupBox5.Controls.Add(this.lbMask);
            this.groupBox5.Controls.Add(this.txtRouter);
            this.groupBox5.Controls.Add(this.lbRouterIP);
            this.groupBox5.Controls.Add(this.txtPort);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.txtIP);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(8, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(546, 200);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Network information";
            // 
            // txtDMXPort
            // 
            this.txtDMXPort.Location = new System.Drawing.Point(424, 109);
            this.txtDMXPort.MaxLength = 5;
            this.txtDMXPort.Name = "txtDMXPort";
            this.txtDMXPort.Size = new System.Drawing.Size(100, 24);
            this.txtDMXPort.TabIndex = 111;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 17);
            this.label6.TabIndex = 110;
            this.label6.Text = "DMX port:";
            // 
            // txtDMXChannel
            // 
            this.txtDMXChannel.Location = new System.Drawing.Point(424, 64);
            this.txtDMXChannel.MaxLength = 3;
            this.txtDMXChannel.Name = "txtDMXChannel";
            this.txtDMXChannel.Size = new System.Drawing.Size(100, 24);
            this.txtDMXChannel.TabIndex = 109;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(307, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 17);
            this.label5.TabIndex = 108;
            this.label5.Text = "DMX channel:";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txt6);
            this.panel4.Controls.Add(this.txt5);
            this.panel4.Controls.Add(this.txt4);
            this.panel4.Controls.Add(this.txt1);
            this.panel4.Location = new System.Drawing.Point(101, 149);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(170, 22);
            this.panel4.TabIndex = 107;
            // 
            // txt6
            // 
            this.txt6.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt6.Location = new System.Drawing.Point(132, 0);
            this.txt6.MaxLength = 2;
            this.txt6.Name = "txt6";
            this.txt6.Size = new System.Drawing.Size(35, 24);
            this.txt6.TabIndex = 2;
            this.txt6.Tag = "4";
            this.txt6.Text = "55";
            this.txt6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt5
            // 
            this.txt5.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt5.Location = new System.Drawing.Point(97, 0);
            this.txt5.MaxLength = 2;
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(35, 24);
            this.txt5.TabIndex = 1;
            this.txt5.Tag = "4";
            this.txt5.Text = "55";
            this.txt5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt4
            // 
            this.txt4.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt4.Location = new System.Drawing.Point(62, 0);
            this.txt4.MaxLength = 2;
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(35, 24);
            this.txt4.TabIndex = 2;
            this.txt4.Tag = "4";
            this.txt4.Text = "55";
            this.txt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt1
            // 
            this.txt1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt1.Enabled = false;
            this.txt1.Location = new System.Drawing.Point(0, 0);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(62, 24);
            this.txt1.TabIndex = 1;
            this.txt1.Tag = "4";
            this.txt1.Text = "48:44:4C:";
            // 
            // lbMAC
            // 
            this.lbMAC.AutoSize = true;
            this.lbMAC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMAC.Location = new System.Drawing.Point(6, 149);
            this.lbMAC.Name = "lbMAC";
            this.lbMAC.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbMAC.Size = new System.Drawing.Size(63, 17);
            this.lbMAC.TabIndex = 9;
            this.lbMAC.Text = "IP MAC:";
            this.lbMAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMask
            // 
            this.txtMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMask.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtMask.Location = new System.Drawing.Point(101, 105);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(170, 26);
            this.txtMask.TabIndex = 8;
            this.txtMask.UserControlText = "0.0.0.0";
            // 
            // lbMask
            // 
            this.lbMask.AutoSize = true;
            this.lbMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMask.Location = new System.Drawing.Point(6, 110);
            this.lbMask.Name = "lbMask";
            this.lbMask.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbMask.Size = new System.Drawing.Size(66, 17);
            this.lbMask.TabIndex = 7;
            this.lbMask.Text = "Mask IP:";
            this.lbMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRouter
            // 
            this.txtRouter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRouter.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtRouter.Location = new System.Drawing.Point(101, 63);
            this.txtRouter.Name = "txtRouter";
            this.txtRouter.Size = new System.Drawing.Size(170, 26);
            this.txtRouter.TabIndex = 6;
            this.txtRouter.UserControlText = "0.0.0.0";
            // 
            // lbRouterIP
            // 
            this.lbRouterIP.AutoSize = true;
            this.lbRouterIP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRouterIP.Location = new System.Drawing.Point(6, 69);
            this.lbRouterIP.Name = "lbRouterIP";
            this.lbRouterIP.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbRouterIP.Size = new System.Drawing.Size(75, 17);
            this.lbRouterIP.TabIndex = 5;
            this.lbRouterIP.Text = "Router IP:";
            this.lbRouterIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(424, 25);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 24);
            this.txtPort.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(307, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "Port:";
            // 
            // txtIP
            // 
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtIP.Location = new System.Drawing.Point(101, 23);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(170, 26);
            this.txtIP.TabIndex = 1;
            this.txtIP.UserControlText = "0.0.0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP:";
            // 
            // tabChannel
            // 
            this.tabChannel.Controls.Add(this.p2);
            this.tabChannel.Controls.Add(this.p1);
            this.tabChannel.Location = new System.Drawing.Point(4, 24);
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannel.Size = new System.Drawing.Size(1050, 614);
            this.tabChannel.TabIndex = 1;
            this.tabChannel.Text = "Channel";
            this.tabChannel.UseVisualStyleBackColor = true;
            // 
            // p2
            // 
            this.p2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2.Location = new System.Drawing.Point(3, 54);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(1044, 557);
            this.p2.TabIndex = 3;
            // 
            // p1
            // 
            this.p1.Controls.Add(this.chkbForwardToBus);
            this.p1.Dock = System.Windows.Forms.DockStyle.Top;
            this.p1.Location = new System.Drawing.Point(3, 3);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(1044, 51);
            this.p1.TabIndex = 2;
            // 
            // chkbForwardToBus
            // 
            this.chkbForwardToBus.AutoSize = true;
            this.chkbForwardToBus.Location = new System.Drawing.Point(15, 14);
            this.chkbForwardToBus.Name = "chkbForwardToBus";
            this.chkbForwardToBus.Size = new System.Drawing.Size(113, 21);
            this.chkbForwardToBus.TabIndex = 0;
            this.chkbForwardToBus.Text = "Forward To Bus";
            this.chkbForwardToBus.UseVisualStyleBackColor = true;
            this.chkbForwardToBus.CheckedChanged += new System.EventHandler(this.chkbForwardToBus_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRefreshPage1);
            this.panel5.Controls.Add(this.btnSaveAndClose1);
            this.panel5.Controls.Add(this.btnSavePage1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 642);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1058, 40);
            this.panel5.TabIndex = 18;
            // 
            // btnRefreshPage1
            // 
            this.btnRefreshPage1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshPage1.Location = new System.Drawing.Point(247, 3);
            this.btnRefreshPage1.Name = "btnRefreshPage1";
            this.btnRefreshPage1.Size = new System.Drawing.Size(140, 32);
            this.btnRefreshPage1.TabIndex = 19;
            this.btnRefreshPage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshPage1.UseVisualStyleBackColor = true;
            this.btnRefreshPage1.Click += new System.EventHandler(this.btnRefreshPage1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(626, 3);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose1.TabIndex = 18;
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSavePage1
            // 
            this.btnSavePage1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSavePage1.Location = new System.Drawing.Point(436, 3);
            this.btnSavePage1.Name = "btnSavePage1";
            this.btnSavePage1.Size = new System.Drawing.Size(140, 32);
            this.btnSavePage1.TabIndex = 17;
            this.btnSavePage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSavePage1.UseVisualStyleBackColor = true;
            this.btnSavePage1.Click += new System.EventHandler(this.btnSavePage1_Click);
            // 
            // frmHDLDMX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1058, 682);
            this.Controls.Add(this.tabHDLDMX);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmHDLDMX";
            this.Text = "frmHDLDMX";
            this.Load += new System.EventHandler(this.frmHDLDMX_Load);
            this.tabHDLDMX.ResumeLayout(false);
            this.tabBasicInfo.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabChannel.ResumeLayout(false);
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
