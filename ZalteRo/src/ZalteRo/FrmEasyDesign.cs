/*
 * Backs a design window whose device grids (lighting, relay, DMX, curtain, music and button) feed
 * a command-template form embedded in a tab page. Two level editors sit inside the lighting and
 * DMX grids. Editing one writes the typed level into the selected rows and builds a four-byte
 * frame per row, addressed by the row's subnet, device and the IP of the matching online device.
 * Dragging a grid onto the template's target grid runs a handler chosen by the grid's name. The
 * Load handler sorts the shared online-device list, using isLoad to block repeat sorts while it
 * runs, and configures merged columns. A 100 ms timer and the location handler slide the window
 * off a screen edge until an 8-pixel strip remains, and back when the pointer enters it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Drawing;
using System.Net.NetworkInformation;

namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        #region 控件
        private Panel panel1;
        private TabControl tabDevice;
        private ContextMenuStrip cms;
        private ToolStripMenuItem tsmL1;
        private ToolStripMenuItem tsmL2;
        private ToolStripMenuItem tsmL3;
        private ToolStrip toolStrip2;
        private ContextMenuStrip cms2;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmPaste;
        private ImageList imgList;
        private ContextMenuStrip cms3;
        private ToolStripMenuItem tsmC1;
        private ImageList img2;
        private ToolStripMenuItem tsmC2;
        private ContextMenuStrip cms4;
        private ToolStripMenuItem tsmB1;
        private ToolStripMenuItem tsmB2;
        private ContextMenuStrip cms5;
        private ToolStripMenuItem tsmM1;
        private ToolStripMenuItem tsmM2;
        private OpenFileDialog openFileDialog1;
        private TabControl tabSearch;
        private TabPage tab1;
        private TabPage tab2;
        private DataGridView dgvSeach;
        private ToolStripTextBox tsbText;
        private ContextMenuStrip cms6;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmAdd;
        private ToolStripMenuItem tsmDelete;
        private ToolStripDropDownButton tsbList;
        private ToolStripMenuItem tsmTemperature;
        private ToolStripButton tsbSearchlist;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem importRemarkToolStripMenuItem;
        private CheckBox chbSearch;
        private TabControl tabButton;
        private Panel panel4;
        private Panel panel3;
        private ToolStrip toolStrip3;
        private ToolStripDropDownButton tsL2;
        private ToolStripDropDownButton tsL3;
        private ToolStripButton tsL1;
        private Panel panel6;
        private Panel panel5;
        private ToolStrip toolStrip4;
        private ToolStripButton tsC1;
        private ToolStripDropDownButton tsC2;
        private ToolStripDropDownButton tsC3;
        private Panel panel8;
        private Panel panel7;
        private ToolStrip toolStrip5;
        private ToolStripButton tsM1;
        private ToolStripDropDownButton tsM2;
        private ToolStripDropDownButton tsM3;
        private Panel panel10;
        private Panel panel9;
        private ToolStrip toolStrip6;
        private ToolStripButton tsB1;
        private ToolStripDropDownButton tsB2;
        private ToolStripDropDownButton tsB3;
        private Panel panel11;
        private Panel panel12;
        private Splitter splitter2;
        private DataGridViewTextBoxColumn clS1;
        private DataGridViewTextBoxColumn clS2;
        private DataGridViewTextBoxColumn clS3;
        private DataGridViewTextBoxColumn clS4;
        private DataGridViewTextBoxColumn clS5;
        private DataGridViewTextBoxColumn clS6;
        private DataGridViewTextBoxColumn clS7;
        private DataGridViewTextBoxColumn clS8;
        private ToolStripButton tsbExport;
        private ImageList imgList2;
        private ToolStripButton tsbEditTarget;
        private Panel panel13;
        private ToolStrip toolStrip1;
        private ToolStripButton tsR1;
        private ToolStripDropDownButton tsR2;
        private ToolStripDropDownButton tsR3;
        private Panel panel16;
        private Panel panel15;
        private ToolStrip toolStrip7;
        private ToolStripButton tsD1;
        private ToolStripDropDownButton tsD2;
        private ToolStripDropDownButton tsD3;
        private Panel panel14;
        private ToolStripButton tsL4;
        private ToolStripButton tsR4;
        private ToolStripButton tsD4;
        private ToolStripButton tsC4;
        private ToolStripButton tsB4;
        private ToolStripMenuItem tsmFun1;
        private ToolStripMenuItem tsmFun2;
        private ToolStripMenuItem tsmFun3;
        private ToolStripMenuItem tsmDFun1;
        private ToolStripMenuItem tsmCFun1;
        private ToolStripMenuItem tsmMFun1;
        private ToolStripButton tsbAllRemark;
        /// <summary>
        /// These grids share one column layout that the level handlers read by index: 0 supplies
        /// the first payload byte, 1 the subnet, 2 the device, 6 the on/off image, 7 the device
        /// index matched against CsConst.myOnlines, and 8 the level text or the marker "N/A".
        /// </summary>
        public RowMergeView dgvLighting;
        public RowMergeView dgvCurtain;
        public RowMergeView dgvButton;
        public RowMergeView dgvRelay;
        private ImageList img3;
        public DataGridViewTextBoxColumn cl41;
        private DataGridViewTextBoxColumn cl42;
        private DataGridViewTextBoxColumn cl43;
        public DataGridViewTextBoxColumn cl44;
        private DataGridViewTextBoxColumn cl45;
        public DataGridViewTextBoxColumn cl46;
        private DataGridViewImageColumn cl47;
        private DataGridViewTextBoxColumn cl48;
        private DataGridViewTextBoxColumn cl49;
        private DataGridViewTextBoxColumn cl410;
        private DataGridViewTextBoxColumn cl411;
        private Panel panel17;
        private Panel panel19;
        private Panel panel22;
        private Panel panel21;
        private Panel panel2;
        private Panel panel20;
        private Panel panel25;
        private Splitter splitter1;
        private Panel panel24;
        private SaveFileDialog saveFileDialog1;
        public TabPage tabPage1;
        public TabPage tabPage2;
        public TabPage tabPage3;
        public TabPage tabPage4;
        public TabPage tabPage5;
        public TabPage tabPage6;
        public DataGridView dgvMusic;
        public RowMergeView dgvDMX;
        public DataGridViewTextBoxColumn cl11;
        private DataGridViewTextBoxColumn cl12;
        private DataGridViewTextBoxColumn cl13;
        public DataGridViewTextBoxColumn cl14;
        private DataGridViewTextBoxColumn cl15;
        public DataGridViewTextBoxColumn cl16;
        private DataGridViewImageColumn cl17;
        private DataGridViewTextBoxColumn cl18;
        private DataGridViewTextBoxColumn cl19;
        private DataGridViewTextBoxColumn cl110;
        private DataGridViewTextBoxColumn cl111;
        private DataGridViewTextBoxColumn cl112;
        public DataGridViewTextBoxColumn clR1;
        private DataGridViewTextBoxColumn clR2;
        private DataGridViewTextBoxColumn clR3;
        public DataGridViewTextBoxColumn clR4;
        private DataGridViewTextBoxColumn clR5;
        public DataGridViewTextBoxColumn clR6;
        private DataGridViewImageColumn clR7;
        private DataGridViewTextBoxColumn clR8;
        private DataGridViewTextBoxColumn clR9;
        private DataGridViewTextBoxColumn clR10;
        private DataGridViewTextBoxColumn clR11;
        private DataGridViewTextBoxColumn clR12;
        public DataGridViewTextBoxColumn clD1;
        private DataGridViewTextBoxColumn clD2;
        private DataGridViewTextBoxColumn clD3;
        public DataGridViewTextBoxColumn clD4;
        private DataGridViewTextBoxColumn clD5;
        public DataGridViewTextBoxColumn clD6;
        private DataGridViewImageColumn clD7;
        private DataGridViewTextBoxColumn clD8;
        private DataGridViewTextBoxColumn clD9;
        private DataGridViewTextBoxColumn clD10;
        private DataGridViewTextBoxColumn clD11;
        private DataGridViewTextBoxColumn clD12;
        public DataGridViewTextBoxColumn cl21;
        private DataGridViewTextBoxColumn cl22;
        private DataGridViewTextBoxColumn cl23;
        public DataGridViewTextBoxColumn cl24;
        private DataGridViewTextBoxColumn cl25;
        public DataGridViewTextBoxColumn cl26;
        private DataGridViewImageColumn cl27;
        private DataGridViewTextBoxColumn cl28;
        private DataGridViewTextBoxColumn cl29;
        private DataGridViewTextBoxColumn cl210;
        private DataGridViewTextBoxColumn cl211;
        private DataGridViewTextBoxColumn cl212;
        public DataGridViewTextBoxColumn cl31;
        private DataGridViewTextBoxColumn cl32;
        private DataGridViewTextBoxColumn cl33;
        private DataGridViewTextBoxColumn cl34;
        public DataGridViewTextBoxColumn cl35;
        public DataGridViewTextBoxColumn cl36;
        private DataGridViewCheckBoxColumn cl37;
        private DataGridViewTextBoxColumn cl38;
        private DataGridViewTextBoxColumn cl39;
        private DataGridViewTextBoxColumn cl310;
        private DataGridViewTextBoxColumn cl311;
        private DataGridViewTextBoxColumn cl312;
        private DataGridView dgvTargetTmp;
        #endregion

        #region 变量
        bool isReadRemark = false;//控制是否自动读取备注
        int intChannelIndex = 11;

        /// <summary>
        /// 用于窗体自动隐藏
        /// </summary>
        System.Windows.Forms.Timer StopRectTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The screen edge the window is docked to. mStopAnhor sets it on each move and timer1_Tick
        /// reads it; None, Top|Bottom and any other value leave the window where it is.
        /// </summary>
        public AnchorStyles StopAanhor = AnchorStyles.None;
        private List<DataGridView> SearchListTmp = new List<DataGridView>();
        /// <summary>
        /// Level editor placed over dgvLighting; its text-change event drives
        /// txtSceneLight_TextChanged, which does nothing while the editor is hidden.
        /// </summary>
        private SingleChn txtLight = new SingleChn();
        /// <summary>
        /// Level editor placed over dgvDMX, handled by DMXtxtLight_UserControlTextChanged under the
        /// same visibility rule.
        /// </summary>
        private SingleChn DMXtxtLight = new SingleChn();
        List<ControlTargets> copyCMDGroup = new List<ControlTargets>();
        /// <summary>
        /// Set true while a level handler is writing rows and building frames, and cleared at the
        /// end of the handler on every path.
        /// </summary>
        private bool isDimming = false;
        /// <summary>
        /// Hosted as a borderless child form filling tab1; its myTagetsView.dgvTarget grid is the
        /// drop target for drags from the device grids.
        /// </summary>
        frmCmdTemplates TargetTemplates = new frmCmdTemplates();
        private bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// True from just after the sort in FrmEasyDesign_Load until the end of that handler;
        /// getOnlineDeviceTmp returns early for any call made in that span.
        /// </summary>
        private bool isLoad = false;
        private bool isRemaid1 = false;
        private bool isRemaid2 = false;
        private DialogResult dl = DialogResult.OK;

        #endregion
        public FrmEasyDesign()
        {
            InitializeComponent();
            // Each level editor is added as a child control of its grid, so it is drawn within
            // that grid, and it starts hidden.
            txtLight.UserControlTextChanged += txtSceneLight_TextChanged;
            dgvLighting.Controls.Add(txtLight);
            txtLight.Visible = false;
            DMXtxtLight.UserControlTextChanged += DMXtxtLight_UserControlTextChanged;
            dgvDMX.Controls.Add(DMXtxtLight);
            DMXtxtLight.Visible = false;
            // TopLevel must be false before a form can be placed in another control's Controls
            // collection; tab1 is cleared first so the template form is its only child.
            TargetTemplates.FormBorderStyle = FormBorderStyle.None;
            TargetTemplates.TopLevel = false;
            tab1.Controls.Clear();
            tab1.Controls.Add(TargetTemplates);
            TargetTemplates.Dock = DockStyle.Fill;
            // A non-top-level form stays invisible until Show is called, even after it is added to
            // the tab page.
            TargetTemplates.Show();
        }
        /// <summary>
        /// Sends the level typed into DMXtxtLight to every selected dgvDMX row. Rows whose level
        /// cell reads "N/A" get no new value and no frame.
        /// </summary>
        private void DMXtxtLight_UserControlTextChanged(object sender, EventArgs e)
        {
            // Returns when the grid has no valid current row.
            if (dgvDMX.CurrentCell.RowIndex < 0) return;
            if (DMXtxtLight.Visible)
            {
                isDimming = true;
                // The typed text passes through HDLPF.IsNumStringMode with bounds 0 and 100, and
                // the resulting string is written to the current row and to every selected row.
                string bstr = HDLPF.IsNumStringMode(DMXtxtLight.UserControlText, 0, 100);
                // The current row is written even if it is not among the selected rows, so the
                // grid always shows the typed value. A row holding "N/A" keeps its marker.
                if (Convert.ToString(dgvDMX[8, dgvDMX.CurrentCell.RowIndex].Value) != "N/A")
                    dgvDMX[8, dgvDMX.CurrentCell.RowIndex].Value = bstr;
                string str = "";
                // Each selected row gets its own frame, so three selected rows produce three
                // buffers handed to the send list.
                for (int i = 0; i < dgvDMX.SelectedRows.Count; i++)
                {
                    if (dgvDMX.SelectedRows[i].Cells[8].Value.ToString() != "N/A")
                    {
                        dgvDMX.SelectedRows[i].Cells[8].Value = bstr;
                        Byte subNet = Convert.ToByte(dgvDMX.SelectedRows[i].Cells[1].Value.ToString());
                        Byte device = Convert.ToByte(dgvDMX.SelectedRows[i].Cells[2].Value.ToString());
                        //获取设备IP
                        int dIndex = Convert.ToInt32(dgvDMX.SelectedRows[i].Cells[7].Value.ToString());
                        for (int j = 0; j < CsConst.myOnlines.Count; j++)
                        {
                            if (CsConst.myOnlines[j].intDIndex == dIndex)
                            {
                                str = CsConst.myOnlines[j].strIP;
                                break;
                            }
                        }
                        // Frame layout: byte 0 is column 0, byte 1 is the level just written to
                        // column 8, and bytes 2 and 3 are zero. For example, a typed 35 on a row
                        // whose column 0 holds 4 gives {4, 35, 0, 0}. Convert.ToByte throws for
                        // text that is not a whole number from 0 to 255.
                        byte[] tmpbuf = new byte[4];
                        tmpbuf[0] = Convert.ToByte(dgvDMX.SelectedRows[i]
                            .Cells[0].Value.ToString());
                        tmpbuf[1] = Convert.ToByte(dgvDMX.SelectedRows[i].Cells[8].Value.ToString());
                        tmpbuf[2] = 0x00;
                        tmpbuf[3] = 0x00;
                        // A level above zero shows image 1 tagged 100, and a level of zero shows
                        // image 0 tagged 0. Because the value is a byte, these two branches cover
                        // every case.
                        if (tmpbuf[1] > 0)
                        {
                            var image = imgList.Images[1];
                            image.Tag = 100;
                            dgvDMX.SelectedRows[i].Cells[6].Value = image;
                        }
                        else if (tmpbuf[1] == 0)
                        {
                            var image= imgList.Images[0];
                            image.Tag = 0;
                            dgvDMX.SelectedRows[i].Cells[6].Value = image;
                        }
                        // Every row is sent with the same command value and flag arguments; only
                        // the buffer, subnet, device and IP differ from row to row.
                        CsConst.mySends.AddBufToSndList(tmpbuf, 49, subNet, device, false, false, false, false, str,0);
                        // Called after each row's buffer has been added and before the next
                        // selected row is handled.
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            // Runs even when the editor is hidden, so isDimming never stays set after the handler
            // returns.
            isDimming = false;
        }

        /// <summary>
        /// Starts a drag when the left button goes down. The hit test uses the event's coordinates
        /// against the template's target grid. A hit on a valid row first selects that row by
        /// calling the target view's CellClick handler with column 0. A hit on column 0 then starts
        /// a copy drag whose payload is the sender grid.
        /// </summary>
        private void dgvTarget_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = TargetTemplates.myTagetsView.dgvTarget.HitTest(e.X, e.Y);
                int index = hitTest.RowIndex;
                // Make sure the mouse pointer was over an item before
                // dragging.
                if (index >= 0 && index < TargetTemplates.myTagetsView.dgvTarget.RowCount)
                {
                    //设置当前行
                    TargetTemplates.myTagetsView.dgvTarget_CellClick(TargetTemplates.myTagetsView.dgvTarget, new DataGridViewCellEventArgs(0, index));
                }
                if (hitTest.ColumnIndex == 0)
                {
                    DataGridView dgv = (DataGridView)sender;
                    if (dgv == null) return;
                    ((DataGridView)sender).DoDragDrop(dgv, DragDropEffects.Copy);
                }
            }
        }
        /// <summary>
        /// Follows the same steps as DMXtxtLight_UserControlTextChanged but on dgvLighting, with
        /// the same column indexes, N/A rule, four-byte frame, image choice and pause after each
        /// row.
        /// </summary>
        private void txtSceneLight_TextChanged(object sender, EventArgs e)
        {

            if (dgvLighting.CurrentCell.RowIndex < 0) return;
            if (txtLight.Visible)
            {
                isDimming = true;
                string bstr = HDLPF.IsNumStringMode(txtLight.UserControlText, 0, 100);
                if (Convert.ToString(dgvLighting[8, dgvLighting.CurrentCell.RowIndex].Value) != "N/A")
                    dgvLighting[8, dgvLighting.CurrentCell.RowIndex].Value = bstr;
                string str = "";
                for (int i = 0; i < dgvLighting.SelectedRows.Count; i++)
                {
                    if (dgvLighting.SelectedRows[i].Cells[8].Value.ToString() != "N/A")
                    {
                        dgvLighting.SelectedRows[i].Cells[8].Value = bstr;
                        Byte subNet = Convert.ToByte(dgvLighting.SelectedRows[i].Cells[1].Value.ToString());
                        Byte device = Convert.ToByte(dgvLighting.SelectedRows[i].Cells[2].Value.ToString());
                        //获取设备IP
                        int dIndex = Convert.ToInt32(dgvLighting.SelectedRows[i].Cells[7].Value.ToString());
                        for (int j = 0; j < CsConst.myOnlines.Count; j++)
                        {
                            if (CsConst.myOnlines[j].intDIndex == dIndex)
                            {
                                str = CsConst.myOnlines[j].strIP;
                                break;
                            }
                        }
                        byte[] tmpbuf = new byte[4];
                        tmpbuf[0] = Convert.ToByte(dgvLighting.SelectedRows[i].Cells[0].Value.ToString());
                        tmpbuf[1] = Convert.ToByte(dgvLighting.SelectedRows[i].Cells[8].Value.ToString());
                        tmpbuf[2] = 0x00;
                        tmpbuf[3] = 0x00;
                        if (tmpbuf[1] > 0)
                        {
                            Image image= imgList.Images[1];
                            image.Tag = 100;
                            dgvLighting.SelectedRows[i].Cells[6].Value = image;
                        }
                        else if(tmpbuf[1]==0)
                        {
                            Image image = imgList.Images[0];
                            image.Tag = 0;
                            dgvLighting.SelectedRows[i].Cells[6].Value = image;
                        }
                        CsConst.mySends.AddBufToSndList(tmpbuf, 49, subNet, device, false, false, false, false, str,0);
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            isDimming = false;
        }
        /// <summary>
        /// Sorts the shared CsConst.myOnlines list in place and has no other effect. The sort keys,
        /// in order, are the display name (the first element returned by
        /// DeviceTypeList.GetDisplayInformationFromPublicModeGroup for the device type), bytSub,
        /// bytDev, and finally the DevName text after the first backslash. For example, two entries
        /// with the same display name on subnet 1 put device 3 before device 12. It returns at once
        /// while isLoad is true.
        /// </summary>
        void getOnlineDeviceTmp()
        {
            if (isLoad) return;
            //排序
            CsConst.myOnlines.Sort(new Comparison<DevOnLine>(delegate (DevOnLine p1, DevOnLine p2)
            {
                int pResult;

                string[] strArray1 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(p1.DeviceType);
                string name1 = strArray1[0];
                string[] strArray2 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(p2.DeviceType);
                string name2 = strArray2[0];

                pResult = name1.CompareTo(name2);

                // Subnet and device are compared only when the display names tie, so a name that
                // sorts earlier always wins, whatever the addresses.
                if (pResult == 0)
                {
                    if (p1.bytSub.CompareTo(p2.bytSub) < 0)
                        pResult = -1;
                    else if (p1.bytSub.CompareTo(p2.bytSub) > 0)
                        pResult = 1;
                    else
                    {
                        if (p1.bytDev.CompareTo(p2.bytDev) < 0)
                            pResult = -1;
                        else if (p1.bytDev.CompareTo(p2.bytDev) > 0)
                            pResult = 1;
                        else
                            pResult = p1.DevName.Split('\\')[1].ToString().CompareTo(p2.DevName.Split('\\')[1].ToString());
                    }
                }
                return pResult;

            }));
        }
        /// <summary>
        /// Order matters here. The sort runs before isLoad is set, so it takes effect. isLoad then
        /// stays true through merge setup, CreatDatagridview, text loading, the first tab refresh
        /// and getButtonDevice, and is cleared at the end.
        /// </summary>
        private void FrmEasyDesign_Load(object sender, EventArgs e)
        {
            // DragEnter keeps the target view's own handler, while DragDrop is routed to this
            // form, which maps the dragged grid to a command handler.
            TargetTemplates.myTagetsView.dgvTarget.DragEnter += TargetTemplates.myTagetsView.dgvTarget_DragEnter;
            TargetTemplates.myTagetsView.dgvTarget.DragDrop += dgvTarget_DragDrop;
            TargetTemplates.myTagetsView.isShowControls = true;
            TargetTemplates.myTagetsView.tsmDelAll.Visible = true;
            TargetTemplates.myTagetsView.tsmDelSel.Visible = true;
            getOnlineDeviceTmp();
            isLoad = true;
            // Each RowMergeView is given three column names to merge: cl15, cl16 and cl111 on
            // dgvLighting, and the columns with the same suffixes on the relay, DMX, curtain and
            // button grids.
            dgvLighting.MergeColumnNames.Add(cl15.Name.ToString());
            dgvLighting.MergeColumnNames.Add(cl16.Name.ToString());
            dgvLighting.MergeColumnNames.Add(cl111.Name.ToString());
            dgvRelay.MergeColumnNames.Add(clR5.Name.ToString());
            dgvRelay.MergeColumnNames.Add(clR6.Name.ToString());
            dgvRelay.MergeColumnNames.Add(clR11.Name.ToString());
            dgvDMX.MergeColumnNames.Add(clD5.Name.ToString());
            dgvDMX.MergeColumnNames.Add(clD6.Name.ToString());
            dgvDMX.MergeColumnNames.Add(clD11.Name.ToString());
            dgvCurtain.MergeColumnNames.Add(cl25.Name.ToString());
            dgvCurtain.MergeColumnNames.Add(cl26.Name.ToString());
            dgvCurtain.MergeColumnNames.Add(cl211.Name.ToString());
            dgvButton.MergeColumnNames.Add(cl45.Name.ToString());
            dgvButton.MergeColumnNames.Add(cl46.Name.ToString());
            dgvButton.MergeColumnNames.Add(cl411.Name.ToString());
            // Only the tick handler and the 100 ms interval are assigned here.
            StopRectTimer.Tick += timer1_Tick;
            StopRectTimer.Interval = 100;
            CreatDatagridview();
            //显示控件文本
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Called directly with null sender and event args, so this call depends on that
            // handler not reading either one.
            tabDevice_SelectedIndexChanged(null, null);
            getButtonDevice();
            isLoad = false;
        }
        /// <summary>
        /// 拖拽数据到获取命令的datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTarget_DragDrop(object sender, DragEventArgs e)
        {
            // DoDragDrop stores an object payload under its runtime type name. A drag started from
            // a RowMergeView is therefore found only by the RowMergeView check, while a grid whose
            // runtime type is DataGridView matches the first check.
            if (e.Data.GetDataPresent(typeof(DataGridView)) ||
                e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                DataGridView dgv = null;
                if (e.Data.GetDataPresent(typeof(DataGridView))) dgv = (DataGridView)e.Data.GetData(typeof(DataGridView));
                else if (e.Data.GetDataPresent(typeof(RowMergeView))) dgv = (DataGridView)e.Data.GetData(typeof(RowMergeView));
                if (dgv != null)
                {
                    // Matching is by Name. Lighting, relay and DMX share one handler; curtain,
                    // music and button each have their own; drops from any other grid are ignored.
                    // Each handler is called with null sender and args.
                    if (dgv.Name == dgvLighting.Name || dgv.Name == dgvRelay.Name || dgv.Name == dgvDMX.Name)
                    {
                        creatTargetInformationToolStripMenuItem_Click(null, null);
                    }
                    else if (dgv.Name == dgvCurtain.Name)
                    {
                        tsmC1_Click(null, null);
                    }
                    else if (dgv.Name == dgvMusic.Name)
                    {
                        tsmM1_Click(null, null);
                    }
                    else if (dgv.Name == dgvButton.Name)
                    {
                        tsmB1_Click(null, null);
                    }
                }
            }
        }
        #region 窗体自动隐藏


        /// <summary>
        /// With the pointer inside Bounds, the window is pulled fully onto its docked edge and
        /// brought to the front. Otherwise it is pushed out until only 8 pixels remain on screen.
        /// For example, a 600-high window docked to Top moves to Y = (600 - 8) * -1 = -592. Right
        /// and Bottom use the primary screen's size, so on a 1920-wide screen a Right-docked window
        /// hides at X = 1912.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Bounds.Contains(Cursor.Position))
            {
                switch (StopAanhor)
                {
                    case AnchorStyles.Top:
                        this.Location = new System.Drawing.Point(this.Location.X, 0);
                        this.BringToFront();
                        break;
                    case AnchorStyles.Left:
                        this.Location = new System.Drawing.Point(0, this.Location.Y);
                        this.BringToFront();
                        break;
                    case AnchorStyles.Right:
                        this.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - this.Width, this.Location.Y);
                        this.BringToFront();
                        break;
                    case AnchorStyles.Bottom:
                        this.Location = new System.Drawing.Point(this.Location.X, Screen.PrimaryScreen.Bounds.Height - this.Height);
                        this.BringToFront();
                        break;
                    // Top|Bottom and every unlisted value leave the window in place while the
                    // pointer is inside.
                    case AnchorStyles.Bottom | AnchorStyles.Top:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (StopAanhor)
                {
                    case AnchorStyles.Top:
                        this.Location = new System.Drawing.Point(this.Location.X, (this.Height - 8) * -1);
                        break;
                    case AnchorStyles.Left:
                        this.Location = new System.Drawing.Point(-1 * (this.Width - 8), this.Location.Y);
                        break;
                    case AnchorStyles.Right:
                        this.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - 8, this.Location.Y);
                        break;
                    case AnchorStyles.Bottom:
                        this.Location = new System.Drawing.Point(this.Location.X, Screen.PrimaryScreen.Bounds.Height - 8);
                        break;
                    // The same values also leave the window in place when the pointer is outside,
                    // so an undocked window is never hidden.
                    case AnchorStyles.Bottom | AnchorStyles.Top:
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 控制吸附方位
        /// </summary>
        private void mStopAnhor()
        {
            // The checks run in order and the first match wins. A window touching both the top and
            // left edges counts as undocked, top is checked before left, left before right, and
            // right before bottom. Right is chosen when Left >= screen width minus window width;
            // for example, an 800-wide window on a 1920-wide primary screen docks right from Left
            // = 1120. Only the primary screen is measured.
            if (this.Top <= 0 && this.Left <= 0)
            {
                StopAanhor = AnchorStyles.None;

            }
            else if (this.Top <= 0)
            {
                StopAanhor = AnchorStyles.Top;
            }
            else if (this.Left <= 0)
            {
                StopAanhor = AnchorStyles.Left;
            }
            else if (this.Left >= Screen.PrimaryScreen.Bounds.Width - this.Width)
            {
                StopAanhor = AnchorStyles.Right;
            }
            else if (this.Top >= Screen.PrimaryScreen.Bounds.Height - this.Height)
            {
                StopAanhor = AnchorStyles.Bottom;
            }
            else
            {
                StopAanhor = AnchorStyles.None;
            }
        }
        /// <summary>
        /// 窗体位置变化时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hide_LocationChanged(object sender, EventArgs e)
        {
            // Runs on every move, including the moves made by timer1_Tick, so StopAanhor always
            // reflects the window's latest position.
            mStopAnhor();
        }
        #endregion
    }
}
