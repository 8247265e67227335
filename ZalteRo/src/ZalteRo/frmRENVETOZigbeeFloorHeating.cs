/*
 * Edits and tests one floor-heating channel of a Zigbee-to-Buspro converter. The channel is
 * addressed by the subnet and device IDs parsed from the converter's DeviceName and by the
 * zero-based channel LockID. Loading fills the title and mode list, then reads. In edit mode 1 a
 * 13-byte job header goes into CsConst.MyUPload2DownLists and FrmDownloadShow runs modally; other
 * modes refresh from the object directly. Each read ends in UpdateDisplayInformationAccordingly,
 * which copies myFunctionList[LockID] into the controls and then queries the live percent and test
 * status over CsConst.mySends. Change handlers write control values back into that same
 * FunctionBasic unless isLoad is set, while the Test and percent buttons send their own packets at
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class frmRENVETOZigbeeFloorHeating : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subnet and device address of the converter. Both are parsed once in the constructor and
        /// are the target of every packet this form sends.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSave1;
        private BottomPanel pnlBottom;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.ToolStripStatusLabel HintScene;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.GroupBox grpHeatTemp;
        private System.Windows.Forms.Panel pnlSensor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbHeatChn;
        private System.Windows.Forms.Label lbHeatDev;
        private System.Windows.Forms.Label lbHeatSub;

        private NumericUpDown NumSub1;
        private NumericUpDown NumDev1;
        private NumericUpDown NumChn1;
        private Label label4;
        private Button button2;
        private Button button3;
        private NumericUpDown numPercentValue;
        private RadioButton rbEnable;
        private RadioButton rbDisable;
        private GroupBox groupBox3;
        private Panel panel3;
        private GroupBox groupBox2;
        private Panel panel2;
        private GroupBox groupBox1;
        private Panel panel1;
        private GroupBox grpStatus;
        private Label lbCurMode;
        private Button btnModifyFH;
        private Button btnStatusFH;
        private Label lbHeatCurrentTempValue;
        private ComboBox cbCurrentMode;
        private Label lbHeatCurrentTemp;
        private Label lbHeatTemp2;
        private Label lbHeatTemp4;
        private Label lbHeatTemp3;
        private Label lbHeatTemp1;
        private Label lbHeatTempValue4;
        private Label lbHeatTempValue3;
        private Label lbHeatTempValue2;
        private Label lbHeatTempValue1;
        private HScrollBar sbHeatTemp4;
        private HScrollBar sbHeatTemp3;
        private HScrollBar sbHeatTemp2;
        private HScrollBar sbHeatTemp1;
        private CheckBox chbHeatSwitch;
        //My properties
        private ZigbeeToBusproConverter myRENVETOZigbee = null;
        /// <summary>
        /// Set while controls are filled from code. Every change handler that writes to
        /// myFunctionList returns early while it is true.
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// Sent as byte 4 of the job header built in tsbDown_Click.
        /// </summary>
        private int MyActivePage = (int)DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsFloorHeatSet;
        private byte LockID = 0;

        /// <summary>
        /// Converter device type, sent big-endian in bytes 2 and 3 of the job header.
        /// </summary>
        private int mywdDevicerType = 0;
        /// <summary>
        /// Converter's DIndex, sent big-endian in bytes 5 and 6 of the job header. The constructor
        /// replaces the -1 default.
        /// </summary>
        public int mintIDIndex = -1;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// LockID is the zero-based channel. The title shows it plus one, and every packet sends it
        /// plus one as the channel byte.
        /// </summary>
        public frmRENVETOZigbeeFloorHeating(byte iPhysicalNo, ZigbeeToBusproConverter myZigbeeTemp)
        {
            InitializeComponent();
            myRENVETOZigbee = myZigbeeTemp;
            LockID = iPhysicalNo;
            mintIDIndex = myZigbeeTemp.DIndex;
            mywdDevicerType = myZigbeeTemp.DeviceType;
            //Device Information
            string str = myZigbeeTemp.DeviceName.Split('\\')[0].ToString();
            // DeviceName is split at the first backslash, then at the hyphen. For example
            // "1-25\Kitchen" gives SubNetID 1 and DeviceID 25. A name without a hyphen, or with a
            // part outside 0 to 255, throws here, so the form is never built.
            SubNetID = Convert.ToByte(str.Split('-')[0]);
            DeviceID = Convert.ToByte(str.Split('-')[1]);

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void frmRENVETOZigbeeFloorHeating_Load(object sender, EventArgs e)
        {
            if (myRENVETOZigbee != null)
            {
                isLoad = true;

                // The title is Remark, the one-based channel in brackets, then the channel's
                // function name. For example Remark "Hall" and LockID 0 give "Hall(1)" followed by
                // the name. This index is not range-checked, so myFunctionList needs at least
                // LockID + 1 entries.
                this.Text = myRENVETOZigbee.Remark + "(" + (LockID + 1).ToString() + ")" + myRENVETOZigbee.myFunctionList[LockID].Name;

                cbCurrentMode.Items.Clear();
                // Four entries, so mode byte 1 to 4 maps to combo index 0 to 3 in both the status
                // read and the modify send.
                for (int i = 0; i < 4; i++)
                { cbCurrentMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), "")); }

                // The first read runs before the form appears, so the controls show device values
                // from the start.
                tsbDown_Click(0); isLoad = false;
            }
        }
        /// <summary>
        /// bytTag 0 reads from the device and refreshes the controls. 1 writes. isLoad stays true
        /// throughout, so the change handlers do not copy the refreshed control values back into
        /// myFunctionList.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                isLoad = true;
                if (CsConst.MyEditMode == 1)
                { //如果为编程模式，则调用编程窗口
                    // A new list is made on each call, so jobs left from earlier calls are dropped
                    // and only this header is queued.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // 13-byte job header: subnet, device, device type high/low, floor-heat page, index
                    // high/low, channel, then five zero bytes.
                    byte[] bytBufTmp ={ SubNetID, DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256),
                                      (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256),LockID, 0x00,0x00,0x00,0x00,0x00};

                    // For example device type 4660 becomes bytes 18 and 52, and index 300 becomes
                    // 1 and 44.
                    CsConst.MyUPload2DownLists.Add(bytBufTmp);
                    // The dialog is built with no arguments, so the direction reaches it only
                    // through this shared field: 0 reads, 1 writes.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow mydlg = new FrmDownloadShow();
                    // Only a read hooks the refresh to the dialog's closing, so the controls are
                    // filled after the download finishes.
                    if (CsConst.MyUpload2Down == 0) mydlg.FormClosing += UpdateDisplayInformationAccordingly;
                    // ShowDialog blocks until the dialog closes. isLoad therefore stays true for
                    // the whole transfer and for the refresh hooked to its closing.
                    mydlg.ShowDialog();
                }
                else
                {//如果为演示模式则由主界面控制   
                    // Outside edit mode 1 a write does nothing. A read refreshes the controls from
                    // the object as it stands, followed by the live queries.
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
            // Runs after the catch too, so a failed transfer still re-enables the change handlers.
            isLoad = false;
        }

        /// <summary>
        /// Order matters: stored settings first, then the live percent, then the live test status.
        /// An exception in any step skips the rest.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            try
            {
                // button2_Click throws when the percent byte exceeds 100, so such a reply also
                // skips the status read below.
                showFHinfo();
                button2_Click(null, null);
                btnStatusFH_Click(null, null);

            }
            catch { }
        }
        /// <summary>
        /// Copies the stored channel settings into the controls. It has no isLoad guard of its own,
        /// because its only path in is through tsbDown_Click, which sets isLoad first.
        /// </summary>
        private void showFHinfo()
        {
            if (myRENVETOZigbee != null)
            {
                // A missing list, or one shorter than LockID + 1, leaves every control untouched.
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    // 0, 1 and 2 select Unlocked, Weak and Strong child lock. Any other value
                    // leaves the radios as they were.
                    if(m.bytStatus==0)
                    {
                        radioButton1.Checked = true;
                    }
                    else if(m.bytStatus == 1)
                    {
                        radioButton2.Checked = true;
                    }
                    else if(m.bytStatus == 2)
                    {
                        radioButton3.Checked = true;
                    }

                    // 0 checks Temperature Control and 1 checks Percent Control. Other values
                    // leave both radios as they were.
                    if(m.bytChannelType==0)
                    {
                        radioButton5.Checked = true;
                    }
                    else if(m.bytChannelType==1)
                    {
                        radioButton4.Checked = true;
                    }

                    // ThirdPartConfig holds the sensor source. [1] is the enable flag, [2] to [4] are
                    // subnet, device and channel. Other lengths are neither shown nor edited.
                    if(m.ThirdPartConfig!=null&&m.ThirdPartConfig.Count==5)
                    {
                        if(m.ThirdPartConfig[1]==0)
                        {
                            rbDisable.Checked = true;
                        }
                        else if(m.ThirdPartConfig[1]==1)
                        {
                            rbEnable.Checked = true;
                        }
                        // A value above 255 would throw here, since these boxes allow 0 to 255.
                        // The ValueChanged events raised by these assignments are ignored by the
                        // isLoad guard.
                        NumSub1.Value = m.ThirdPartConfig[2];
                        NumDev1.Value = m.ThirdPartConfig[3];
                        NumChn1.Value = m.ThirdPartConfig[4];
                    }
                }
            }
        }




        


        private void btnRef1_Click(object sender, EventArgs e)
        {
            // Same read as on load: it refills every control from the device.
            tsbDown_Click(0);
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            // Writes. In edit mode 1 the dialog is queued with direction 1, and no refresh follows
            // because only reads hook the closing event.
            tsbDown_Click(1);
        }

        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
            // Close runs only after ShowDialog returns, so the write finishes first. Outside edit
            // mode 1 the form just closes.
            Close();
        }

        /// <summary>
        /// Asks for the percent of every channel with command 0x33 and no payload, then shows only
        /// this channel's byte. A false return leaves the box unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if(CsConst.mySends.AddBufToSndList(null,0x33, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(myRENVETOZigbee.DeviceType), myRENVETOZigbee.DeviceIP))
            {
                // The reply has one percent byte per channel from offset 26, e.g. channel index 2
                // reads byte 28. numPercentValue keeps the default 0 to 100 range, so a byte above
                // 100 makes this assignment throw.
                numPercentValue.Value = CsConst.myReceiveTmp.myRevBuf[26+LockID];
            }
        }

        /// <summary>
        /// Sends this channel's percent with command 0x31. The box's 0 to 100 range keeps the byte
        /// cast whole. Nothing further happens whether the send succeeds or fails.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Byte 0 is the one-based channel and byte 1 the percent. Bytes 2 and 3 stay zero.
            byte[] data = new byte[4];
            data[0] = (byte)(LockID + 1);
            data[1] = (byte)numPercentValue.Value;
            if (CsConst.mySends.AddBufToSndList(data,0x31, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(myRENVETOZigbee.DeviceType), myRENVETOZigbee.DeviceIP))
            {

            }
        }

        /// <summary>
        /// Pushes the Test panel's switch, mode and four setpoints to the device with command
        /// 0x1C38. None of these values is stored in myFunctionList.
        /// </summary>
        private void btnModifyFH_Click(object sender, EventArgs e)
        {
            byte isOpen = 0;
            if(chbHeatSwitch.Checked)
            {
                isOpen = 0x01;
            }
            // An empty selection (index -1) sends mode 0.
            byte currentMode = Convert.ToByte(cbCurrentMode.SelectedIndex + 1);
            // For example a Day setpoint of 22 goes into aryTemp[1], which becomes byte 5 of the
            // packet.
            byte[] aryTemp ={Convert.ToByte(sbHeatTemp1.Value),Convert.ToByte(sbHeatTemp2.Value),
                                    Convert.ToByte(sbHeatTemp3.Value),Convert.ToByte(sbHeatTemp4.Value)};

            // Layout: channel, switch, 0, mode, four setpoints taken from the 5 to 30 scroll bars,
            // then two zero bytes.
            byte[] data ={(byte)(LockID+1),isOpen,0,currentMode,
                                aryTemp[0],aryTemp[1],aryTemp[2],aryTemp[3],0,0};
            // HDLUDP.TimeBetwnNext(50) is called only after a successful send.
            if (CsConst.mySends.AddBufToSndList(data, 0x1C38, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(myRENVETOZigbee.DeviceType), myRENVETOZigbee.DeviceIP))
            {
                HDLUDP.TimeBetwnNext(50);
            }
        }

        /// <summary>
        /// Reads the live switch, mode, setpoints and room temperature for this channel with
        /// command 0x1C3A. The results go into the Test panel only, never into myFunctionList.
        /// </summary>
        private void btnStatusFH_Click(object sender, EventArgs e)
        {
            byte[] data ={ (byte)(LockID + 1)};
            // Both are set before the send so they are in place while AddBufToSndList waits for
            // the reply.
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = data[0];
            if (CsConst.mySends.AddBufToSndList(data, 0x1C3A, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(myRENVETOZigbee.DeviceType), myRENVETOZigbee.DeviceIP))
            {
                // Only 1 counts as on. 0 or any other byte unchecks the box.
                if(CsConst.myReceiveTmp.myRevBuf[26]==1)
                {
                    chbHeatSwitch.Checked = true;
                }
                else
                {
                    chbHeatSwitch.Checked = false;
                }
                // A mode byte outside 1 to the item count keeps the current selection.
                if(CsConst.myReceiveTmp.myRevBuf[28]<=cbCurrentMode.Items.Count
                    && CsConst.myReceiveTmp.myRevBuf[28]>0)
                {
                    cbCurrentMode.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[28]-1;
                }
                // Bytes 29 to 32 are the Normal, Day, Night and Away setpoints. A value outside
                // the bars' 5 to 30 range throws here.
                sbHeatTemp1.Value = CsConst.myReceiveTmp.myRevBuf[29];
                sbHeatTemp2.Value = CsConst.myReceiveTmp.myRevBuf[30];
                sbHeatTemp3.Value = CsConst.myReceiveTmp.myRevBuf[31];
                sbHeatTemp4.Value = CsConst.myReceiveTmp.myRevBuf[32];

                // Setting a bar to its current value raises no ValueChanged, so the labels are
                // refreshed directly. Without this they could keep their designer text "20C".
                sbHeatTemp1_ValueChanged(null, null);
                sbHeatTemp2_ValueChanged(null, null);
                sbHeatTemp3_ValueChanged(null, null);
                sbHeatTemp4_ValueChanged(null, null);
                // Values of 128 and above have 128 removed, e.g. 150 shows 22°C and 25 shows 25°C.
                if (CsConst.myReceiveTmp.myRevBuf[34] < 128)
                    lbHeatCurrentTempValue.Text = CsConst.myReceiveTmp.myRevBuf[34] + "°C"; 
                else lbHeatCurrentTempValue.Text = (CsConst.myReceiveTmp.myRevBuf[34] - 128) + "°C";
            }
        }

        /// <summary>
        /// Shared by all three child-lock radios. It fires for the one being unchecked too, so it
        /// reads whichever radio is checked rather than the sender.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    // If no radio is checked, bytStatus keeps its old value.
                    if (radioButton1.Checked)
                    {
                        m.bytStatus = 0;
                    }
                    else if (radioButton2.Checked)
                    {
                        m.bytStatus = 1;
                    }
                    else if (radioButton3.Checked)
                    {
                        m.bytStatus = 2;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both control-mode radios. Temperature Control stores 0, Percent Control stores
        /// 1.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    // If neither radio is checked, bytChannelType keeps its old value.
                    if (radioButton5.Checked)
                    {
                        m.bytChannelType = 0;
                    }
                    else if (radioButton4.Checked)
                    {
                        m.bytChannelType = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Also covers rbEnable. Checking Enable unchecks Disable in the same panel, which raises
        /// this handler.
        /// </summary>
        private void rbDisable_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    // When ThirdPartConfig is not five entries long the choice is dropped. This
                    // matches showFHinfo, which then shows nothing either.
                    if(m.ThirdPartConfig!=null&&m.ThirdPartConfig.Count==5)
                    {
                        if(rbDisable.Checked)
                        {
                            m.ThirdPartConfig[1] = 0x00;
                        }
                        else if(rbEnable.Checked)
                        {
                            m.ThirdPartConfig[1] = 0x01;
                        }
                    }
                }
            }
        }
        private void NumSub1_ValueChanged(object sender, EventArgs e)
        {
            // The edit changes only the in-memory FunctionBasic; nothing is sent from this
            // handler.
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    if (m.ThirdPartConfig != null && m.ThirdPartConfig.Count == 5)
                    {
                        // NumSub1, NumDev1 and NumChn1 allow 0 to 255, so the byte cast never
                        // truncates.
                        m.ThirdPartConfig[2] = (byte)NumSub1.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the sensor's device ID in slot 3, under the same guards as NumSub1_ValueChanged.
        /// Nothing is sent from here.
        /// </summary>
        private void NumDev1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    if (m.ThirdPartConfig != null && m.ThirdPartConfig.Count == 5)
                    {
                        m.ThirdPartConfig[3] = (byte)NumDev1.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the sensor's channel in slot 4, under the same guards as NumSub1_ValueChanged.
        /// Nothing is sent from here.
        /// </summary>
        private void NumChn1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (myRENVETOZigbee != null)
            {
                if (myRENVETOZigbee.myFunctionList != null && myRENVETOZigbee.myFunctionList.Count > LockID)
                {
                    FunctionBasic m = myRENVETOZigbee.myFunctionList[LockID];
                    if (m.ThirdPartConfig != null && m.ThirdPartConfig.Count == 5)
                    {
                        m.ThirdPartConfig[4] = (byte)NumChn1.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Formats the bar value, e.g. 22 gives "22°C". btnStatusFH_Click also calls it directly
        /// with null arguments, which it does not use.
        /// </summary>
        private void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString()+"°C";
        }

        private void sbHeatTemp2_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString() + "°C";
        }

        private void sbHeatTemp3_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString() + "°C";
        }

        private void sbHeatTemp4_ValueChanged(object sender, EventArgs e)
        {
            lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString() + "°C";
        }

        private void rbEnable_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void numPercentValue_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chbHeatSwitch_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void sbHeatTemp1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container, if one exists, before the base form's own
        /// cleanup.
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
        /// Builds and lays out the controls and wires their events. The three child-lock radios
        /// share radioButton1_CheckedChanged, and the two control-mode radios share
        /// radioButton5_CheckedChanged. Each setpoint bar runs from 5 to 30 with LargeChange 1, so
        /// a user can drag it all the way to 30. The sensor boxes allow 0 to 255. numPercentValue
        /// keeps the default 0 to 100. cbCurrentMode is a drop-down list, so it accepts no typed
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRENVETOZigbeeFloorHeating));
            this.HintScene = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlBottom = new BottomPanel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numPercentValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.grpHeatTemp = new System.Windows.Forms.GroupBox();
            this.pnlSensor = new System.Windows.Forms.Panel();
            this.rbEnable = new System.Windows.Forms.RadioButton();
            this.rbDisable = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lbHeatChn = new System.Windows.Forms.Label();
            this.lbHeatDev = new System.Windows.Forms.Label();
            this.lbHeatSub = new System.Windows.Forms.Label();
            this.NumSub1 = new System.Windows.Forms.NumericUpDown();
            this.NumDev1 = new System.Windows.Forms.NumericUpDown();
            this.NumChn1 = new System.Windows.Forms.NumericUpDown();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.lbCurMode = new System.Windows.Forms.Label();
            this.btnModifyFH = new System.Windows.Forms.Button();
            this.btnStatusFH = new System.Windows.Forms.Button();
            this.lbHeatCurrentTempValue = new System.Windows.Forms.Label();
            this.cbCurrentMode = new System.Windows.Forms.ComboBox();
            this.lbHeatCurrentTemp = new System.Windows.Forms.Label();
            this.lbHeatTemp2 = new System.Windows.Forms.Label();
            this.lbHeatTemp4 = new System.Windows.Forms.Label();
            this.lbHeatTemp3 = new System.Windows.Forms.Label();
            this.lbHeatTemp1 = new System.Windows.Forms.Label();
            this.lbHeatTempValue4 = new System.Windows.Forms.Label();
            this.lbHeatTempValue3 = new System.Windows.Forms.Label();
            this.lbHeatTempValue2 = new System.Windows.Forms.Label();
            this.lbHeatTempValue1 = new System.Windows.Forms.Label();
            this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
            this.chbHeatSwitch = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentValue)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpHeatTemp.SuspendLayout();
            this.pnlSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn1)).BeginInit();
            this.grpStatus.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HintScene
            // 
            this.HintScene.Name = "HintScene";
            this.HintScene.Size = new System.Drawing.Size(0, 21);
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 21);
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(86, 20);
            this.tsbar.Visible = false;
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(83, 21);
            this.tsl3.Text = "                         ";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 21);
            this.tsl2.Text = "|";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 21);
            this.tsl1.Text = "Device:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.HintScene});
            this.statusStrip1.Location = new System.Drawing.Point(0, 611);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(907, 26);
            this.statusStrip1.TabIndex = 49;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnRef1);
            this.pnlBottom.Controls.Add(this.btnSaveAndClose1);
            this.pnlBottom.Controls.Add(this.btnSave1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 581);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(907, 30);
            this.pnlBottom.TabIndex = 50;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(243, 3);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(120, 23);
            this.btnRef1.TabIndex = 20;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(523, 3);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(120, 23);
            this.btnSaveAndClose1.TabIndex = 19;
            this.btnSaveAndClose1.Tag = "2";
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(383, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(120, 23);
            this.btnSave1.TabIndex = 18;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.groupBox3);
            this.tabBasic.Controls.Add(this.groupBox2);
            this.tabBasic.Controls.Add(this.groupBox1);
            this.tabBasic.Controls.Add(this.grpHeatTemp);
            this.tabBasic.Controls.Add(this.grpStatus);
            this.tabBasic.Font = new System.Drawing.Font("Calibri", 9F);
            this.tabBasic.Location = new System.Drawing.Point(4, 23);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(899, 554);
            this.tabBasic.TabIndex = 1;
            this.tabBasic.Text = "Heat menu";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 261);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(608, 290);
            this.groupBox3.TabIndex = 123;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Current percent";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.numPercentValue);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(602, 269);
            this.panel3.TabIndex = 24;
            // 
            // numPercentValue
            // 
            this.numPercentValue.Location = new System.Drawing.Point(25, 20);
            this.numPercentValue.Name = "numPercentValue";
            this.numPercentValue.Size = new System.Drawing.Size(46, 22);
            this.numPercentValue.TabIndex = 41;
            this.numPercentValue.ValueChanged += new System.EventHandler(this.numPercentValue_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 14);
            this.label4.TabIndex = 120;
            this.label4.Text = "%";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(193, 18);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(64, 22);
            this.button3.TabIndex = 118;
            this.button3.Text = "Save";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(112, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(64, 22);
            this.button2.TabIndex = 119;
            this.button2.Tag = "0";
            this.button2.Text = "Read";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(608, 86);
            this.groupBox2.TabIndex = 122;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Control mode";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton5);
            this.panel2.Controls.Add(this.radioButton4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(602, 65);
            this.panel2.TabIndex = 24;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(26, 27);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(136, 18);
            this.radioButton5.TabIndex = 36;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Temperature Control";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(196, 27);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(107, 18);
            this.radioButton4.TabIndex = 37;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Percent Control";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 86);
            this.groupBox1.TabIndex = 121;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Child lock";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 65);
            this.panel1.TabIndex = 24;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(128, 27);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(111, 18);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Weak child lock";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(32, 27);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(76, 18);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Unlocked";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(248, 27);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(114, 18);
            this.radioButton3.TabIndex = 5;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Strong child lock";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // grpHeatTemp
            // 
            this.grpHeatTemp.BackColor = System.Drawing.Color.White;
            this.grpHeatTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpHeatTemp.Controls.Add(this.pnlSensor);
            this.grpHeatTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpHeatTemp.Location = new System.Drawing.Point(3, 3);
            this.grpHeatTemp.Name = "grpHeatTemp";
            this.grpHeatTemp.Size = new System.Drawing.Size(608, 86);
            this.grpHeatTemp.TabIndex = 6;
            this.grpHeatTemp.TabStop = false;
            this.grpHeatTemp.Text = "Temperature sensor";
            // 
            // pnlSensor
            // 
            this.pnlSensor.Controls.Add(this.rbEnable);
            this.pnlSensor.Controls.Add(this.rbDisable);
            this.pnlSensor.Controls.Add(this.label1);
            this.pnlSensor.Controls.Add(this.lbHeatChn);
            this.pnlSensor.Controls.Add(this.lbHeatDev);
            this.pnlSensor.Controls.Add(this.lbHeatSub);
            this.pnlSensor.Controls.Add(this.NumSub1);
            this.pnlSensor.Controls.Add(this.NumDev1);
            this.pnlSensor.Controls.Add(this.NumChn1);
            this.pnlSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSensor.Location = new System.Drawing.Point(3, 18);
            this.pnlSensor.Name = "pnlSensor";
            this.pnlSensor.Size = new System.Drawing.Size(602, 65);
            this.pnlSensor.TabIndex = 24;
            // 
            // rbEnable
            // 
            this.rbEnable.AutoSize = true;
            this.rbEnable.Location = new System.Drawing.Point(209, 25);
            this.rbEnable.Name = "rbEnable";
            this.rbEnable.Size = new System.Drawing.Size(63, 18);
            this.rbEnable.TabIndex = 39;
            this.rbEnable.TabStop = true;
            this.rbEnable.Text = "Enable";
            this.rbEnable.UseVisualStyleBackColor = true;
            this.rbEnable.CheckedChanged += new System.EventHandler(this.rbEnable_CheckedChanged);
            // 
            // rbDisable
            // 
            this.rbDisable.AutoSize = true;
            this.rbDisable.Location = new System.Drawing.Point(123, 25);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.Size = new System.Drawing.Size(68, 18);
            this.rbDisable.TabIndex = 38;
            this.rbDisable.TabStop = true;
            this.rbDisable.Text = "Disable";
            this.rbDisable.UseVisualStyleBackColor = true;
            this.rbDisable.CheckedChanged += new System.EventHandler(this.rbDisable_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 14);
            this.label1.TabIndex = 34;
            this.label1.Text = "Read from bus";
            // 
            // lbHeatChn
            // 
            this.lbHeatChn.AutoSize = true;
            this.lbHeatChn.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatChn.Location = new System.Drawing.Point(435, 7);
            this.lbHeatChn.Name = "lbHeatChn";
            this.lbHeatChn.Size = new System.Drawing.Size(53, 17);
            this.lbHeatChn.TabIndex = 33;
            this.lbHeatChn.Text = "Channel";
            // 
            // lbHeatDev
            // 
            this.lbHeatDev.AutoSize = true;
            this.lbHeatDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatDev.Location = new System.Drawing.Point(360, 7);
            this.lbHeatDev.Name = "lbHeatDev";
            this.lbHeatDev.Size = new System.Drawing.Size(62, 17);
            this.lbHeatDev.TabIndex = 32;
            this.lbHeatDev.Text = "Device ID";
            // 
            // lbHeatSub
            // 
            this.lbHeatSub.AutoSize = true;
            this.lbHeatSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatSub.Location = new System.Drawing.Point(294, 7);
            this.lbHeatSub.Name = "lbHeatSub";
            this.lbHeatSub.Size = new System.Drawing.Size(63, 17);
            this.lbHeatSub.TabIndex = 31;
            this.lbHeatSub.Text = "Subnet ID";
            // 
            // NumSub1
            // 
            this.NumSub1.Location = new System.Drawing.Point(298, 28);
            this.NumSub1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumSub1.Name = "NumSub1";
            this.NumSub1.Size = new System.Drawing.Size(51, 22);
            this.NumSub1.TabIndex = 24;
            this.NumSub1.ValueChanged += new System.EventHandler(this.NumSub1_ValueChanged);
            // 
            // NumDev1
            // 
            this.NumDev1.Location = new System.Drawing.Point(366, 28);
            this.NumDev1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumDev1.Name = "NumDev1";
            this.NumDev1.Size = new System.Drawing.Size(51, 22);
            this.NumDev1.TabIndex = 25;
            this.NumDev1.ValueChanged += new System.EventHandler(this.NumDev1_ValueChanged);
            // 
            // NumChn1
            // 
            this.NumChn1.Location = new System.Drawing.Point(437, 28);
            this.NumChn1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumChn1.Name = "NumChn1";
            this.NumChn1.Size = new System.Drawing.Size(51, 22);
            this.NumChn1.TabIndex = 26;
            this.NumChn1.ValueChanged += new System.EventHandler(this.NumChn1_ValueChanged);
            // 
            // grpStatus
            // 
            this.grpStatus.BackColor = System.Drawing.Color.White;
            this.grpStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpStatus.Controls.Add(this.lbCurMode);
            this.grpStatus.Controls.Add(this.btnModifyFH);
            this.grpStatus.Controls.Add(this.btnStatusFH);
            this.grpStatus.Controls.Add(this.lbHeatCurrentTempValue);
            this.grpStatus.Controls.Add(this.cbCurrentMode);
            this.grpStatus.Controls.Add(this.lbHeatCurrentTemp);
            this.grpStatus.Controls.Add(this.lbHeatTemp2);
            this.grpStatus.Controls.Add(this.lbHeatTemp4);
            this.grpStatus.Controls.Add(this.lbHeatTemp3);
            this.grpStatus.Controls.Add(this.lbHeatTemp1);
            this.grpStatus.Controls.Add(this.lbHeatTempValue4);
            this.grpStatus.Controls.Add(this.lbHeatTempValue3);
            this.grpStatus.Controls.Add(this.lbHeatTempValue2);
            this.grpStatus.Controls.Add(this.lbHeatTempValue1);
            this.grpStatus.Controls.Add(this.sbHeatTemp4);
            this.grpStatus.Controls.Add(this.sbHeatTemp3);
            this.grpStatus.Controls.Add(this.sbHeatTemp2);
            this.grpStatus.Controls.Add(this.sbHeatTemp1);
            this.grpStatus.Controls.Add(this.chbHeatSwitch);
            this.grpStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpStatus.Location = new System.Drawing.Point(611, 3);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(285, 548);
            this.grpStatus.TabIndex = 124;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "Test";
            // 
            // lbCurMode
            // 
            this.lbCurMode.AutoSize = true;
            this.lbCurMode.Location = new System.Drawing.Point(12, 46);
            this.lbCurMode.Name = "lbCurMode";
            this.lbCurMode.Size = new System.Drawing.Size(41, 14);
            this.lbCurMode.TabIndex = 103;
            this.lbCurMode.Text = "Mode:";
            // 
            // btnModifyFH
            // 
            this.btnModifyFH.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyFH.Image")));
            this.btnModifyFH.Location = new System.Drawing.Point(205, 194);
            this.btnModifyFH.Name = "btnModifyFH";
            this.btnModifyFH.Size = new System.Drawing.Size(60, 24);
            this.btnModifyFH.TabIndex = 101;
            this.btnModifyFH.UseVisualStyleBackColor = true;
            this.btnModifyFH.Click += new System.EventHandler(this.btnModifyFH_Click);
            // 
            // btnStatusFH
            // 
            this.btnStatusFH.Image = ((System.Drawing.Image)(resources.GetObject("btnStatusFH.Image")));
            this.btnStatusFH.Location = new System.Drawing.Point(131, 194);
            this.btnStatusFH.Name = "btnStatusFH";
            this.btnStatusFH.Size = new System.Drawing.Size(60, 24);
            this.btnStatusFH.TabIndex = 100;
            this.btnStatusFH.UseVisualStyleBackColor = true;
            this.btnStatusFH.Click += new System.EventHandler(this.btnStatusFH_Click);
            // 
            // lbHeatCurrentTempValue
            // 
            this.lbHeatCurrentTempValue.AutoSize = true;
            this.lbHeatCurrentTempValue.ForeColor = System.Drawing.Color.Black;
            this.lbHeatCurrentTempValue.Location = new System.Drawing.Point(202, 21);
            this.lbHeatCurrentTempValue.Name = "lbHeatCurrentTempValue";
            this.lbHeatCurrentTempValue.Size = new System.Drawing.Size(13, 14);
            this.lbHeatCurrentTempValue.TabIndex = 22;
            this.lbHeatCurrentTempValue.Text = "0";
            // 
            // cbCurrentMode
            // 
            this.cbCurrentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentMode.FormattingEnabled = true;
            this.cbCurrentMode.Location = new System.Drawing.Point(92, 43);
            this.cbCurrentMode.Name = "cbCurrentMode";
            this.cbCurrentMode.Size = new System.Drawing.Size(147, 22);
            this.cbCurrentMode.TabIndex = 2;
            // 
            // lbHeatCurrentTemp
            // 
            this.lbHeatCurrentTemp.AutoSize = true;
            this.lbHeatCurrentTemp.ForeColor = System.Drawing.Color.Black;
            this.lbHeatCurrentTemp.Location = new System.Drawing.Point(144, 21);
            this.lbHeatCurrentTemp.Name = "lbHeatCurrentTemp";
            this.lbHeatCurrentTemp.Size = new System.Drawing.Size(34, 14);
            this.lbHeatCurrentTemp.TabIndex = 21;
            this.lbHeatCurrentTemp.Text = "Now:";
            // 
            // lbHeatTemp2
            // 
            this.lbHeatTemp2.AutoSize = true;
            this.lbHeatTemp2.Location = new System.Drawing.Point(11, 100);
            this.lbHeatTemp2.Name = "lbHeatTemp2";
            this.lbHeatTemp2.Size = new System.Drawing.Size(30, 14);
            this.lbHeatTemp2.TabIndex = 16;
            this.lbHeatTemp2.Text = "Day:";
            // 
            // lbHeatTemp4
            // 
            this.lbHeatTemp4.AutoSize = true;
            this.lbHeatTemp4.Location = new System.Drawing.Point(12, 150);
            this.lbHeatTemp4.Name = "lbHeatTemp4";
            this.lbHeatTemp4.Size = new System.Drawing.Size(38, 14);
            this.lbHeatTemp4.TabIndex = 15;
            this.lbHeatTemp4.Text = "Away:";
            // 
            // lbHeatTemp3
            // 
            this.lbHeatTemp3.AutoSize = true;
            this.lbHeatTemp3.Location = new System.Drawing.Point(11, 125);
            this.lbHeatTemp3.Name = "lbHeatTemp3";
            this.lbHeatTemp3.Size = new System.Drawing.Size(39, 14);
            this.lbHeatTemp3.TabIndex = 14;
            this.lbHeatTemp3.Text = "Night:";
            // 
            // lbHeatTemp1
            // 
            this.lbHeatTemp1.AutoSize = true;
            this.lbHeatTemp1.Location = new System.Drawing.Point(11, 75);
            this.lbHeatTemp1.Name = "lbHeatTemp1";
            this.lbHeatTemp1.Size = new System.Drawing.Size(50, 14);
            this.lbHeatTemp1.TabIndex = 13;
            this.lbHeatTemp1.Text = "Normal:";
            // 
            // lbHeatTempValue4
            // 
            this.lbHeatTempValue4.AutoSize = true;
            this.lbHeatTempValue4.Location = new System.Drawing.Point(242, 151);
            this.lbHeatTempValue4.Name = "lbHeatTempValue4";
            this.lbHeatTempValue4.Size = new System.Drawing.Size(25, 14);
            this.lbHeatTempValue4.TabIndex = 12;
            this.lbHeatTempValue4.Text = "20C";
            // 
            // lbHeatTempValue3
            // 
            this.lbHeatTempValue3.AutoSize = true;
            this.lbHeatTempValue3.Location = new System.Drawing.Point(242, 124);
            this.lbHeatTempValue3.Name = "lbHeatTempValue3";
            this.lbHeatTempValue3.Size = new System.Drawing.Size(25, 14);
            this.lbHeatTempValue3.TabIndex = 11;
            this.lbHeatTempValue3.Text = "20C";
            // 
            // lbHeatTempValue2
            // 
            this.lbHeatTempValue2.AutoSize = true;
            this.lbHeatTempValue2.Location = new System.Drawing.Point(242, 99);
            this.lbHeatTempValue2.Name = "lbHeatTempValue2";
            this.lbHeatTempValue2.Size = new System.Drawing.Size(25, 14);
            this.lbHeatTempValue2.TabIndex = 10;
            this.lbHeatTempValue2.Text = "20C";
            // 
            // lbHeatTempValue1
            // 
            this.lbHeatTempValue1.AutoSize = true;
            this.lbHeatTempValue1.Location = new System.Drawing.Point(242, 74);
            this.lbHeatTempValue1.Name = "lbHeatTempValue1";
            this.lbHeatTempValue1.Size = new System.Drawing.Size(25, 14);
            this.lbHeatTempValue1.TabIndex = 9;
            this.lbHeatTempValue1.Text = "20C";
            // 
            // sbHeatTemp4
            // 
            this.sbHeatTemp4.LargeChange = 1;
            this.sbHeatTemp4.Location = new System.Drawing.Point(92, 148);
            this.sbHeatTemp4.Maximum = 30;
            this.sbHeatTemp4.Minimum = 5;
            this.sbHeatTemp4.Name = "sbHeatTemp4";
            this.sbHeatTemp4.Size = new System.Drawing.Size(147, 17);
            this.sbHeatTemp4.TabIndex = 8;
            this.sbHeatTemp4.Value = 5;
            this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp4_ValueChanged);
            // 
            // sbHeatTemp3
            // 
            this.sbHeatTemp3.LargeChange = 1;
            this.sbHeatTemp3.Location = new System.Drawing.Point(92, 122);
            this.sbHeatTemp3.Maximum = 30;
            this.sbHeatTemp3.Minimum = 5;
            this.sbHeatTemp3.Name = "sbHeatTemp3";
            this.sbHeatTemp3.Size = new System.Drawing.Size(147, 17);
            this.sbHeatTemp3.TabIndex = 7;
            this.sbHeatTemp3.Value = 5;
            this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp3_ValueChanged);
            // 
            // sbHeatTemp2
            // 
            this.sbHeatTemp2.LargeChange = 1;
            this.sbHeatTemp2.Location = new System.Drawing.Point(92, 96);
            this.sbHeatTemp2.Maximum = 30;
            this.sbHeatTemp2.Minimum = 5;
            this.sbHeatTemp2.Name = "sbHeatTemp2";
            this.sbHeatTemp2.Size = new System.Drawing.Size(147, 17);
            this.sbHeatTemp2.TabIndex = 6;
            this.sbHeatTemp2.Value = 5;
            this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp2_ValueChanged);
            // 
            // sbHeatTemp1
            // 
            this.sbHeatTemp1.LargeChange = 1;
            this.sbHeatTemp1.Location = new System.Drawing.Point(92, 72);
            this.sbHeatTemp1.Maximum = 30;
            this.sbHeatTemp1.Minimum = 5;
            this.sbHeatTemp1.Name = "sbHeatTemp1";
            this.sbHeatTemp1.Size = new System.Drawing.Size(147, 17);
            this.sbHeatTemp1.TabIndex = 5;
            this.sbHeatTemp1.Value = 5;
            this.sbHeatTemp1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbHeatTemp1_Scroll);
            this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // chbHeatSwitch
            // 
            this.chbHeatSwitch.AutoSize = true;
            this.chbHeatSwitch.ForeColor = System.Drawing.Color.Blue;
            this.chbHeatSwitch.Location = new System.Drawing.Point(13, 19);
            this.chbHeatSwitch.Name = "chbHeatSwitch";
            this.chbHeatSwitch.Size = new System.Drawing.Size(87, 18);
            this.chbHeatSwitch.TabIndex = 0;
            this.chbHeatSwitch.Text = "ON Heating";
            this.chbHeatSwitch.UseVisualStyleBackColor = true;
            this.chbHeatSwitch.CheckedChanged += new System.EventHandler(this.chbHeatSwitch_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBasic);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(907, 581);
            this.tabControl1.TabIndex = 51;
            // 
            // frmRENVETOZigbeeFloorHeating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(907, 637);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Name = "frmRENVETOZigbeeFloorHeating";
            this.Text = "frmRENVETOZigbeeFloorHeating";
            this.Load += new System.EventHandler(this.frmRENVETOZigbeeFloorHeating_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentValue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpHeatTemp.ResumeLayout(false);
            this.pnlSensor.ResumeLayout(false);
            this.pnlSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSub1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDev1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChn1)).EndInit();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
