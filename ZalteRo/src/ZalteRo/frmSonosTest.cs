/*
 * Fills a grid with the functions of one device picked from a driver tree, then sends test
 * commands for them to a gateway over TCP. On load, AdvanceGateway supplies the device list, one
 * tree node per device is added, and the shared socket is connected. Double-clicking a node
 * decodes each function's SID into grid rows, and addControlstoDgv then places an editor control
 * over the value column of each row. Changing an editor, or choosing the context-menu item, builds
 * a JSON command from that row's cells and sends it through TcpMessage, which appends the reply to
 * strRevData. Scroll and resize events re-place every editor so it stays over its row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using static ZalteRo.AdvanceGateway;
using System.Drawing.Imaging;

namespace ZalteRo
{
    public partial class frmSonosTest : Form
    {
        #region Variable and Property
        /// <summary>
        /// Static, so every instance of this form shares it; Load overwrites it and reads the
        /// gateway IP from it.
        /// </summary>
        private static NetworkInForm networkinfo;
        /// <summary>
        /// Running counter for node Tags; each node's Tag is its position in
        /// deviceLists.fileNameList, which the double-click handler uses as the index.
        /// </summary>
        private int itvDriverNodeStag = 0;
        /// <summary>
        /// Replaced in Load by the IP from networkinfo before the socket connects.
        /// </summary>
        public string strGatewayIp = "192.168.1.1";
        public int iGatewayPort = 9802;
        /// <summary>
        /// Log shown on a double-click of lblTop; TcpMessage appends one timestamped line per
        /// command sent.
        /// </summary>
        public string strRevData = "";

        /// <summary>
        /// Created in Load; the double-click handler reads deviceLists from it, so it is null if
        /// the form was never loaded.
        /// </summary>
        private AdvanceGateway oAdvanceGateway = null;
        /// <summary>
        /// Grid column over which RENVETOSysPF.addcontrols places the editors; 4 is cl4, the value
        /// column, in the column order cl1, cl2, cl7, cl3, cl4, cl5, cl6.
        /// </summary>
        public int ControlIndex = 4;
        /// <summary>
        /// Makes editor names unique across refills ("Control0", "Control1", ...); the "Control"
        /// prefix is what setAllVisible looks for.
        /// </summary>
        public int ControCount = 0;
        /// <summary>
        /// Same column as ControlIndex; temp_TextChanged writes an editor's value here and then
        /// reads it back to build the command.
        /// </summary>
        public int ValueIndex = 4;
        /// <summary>
        /// Columns 5 and 6 (hidden cl5 and cl6) hold the target type and property numbers decoded
        /// from the SID; addControlstoDgv reads them to pick the editor type.
        /// </summary>
        public int intTargetTypeIndex = 5;
        public int intPropertieIndex = 6;
        public int intSidIndex = 3;
        #endregion
        /// <summary>
        /// The ProjectName argument is not read by the constructor.
        /// </summary>
        public frmSonosTest(String ProjectName)
        {
            InitializeComponent();
        }

        #region TCP通讯
        /// <summary>
        /// Created with the form and connected once in Load; every later TcpMessage call sends on
        /// this same connection.
        /// </summary>
        Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        #endregion

        private void frmSonosTest_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting both limits to the current size keeps the window from being resized.
                MinimumSize = Size;
                MaximumSize = Size;

                //树状目录名称和图标

                //公共区
                oAdvanceGateway = new AdvanceGateway();
                // These gateway calls run before the tree is built because the loop below reads
                // deviceLists.fileNameList, which they fill.
                oAdvanceGateway.UploadJsonFileInfo();
                oAdvanceGateway.ReadDefaultInfo();
                oAdvanceGateway.getDriverInfo(6, 0);

                oAdvanceGateway.GetNameList(6, 0, 1);//得到这个控制器的各种对象的数量。
                //加载树状菜单
                networkinfo = new NetworkInForm(6, 0, 0);
                // A failed Connect throws before the loop runs, and the empty catch below drops
                // it, so the tree then stays empty with no message shown.
                strGatewayIp = networkinfo.strIP;
                clientSocket.Connect(strGatewayIp, iGatewayPort);
                // One node per entry in fileNameList, in list order, so a node's Tag equals its
                // list index.
                for (int i = 0; i < oAdvanceGateway.deviceLists.fileNameList.Count; i++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = oAdvanceGateway.deviceLists.fileNameList[i].myUIDInfo.name;
                    // Example: the third entry gets Tag 2, and a double-click on that node reads
                    // fileNameList[2].
                    tn.Tag = itvDriverNodeStag;
                    itvDriverNodeStag++;
                    tn.ImageIndex = 2;
                    tn.SelectedImageIndex = 3;
                    tvDriver.Nodes.Add(tn);
                }
            }
            catch
            {

            }
        }
        #region 树状目录需要调用的函数方法
        /// <summary>
        /// 点击目录节点时候的方法
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="node"></param>
        private void SetNodeCheckStatus(TreeNode tn, TreeNode node)
        {
            // Unchecks every node in the subtree of tn except node, so at most the node just
            // checked keeps its check.
            if (tn == null) return;
            // Setting Checked from code raises AfterCheck again with TreeViewAction.Unknown, which
            // the guard in tvDriver_AfterCheck ignores, so this recursion does not start itself
            // again.
            if (tn != node)
            {
                tn.Checked = false;
            }
            foreach (TreeNode tn2 in tn.Nodes)
            {
                if (tn2 != node)
                {
                    tn2.Checked = false;
                }
                SetNodeCheckStatus(tn2, node);
            }
        }
        /// <summary>
        /// 树状目录节点选中替换选中状态图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDriver_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only checks made by the user reach this branch; changes made in SetNodeCheckStatus
            // arrive with Action Unknown and are skipped.
            if (e.Action != TreeViewAction.Unknown)
            {
                foreach (TreeNode tn in tvDriver.Nodes)
                    SetNodeCheckStatus(tn, e.Node);

                string strType = e.Node.Text;
            }
        }
        /// <summary>
        /// 设置树状目录菜单的风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDriver_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree is in OwnerDrawText mode; the selected node gets a steel-blue background
            // with white text, and every other node is drawn by the system.
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.SteelBlue), e.Bounds);
                e.Graphics.DrawString(e.Node.Text, tvDriver.Font, new SolidBrush(System.Drawing.Color.White), e.Bounds.Location);
            }
            else
            {
                // DrawDefault hands drawing back to the TreeView for nodes that are not selected.
                e.DrawDefault = true;
            }

        }

        #endregion
        /// <summary>
        /// True while the tree is hidden; each click on btnChooseArea flips it together with the
        /// arrow text, the icon and the tree's visibility.
        /// </summary>
        bool change = true;
        /// <summary>
        /// 是否显示左侧菜单栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseArea_Click(object sender, EventArgs e)
        {
            if (change == true)
            {
                btnChooseArea.Text = "Driver" + "  ∨";
                tvDriver.Visible = true;
                change = false;
                btnChooseArea.ImageIndex = 1;
            }
            else
            {
                btnChooseArea.Text = "Driver" + "  ＞";
                tvDriver.Visible = false;
                change = true;
                btnChooseArea.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the grid for the device of the double-clicked node: it hides the old editors,
        /// clears the rows, adds one row per function of every object, then creates the new
        /// editors.
        /// </summary>
        private void tvDriver_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvDriver.SelectedNode = e.Node;
            TreeNode a = tvDriver.SelectedNode;
            if (a == null) return;
            // The value column is hidden while rows are rebuilt; addControlstoDgv shows it again
            // when there is at least one row.
            if (cl4.Visible == true) cl4.Visible = false;
            setAllVisible(false);
            dgvSidandValue.Rows.Clear();

            // Convert.ToInt16(a.Tag) turns the node Tag back into the fileNameList index set in
            // Load.
            if (oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects.Count > 0)
            {
                // Rows are cleared above and appended one at a time, so this counter always equals
                // the index of the row just added.
                int indexcount = 0;
                for (int h = 0; h < oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects.Count; h++)
                {
                    for (int y = 0; y < oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects[h].function.Count; y++)
                    {
                        string strCode = oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects[h].function[y].sid;

                        string strMyAcBeginCode = "";//入口
                        string strType = oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects[h].function[y].attr.type;
                        // Maps the function's attr.type to a display label; an unknown type leaves
                        // the label empty, and the raw type is then shown instead.
                        if (strType == "switch")
                            strMyAcBeginCode = "开关";//开关号
                        if (strType == "volume")
                            strMyAcBeginCode = "音量调节";//音量调节
                        if (strType == "songStep")
                            strMyAcBeginCode = "上下曲";//上下曲
                        if (strType == "source")
                            strMyAcBeginCode = "选源";//选源
                        if (strType == "mode")
                            strMyAcBeginCode = "模式";//模式
                        if (strType == "selectedSong")
                            strMyAcBeginCode = "选曲";//选曲
                        if (strType == "search")
                            strMyAcBeginCode = "搜索";//搜索
                        if (strType == "subscribePlayback")
                            strMyAcBeginCode = "注册监听播放状态消息";//注册监听播放状态消息
                        if (strType == "getPlaybackStatus")
                            strMyAcBeginCode = "获取当前播放状态";//获取状态
                        if (strType == "getCurrentSongInfo")
                            strMyAcBeginCode = "获取当前歌曲信息";//获取当前播放的歌名，作者等
                        if (strType == "seek")
                            strMyAcBeginCode = "Seek（从几毫秒播放）";//选择毫秒数播放
                        if (strType == "seekRelative")
                            strMyAcBeginCode = "SeekRelative（快进、快退功能）";//快进、快退功能
                        if (strType == "subscribeFavorite")
                            strMyAcBeginCode = "注册监听Favorite播放列表";//注册监听Favorite播放列表
                        if (strType == "getFavorite")
                            strMyAcBeginCode = "获取Favorite播放列表";//获取Favorite播放列表
                        if (strType == "subscribeGroup")
                            strMyAcBeginCode = "注册监听组消息";//注册监听组消息
                        if (strType == "getGroup")
                            strMyAcBeginCode = "获取组信息";//获取组信息
                        if (strType == "createGroup")
                            strMyAcBeginCode = "创建组";//创建组
                        if (strType == "modifyGroup")
                            strMyAcBeginCode = "修改组成员";//修改组成员
                        if (strType == "setGroup")
                            strMyAcBeginCode = "设置组成员";//设置组成员
                        if (strType == "subscribeGroupVolume")
                            strMyAcBeginCode = "注册监听组音量";//注册监听组音量
                        if (strType == "getGroupVolume")
                            strMyAcBeginCode = "获取组音量";//获取组音量
                        if (strType == "setGroupVolume")
                            strMyAcBeginCode = "设置组音量";//设置组音量
                        if (strType == "setGroupVolumeMute")
                            strMyAcBeginCode = "设置组音量静音";//设置组音量静音
                        if (strType == "setGroupRelativeVolume")
                            strMyAcBeginCode = "设置组关系音量";//设置组关系音量
                        if (strType == "setTvPowerState")
                            strMyAcBeginCode = "Tv Power";//电视开关机
                        if (strType == "loadCloudQueue")
                            strMyAcBeginCode = "加载云音乐";//加载云音乐
                        if (strType == "subscribePlayerVolume")
                            strMyAcBeginCode = "注册监听单个Sonos音量";//注册监听单个Sonos音量
                        if (strType == "getPlayerVolume")
                            strMyAcBeginCode = "获取单个Sonos音量";//获取单个Sonos音量
                        if (strType == "setPlayerVolume")
                            strMyAcBeginCode = "设置单个Sonos音量";//设置单个Sonos音量
                        if (strType == "setPlayerMute")
                            strMyAcBeginCode = "设置单个Sonos音量静音";//设置单个Sonos音量静音
                        if (strType == "setPlayerRelativeVolume")
                            strMyAcBeginCode = "设置单个Sonos关系音量";//设置单个Sonos关系音量
                        if (strType == "subscribePlayLists")
                            strMyAcBeginCode = "注册监听播放列表";//注册监听播放列表
                        if (strType == "getPlaylists")
                            strMyAcBeginCode = "获取所有播放列表";//获取所有播放列表
                        if (strType == "getPlaylist")
                            strMyAcBeginCode = "获取指定播放列表的所有歌曲信息";//获取播放列表信息
                        if (strType == "loadPlayList")
                            strMyAcBeginCode = "加载指定播放列表";//加载播放列表
                        if (strType == "getAllCurrentSongInfo")
                            strMyAcBeginCode = "获取当前播放歌曲所有信息";//获取当前播放歌曲所有信息
                        // These two checks run after the exact matches and ignore case, so any
                        // type containing both RESET and SWITCH, or containing DIMMER, gets these
                        // labels instead.
                        if (strType.ToUpper().Contains("RESET") && strType.ToUpper().Contains("SWITCH"))
                        {
                            strMyAcBeginCode = "自动复位开关";
                        }
                        if (strType.ToUpper().Contains("DIMMER"))
                        {
                            strMyAcBeginCode = "调光";
                        }
                        string strMyCode = oAdvanceGateway.deviceLists.fileNameList[Convert.ToInt16(a.Tag)].myUIDInfo.objects[h].type;
                        // The SID must be at least 16 hex characters, or Substring throws; nothing
                        // in this handler catches it. Characters 0-7 hold the device word, 8-9 the
                        // target type, 10-11 the property and 12-15 a trailing code.
                        string strTargetStype = strCode.Substring(0, 8);
                        string strPrarms = strCode.Substring(8, 2);
                        string strKeyNumber = strCode.Substring(10, 2);
                        string strAcCode = strCode.Substring(12, 4);

                        // Parsing the first 8 hex characters and printing them with "X8" gives the
                        // same 8 digits in upper case, which are then split into two 16-bit
                        // halves.
                        long sAcCode = Convert.ToInt64(strTargetStype, 16);
                        byte sKeyNumber = Convert.ToByte(strPrarms, 16);
                        int outvalue = Convert.ToInt32(strAcCode, 16);
                        string strParams = strCode.Substring(8, 8);
                        int intbytTargetType = Convert.ToInt32(strParams.Substring(0, 2), 16);
                        int intbytPropertie = Convert.ToInt32(strParams.Substring(2, 2), 16);

                        // Example: SID "2003010208090000" gives "20030102", so intDeviceType =
                        // 0x2003 and intSid = 0x0102 = 258.
                        string strBigEndian = sAcCode.ToString("X8");
                        int intDeviceType = Convert.ToInt32(strBigEndian.Substring(0, 4), 16);
                        int intSid = Convert.ToInt32(strBigEndian.Substring(4, 4), 16);
                        DriverType sDirverType = DriverType.buspro;
                        FileTye sfiletype = FileTye.FileScene;
                        int iAcCode = 0;
                        // The top nibble of intDeviceType is taken as the file type only when it
                        // is 1 to 4; for 0x2003 it is 2, and any other nibble gives Unkonw.
                        if ((((intDeviceType & 0xf000) >> 12) >= 1) && (((intDeviceType & 0xf000) >> 12) <= 4))//判断file类型
                            sfiletype = (FileTye)((intDeviceType & 0xf000) >> 12);
                        else
                            sfiletype = FileTye.Unkonw;
                        // The low 12 bits are taken as the driver type only when they are 1 to 12
                        // (3 for 0x2003); any other value falls back to HomeServer.
                        if ((((intDeviceType & 0x0fff) >= 1) && (((intDeviceType & 0x0fff) <= 12))))
                            sDirverType = (DriverType)(intDeviceType & 0x0fff);
                        else
                            sDirverType = DriverType.HomeServer;
                        iAcCode = intSid;
                        if (sDirverType == DriverType.buspro)
                        {
                            // intSid is 16 bits, so /256 and %256 both fit in a byte; for 258 this
                            // gives 1 and 2.
                            var Netid = Convert.ToByte(iAcCode / 256);
                            var Subid = Convert.ToByte(iAcCode % 256);

                        }


                        // Cells filled: 0 the object type, 1 the raw attr type (hidden cl2), 2 the
                        // label, 3 the SID, 5 and 6 the target type and property as numbers.
                        dgvSidandValue.Rows.Add();
                        dgvSidandValue.Rows[indexcount].Cells[0].Value = strMyCode;
                        dgvSidandValue.Rows[indexcount].Cells[1].Value = strType;
                        if (strMyAcBeginCode == "")
                            dgvSidandValue.Rows[indexcount].Cells[2].Value = strType;
                        else
                            dgvSidandValue.Rows[indexcount].Cells[2].Value = strMyAcBeginCode;
                        // An all-zero SID leaves the SID cell empty; sending from such a row then
                        // fails on the null cell and is caught only in the debug output.
                        if (strCode != "0000000000000000")
                            dgvSidandValue.Rows[indexcount].Cells[intSidIndex].Value = strCode;
                        // For the example SID, target type "08" becomes 8 and property "09"
                        // becomes 9; these numbers later choose the editor and the command kind.
                        dgvSidandValue.Rows[indexcount].Cells[intTargetTypeIndex].Value = intbytTargetType;
                        dgvSidandValue.Rows[indexcount].Cells[intPropertieIndex].Value = intbytPropertie;
                        indexcount++;
                    }
                }
            }
            //添加控件
            addControlstoDgv();
        }
        private void TcpMessage(string msg)
        {

            // A null message sends nothing and adds no line to the log.
            if (msg == null)
                return; string str = msg;

            string strRevData = string.Empty;

            // The text is sent as bytes in the system default ANSI code page, and the reply is
            // decoded with the same encoding.
            clientSocket.Send(Encoding.Default.GetBytes(msg));
            // Set after the send, but before the first Receive, so every read below waits at most
            // 3 seconds.
            clientSocket.ReceiveTimeout = 3000;
            List<byte> listBytes = new List<byte>();
            byte[] bytes = new byte[4096];
            int i;
            try
            {
                // Reads in 4 KB chunks until the peer closes or a chunk comes back shorter than
                // the buffer; a reply that is an exact multiple of 4096 bytes therefore leads to
                // one more Receive, which waits up to the timeout.
                while ((i = clientSocket.Receive(bytes)) > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        listBytes.Add(bytes[j]);
                    }
                    // A short chunk is taken as the end of the reply.
                    if (i < bytes.Length) break;
                }
            }
            catch (Exception ex)
            {
                // A timeout or socket error shows the exception text; any bytes read before it are
                // still logged below.
                MessageBox.Show(ex.ToString());
            }
            if (listBytes.Count > 0)
            {
                strRevData = Encoding.Default.GetString(listBytes.ToArray(), 0, listBytes.Count);
            }

            // The local strRevData holds only this reply; the field this.strRevData keeps the
            // whole log, and an empty reply still adds a line with just the timestamp and "-".
            this.strRevData = this.strRevData + DateTime.Now.ToString() + "-" + strRevData + "\r\n";
        }

        private void dgvSidandValue_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu is attached on the first right-button press and stays attached
            // after that.
            if (e.Button == MouseButtons.Right)
            {
                dgvSidandValue.ContextMenuStrip = cmsType;
            }
        }
        private void temp_TextChanged(object sender, EventArgs e)
        {
            int rowindex = 0;
            string myValue = "";
            try
            {
                // Shared handler for all five editor types; each one reports the grid row it
                // belongs to, through RowIndex or, for a CheckBox, its Tag.
                if (sender is userSwitch)
                {
                    rowindex = (sender as userSwitch).RowIndex;
                    myValue = (sender as userSwitch).UserControlText.ToString();
                }
                else if (sender is SingleChn2)
                {
                    rowindex = (sender as SingleChn2).RowIndex;
                    myValue = (sender as SingleChn2).UserControlText.ToString();
                }
                else if (sender is userRGB)
                {
                    rowindex = (sender as userRGB).RowIndex;
                    myValue = (sender as userRGB).UserControlText.ToString();
                    // UserControlText is a comma-separated list whose field 0 sits in the low byte
                    // when the colour is not RGB-only.
                    if ((sender as userRGB).isJustRGB)
                    {
                        // RGB-only packs fields 1, 2 and 3 as R<<16 | G<<8 | B; for example
                        // "0,255,128,64" gives 255*65536 + 128*256 + 64 = 16744512.
                        myValue = Convert.ToString((Convert.ToByte(myValue.Split(',')[1]) << 16) + (Convert.ToByte(myValue.Split(',')[2]) << 8) + Convert.ToByte(myValue.Split(',')[3]));

                    }
                    else
                    {
                        // Fields 1, 2 and 3 go to the top three bytes and field 0 to the lowest; a
                        // first field of 128 or more gives a negative int, because 128<<24 exceeds
                        // int.MaxValue.
                        myValue = Convert.ToString((Convert.ToByte(myValue.Split(',')[1]) << 24) + (Convert.ToByte(myValue.Split(',')[2]) << 16) + (Convert.ToByte(myValue.Split(',')[3]) << 8) + Convert.ToByte(myValue.Split(',')[0]));
                    }
                }
                else if (sender is userText)
                {
                    rowindex = (sender as userText).RowIndex;
                    myValue = (sender as userText).UserControlText.ToString();
                }
                else if (sender is CheckBox)
                {
                    // The CheckBox stores its row in Tag, and Checked becomes "1" or "0".
                    rowindex = Convert.ToInt32((sender as CheckBox).Tag);
                    myValue = Convert.ToByte((sender as CheckBox).Checked).ToString();
                }
                // The new value goes into column ValueIndex of the editor's row before the command
                // is built from that row.
                dgvSidandValue[ValueIndex, rowindex].Value = myValue;
                // The command below is built from the row just written.
                int intSelectedRowIndex = rowindex;
                string strsid = dgvSidandValue.Rows[intSelectedRowIndex].Cells[intSidIndex].Value.ToString();
                string strtype = dgvSidandValue.Rows[intSelectedRowIndex].Cells[1].Value.ToString();
                string strmytype = dgvSidandValue.Rows[intSelectedRowIndex].Cells[0].Value.ToString();
                // Characters 8-15 of the SID; the first two hex digits are the target type and the
                // next two the property, as in the double-click handler.
                string strSidPartWithoutTimer = strsid.Substring(8, 8);
                int bytTargetType1 = Convert.ToInt32(strSidPartWithoutTimer.Substring(0, 2), 16);
                int bytPropertie1 = Convert.ToInt32(strSidPartWithoutTimer.Substring(2, 2), 16);
                // Convert.ToInt16 accepts only -32768 to 32767; a larger value, such as most
                // packed RGB colours, throws here, so no command is sent and only the debug output
                // records it.
                int value = Convert.ToInt16(dgvSidandValue.Rows[intSelectedRowIndex].Cells[ValueIndex].Value);
                ZalteRo.offlinemode.RunJSON oJson = new ZalteRo.offlinemode.RunJSON();
                string cmd = "";
                // Target type 8 with a property above 7 goes out as an event command that also
                // carries the property and both type cells; every other row goes out as a plain
                // write of the SID and the value.
                if (bytTargetType1 == 0x08 && bytPropertie1 > 0x07)
                {
                    cmd = oJson.sendEventJson(bytPropertie1, strsid, value, strtype, strmytype);
                }
                else
                {
                    cmd = oJson.sendWriteJson(strsid, value);
                }
                TcpMessage(cmd);

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(myValue.ToString() + "-" + rowindex.ToString());
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }

        private void dgvSidandValue_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Every editor is passed again with its row to RENVETOSysPF.addcontrols for column
                // ControlIndex, so the editors follow the grid when its size changes; a CheckBox's
                // row comes from its Tag.
                for (int i = 0; i < dgvSidandValue.Controls.Count; i++)
                {
                    if (dgvSidandValue.Controls[i] is SingleChn2)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                       (dgvSidandValue.Controls[i] as SingleChn2).RowIndex,
                        dgvSidandValue.Controls[i],
                        dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is userSwitch)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                     (dgvSidandValue.Controls[i] as userSwitch).RowIndex,
                      dgvSidandValue.Controls[i],
                      dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is userRGB)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                      (dgvSidandValue.Controls[i] as userRGB).RowIndex,
                       dgvSidandValue.Controls[i],
                       dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is userText)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                     (dgvSidandValue.Controls[i] as userText).RowIndex,
                      dgvSidandValue.Controls[i],
                      dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is CheckBox)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                     Convert.ToInt32((dgvSidandValue.Controls[i] as CheckBox).Tag),
                      dgvSidandValue.Controls[i],
                      dgvSidandValue, 5, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvSidandValue_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // All editors are hidden first, then each is handed back to addcontrols for its
                // row, so the grid is repainted after every scroll step.
                setAllVisible(false);
                for (int i = 0; i < dgvSidandValue.Controls.Count; i++)
                {
                    if (dgvSidandValue.Controls[i] is userSwitch)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                        (dgvSidandValue.Controls[i] as userSwitch).RowIndex,
                         dgvSidandValue.Controls[i],
                         dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is SingleChn2)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                       (dgvSidandValue.Controls[i] as SingleChn2).RowIndex,
                        dgvSidandValue.Controls[i],
                        dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is userRGB)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                      (dgvSidandValue.Controls[i] as userRGB).RowIndex,
                       dgvSidandValue.Controls[i],
                       dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is userText)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                     (dgvSidandValue.Controls[i] as userText).RowIndex,
                      dgvSidandValue.Controls[i],
                      dgvSidandValue, 5, 1);
                    }
                    else if (dgvSidandValue.Controls[i] is CheckBox)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex,
                     Convert.ToInt32((dgvSidandValue.Controls[i] as CheckBox).Tag),
                      dgvSidandValue.Controls[i],
                      dgvSidandValue, 5, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        private void setAllVisible(bool TF)
        {
            try
            {
                for (int i = 0; i < dgvSidandValue.Controls.Count; i++)
                {
                    // Only the editors created in addControlstoDgv have names starting with
                    // "Control"; they are set hidden whatever value TF has.
                    if (dgvSidandValue.Controls[i].Name.Contains("Control"))
                    {
                        dgvSidandValue.Controls[i].Visible = false;

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void lblTop_DoubleClick(object sender, EventArgs e)
        {
            // Shows every timestamped reply collected by TcpMessage since the form opened.
            System.Windows.Forms.MessageBox.Show(strRevData);
        }
        private void addControlstoDgv()
        {
            // Clear runs again and again until at most two child controls remain, which removes
            // the previous node's editors.
            while (dgvSidandValue.Controls.Count > 2)
                dgvSidandValue.Controls.Clear();
            if (dgvSidandValue.Rows.Count > 0)
            {
                // Once shown here, cl4 stays visible for the loop below, so an editor is created
                // for each row whose control ID matches.
                if (cl4.Visible == false) cl4.Visible = true;
                for (int i = 0; i < dgvSidandValue.Rows.Count; i++)
                {
                    try
                    {
                        //先取出其目标类型变量和属性变量 然后转换为 数值
                        int intbytTargetType = Convert.ToInt32(dgvSidandValue[intTargetTypeIndex, i].Value.ToString());
                        int intbytPropertie = Convert.ToInt32(dgvSidandValue[intPropertieIndex, i].Value.ToString());
                        // The target type and property read back from the hidden columns choose
                        // the editor: 1 a switch list, 2 SingleChn2, 5 a text editor, 6 a
                        // CheckBox; any other ID adds no editor for that row.
                        int intControlID = AdvanceGateway.getControlID(intbytTargetType, intbytPropertie);
                        if (cl4.Visible == true)
                        {
                            string labelText = AdvanceGateway.getHint1(intbytTargetType, intbytPropertie);
                            string[] items = AdvanceGateway.getItemList(intbytTargetType, intbytPropertie).Split('-');
                            // The dropdown items come from getItemList split on '-', and the
                            // header text comes from getHint1 for the same type pair.
                            if (intControlID == 1)
                            {
                                userSwitch ucSwitch = new userSwitch(i, true, items);
                                // Naming each editor "Control" + ControCount lets setAllVisible
                                // find it; the counter never resets, so names stay unique across
                                // refills.
                                ucSwitch.Name = "Control" + ControCount.ToString();

                                ucSwitch.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);
                                dgvSidandValue.Controls.Add(ucSwitch);
                                // Each editor is added hidden and then passed to addcontrols with
                                // its row index i.
                                ucSwitch.Visible = false;
                                RENVETOSysPF.addcontrols(ControlIndex, i, ucSwitch, dgvSidandValue, 5, 1);
                                ucSwitch.setHeadText(labelText);
                               
                             
                                ucSwitch.UserControlText = HDLPF.IsNumStringMode("", 0, ucSwitch.cbSwitch.Items.Count);
                               
                            }
                            //亮度调节
                            else if (intControlID == 2)
                            {
                                SingleChn2 ucSingle2 = new SingleChn2(i);
                                ucSingle2.Name = "Control" + ControCount.ToString();
                                ucSingle2.UserControlTextChanged += new SingleChn2.TextChangedEventHandler(temp_TextChanged);
                                dgvSidandValue.Controls.Add(ucSingle2);
                                ucSingle2.Visible = false;
                                RENVETOSysPF.addcontrols(ControlIndex, i, ucSingle2, dgvSidandValue, 5, 1);
                                ucSingle2.setHeadText(labelText);
                                ucSingle2.UserControlText = HDLPF.IsNumStringMode("", ucSingle2.MinValue, ucSingle2.MaxValue);
                            }
                            else if (intControlID == 5)
                            {
                                userText ucText = new userText(i, labelText);
                                ucText.Name = "Control" + ControCount.ToString();
                                ucText.UserControlTextChanged += new userText.TextChangedEventHandler(temp_TextChanged);
                                ucText.UserControlText = HDLPF.IsNumStringMode("", 0, 255);
                                dgvSidandValue.Controls.Add(ucText);
                                ucText.Visible = false;
                                RENVETOSysPF.addcontrols(ControlIndex, i, ucText, dgvSidandValue, 5, 1);
                            }
                            else if (intControlID == 6)
                            {
                                CheckBox ucCheckBox = new CheckBox();
                                ucCheckBox.BackColor = Color.White;
                                ucCheckBox.Tag = i;
                                ucCheckBox.Name = "Control" + ControCount.ToString();
                                ucCheckBox.Text = labelText;
                                // Checked is set before the CheckedChanged handler is attached, so
                                // the starting value does not send a command.
                                ucCheckBox.Checked = Convert.ToBoolean(Convert.ToByte(HDLPF.IsNumStringMode("", 0, 1)));
                                dgvSidandValue.Controls.Add(ucCheckBox);

                                ucCheckBox.Visible = false;
                                // The CheckBox uses the same handler as the user controls; its row
                                // comes from Tag rather than RowIndex.
                                ucCheckBox.CheckedChanged += new EventHandler(temp_TextChanged);

                                RENVETOSysPF.addcontrols(ControlIndex, i, ucCheckBox, dgvSidandValue, 5, 1);
                            }
                            // Runs for every row once cl4 is visible, even when the control ID
                            // matches no editor.
                            ControCount++;
                        }
                    }
                    catch
                    {

                    }
                    // Runs once per row, so each editor added so far is placed again; a grid of n
                    // rows makes n passes.
                    dgvSidandValue_SizeChanged(null, null);
                }

            }
        }

        private void tsmiTest_Click(object sender, EventArgs e)
        {
            // The last selected row is used, or row 0 when none is selected. An empty SID cell or
            // a value outside the signed 16-bit range throws, and the failure only reaches the
            // debug output.
            try
            {
            int intSelectedRowIndex = 0;
            // With several rows selected, the last one visited by the loop is used.
            foreach (DataGridViewRow dgr in dgvSidandValue.SelectedRows)
            {
                intSelectedRowIndex = dgr.Index;
            }
            string strsid = dgvSidandValue.Rows[intSelectedRowIndex].Cells[intSidIndex].Value.ToString();
            string strtype = dgvSidandValue.Rows[intSelectedRowIndex].Cells[1].Value.ToString();
            string strmytype = dgvSidandValue.Rows[intSelectedRowIndex].Cells[0].Value.ToString();
            string strSidPartWithoutTimer = strsid.Substring(8, 8);
            int bytTargetType1 = Convert.ToInt32(strSidPartWithoutTimer.Substring(0, 2), 16);
            int bytPropertie1 = Convert.ToInt32(strSidPartWithoutTimer.Substring(2, 2), 16);
            int value = Convert.ToInt16(dgvSidandValue.Rows[intSelectedRowIndex].Cells[ValueIndex].Value);
            ZalteRo.offlinemode.RunJSON oJson = new ZalteRo.offlinemode.RunJSON();
            string cmd = "";
            // Same rule as in temp_TextChanged: target type 8 with a property above 7 sends an
            // event command, and anything else sends a write with the value now in column
            // ValueIndex.
            if (bytTargetType1 == 0x08 && bytPropertie1 > 0x07)
            {
                cmd = oJson.sendEventJson(bytPropertie1, strsid, value, strtype, strmytype);
            }
            else
            {
                cmd = oJson.sendWriteJson(strsid, value);
            }
            TcpMessage(cmd);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
