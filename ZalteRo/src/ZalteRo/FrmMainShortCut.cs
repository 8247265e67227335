/*
 * Groups the online devices in CsConst.myOnlines into a building, floor and room tree, and fills a
 * button panel and the shared CsConst.DgvMain grid with the devices under the chosen node.
 * showList clears the view and starts a background worker. The worker sorts myOnlines and rebuilds
 * myBuilding through getBuilding and getBuffer. Its completion handler then turns myBuilding into
 * tvList nodes in the same order, so tvList_AfterSelect can use node positions as indexes back
 * into myBuilding. Selecting a node sets the IP, MAC, subnet and device that btnSearch_Click
 * needs. Two quick clicks on a device button open that device's form through RENVETOSysPF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmMainShortCut : Form
    {
        /// <summary>
        /// Wires the worker handlers here, once per form, so repeated showList calls reuse the same
        /// BackgroundWorker instead of stacking up more handlers.
        /// </summary>
        public FrmMainShortCut() 
        {
            InitializeComponent();
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // Allows CancelAsync to be used on this worker; nothing in this class starts a cancel.
            backgroundWorker1.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Subnet and device of the first device found under the selected room; tvList_AfterSelect
        /// sets them and btnSearch_Click passes them on to FrmProcess and AddBufToSndList.
        /// </summary>
        byte bytSubnetID = 0;
        byte bytDeviceID = 0;
        /// <summary>
        /// Companion form that picClose_Click shows when this one hides; it must be set before the
        /// close picture is clicked.
        /// </summary>
        public FrmMainShortCutWhenHide frmTmp = null;
        BackgroundWorker backgroundWorker1=new BackgroundWorker();
        DateTime clickTime;
        /// <summary>
        /// IP and MAC of the selected room. tvList_AfterSelect clears them on every selection and
        /// sets them only for a node with image index 2 that has a matched device. In hotel mode
        /// btnSearch_Click refuses to run while either one is empty.
        /// </summary>
        string strCurIP = "";
        string strCurMAC = "";
        /// <summary>
        /// Result of getBuffer: buildings, then their floors, then their rooms. The positions in
        /// this list match the positions of the tvList nodes built from it.
        /// </summary>
        public List<InfoByBuilding> myBuilding;
        public bool isShow = false;
        /// <summary>
        /// The mouse handlers set this true on move or scroll and false on leave; this class only
        /// writes it.
        /// </summary>
        public bool isCursorOnForm = false;
        /// <summary>
        /// True while the worker is building myBuilding; set at the start of DoWork and cleared at
        /// the end of the completion handler.
        /// </summary>
        public bool isLoad = false;
        public bool isEndLoad = false;
        /// <summary>
        /// Selects the grouping mode. Only 2 does any work in DoWork and in the completion handler;
        /// btn1_Click sets it from a button's Tag.
        /// </summary>
        int intType = 2;
        //2-按楼栋类型

        private delegate void FlushClient(object tmp);

        #region form鼠标移动时、退出时、拖动时处理
        /// <summary>
        /// The form has no border, so the head panel and the edge strips all route their press to
        /// RENVETOSysPF.MoveForm.
        /// </summary>
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            RENVETOSysPF.MoveForm(this);
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            // Hides this form and shows frmTmp with its hide flag cleared. If frmTmp is null, this
            // form is already hidden when the exception is thrown, and the exception only goes to
            // debug output.
            try { isShow = false; this.Visible = false; frmTmp.Visible = true; frmTmp.isHide = false; }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        private void pnlHead_MouseLeave(object sender, EventArgs e)
        {
            isCursorOnForm = false;
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            isCursorOnForm = true;
        }
        #endregion
        /// <summary>
        /// Entry point for a full refresh. The buttons and the tree are cleared first, so the view
        /// stays empty until the worker finishes. RunWorkerAsync throws if the worker is still
        /// busy, and that exception is only logged.
        /// </summary>
        public void showList()
        {
            try 
            {
                this.pnlMain.Controls.Clear();
                this.tvList.Nodes.Clear();
                backgroundWorker1.RunWorkerAsync();
            }
            catch(Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        public bool isClicked = false;
        /// <summary>
        /// Runs on the worker thread. It touches only data, never the controls, because the tree is
        /// filled later in RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                isLoad = true;
                if (intType == 2)
                {
                    // Clears the selected room's IP, so btnSearch_Click in hotel mode needs a new
                    // node selection after each reload.
                    strCurIP = "";
                    getBuilding();
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        /// <summary>
        /// 线程运行结束后，加载到treeview里
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork has finished. When the worker was started from the UI thread, it
            // can add nodes to tvList directly.
            try
            {
                if (intType == 2)
                {
                    // Builds one root node per myBuilding entry, in list order. tvList_AfterSelect
                    // depends on that order when it maps e.Node.Index back to myBuilding.
                    for (int i = 0; i < myBuilding.Count; i++)
                    {
                        TreeNode tn = null;
                        // An entry made for a device that has no building, floor and room name
                        // becomes one leaf with the device image (2). Its single floor and room
                        // sit at position 0, which is where tvList_AfterSelect looks for a level 0
                        // node with image 2.
                        if (myBuilding[i].isUNNameIP == true)
                        {
                            tn = new TreeNode(myBuilding[i].strBuilding);
                            tn.ImageIndex = 2;
                            tn.SelectedImageIndex = 2;
                        }
                        else
                        {
                            tn = new TreeNode(myBuilding[i].strBuilding);
                            tn.ImageIndex = 0;
                            tn.SelectedImageIndex = 0;

                            // Floors get image 1 and rooms image 2. tvList_AfterSelect uses these
                            // image indexes, not node levels, to tell the three kinds apart.
                            for (int j = 0; j < myBuilding[i].FloorList.Count; j++)
                            {
                                TreeNode tnChild = new TreeNode(myBuilding[i].FloorList[j].strFloor);
                                tnChild.ImageIndex = 1;
                                tnChild.SelectedImageIndex = 1;
                                for (int j2 = 0; j2 < myBuilding[i].FloorList[j].IPList.Count; j2++)
                                {
                                    TreeNode tnChild2 = new TreeNode(myBuilding[i].FloorList[j].IPList[j2].strRoom);  
                                    tnChild2.ImageIndex = 2;
                                    tnChild2.SelectedImageIndex = 2;
                                    tnChild.Nodes.Add(tnChild2);
                                }
                                tn.Nodes.Add(tnChild);
                            }
                        }
                        tvList.Nodes.Add(tn);
                    }
                    // Selecting the first root raises AfterSelect, so the buttons and grid fill
                    // for it without a click. An empty myBuilding leaves nothing selected and the
                    // panel stays empty.
                    if (tvList.Nodes != null && tvList.Nodes.Count > 0) tvList.SelectedNode = tvList.Nodes[0];
                }
                // If an exception ends the loop early, this reset is skipped and isLoad stays
                // true.
                isLoad = false;
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        private void FrmMainShortCut_Load(object sender, EventArgs e)
        {
            // Sets the control texts once, on first show, before the tree settings below are
            // applied.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Keeps the selected node highlighted when the tree loses focus, so the user still
            // sees which group the buttons belong to.
            tvList.HideSelection = false;
            tvList.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // With OwnerDrawText the tree raises DrawNode for each node's text, so a handler has
            // to be attached or the text is not drawn by the form.
            tvList.DrawNode += new DrawTreeNodeEventHandler(RENVETOSysPF.treeView_DrawNode);
        }

        private void pnlMain_Scroll(object sender, ScrollEventArgs e)
        {
            isCursorOnForm = true;
        }
        /// <summary>
        /// Switches the grouping mode from the clicked button's Tag, which must parse as an
        /// integer. Mode 1 hides the tree panel, and with mode 1 the worker adds no nodes. Any
        /// parse error is swallowed before the list is reloaded.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the shared grid first, so no rows from the old mode remain while the
                // reload runs.
                CsConst.DgvMain.Rows.Clear();
                intType = Convert.ToInt32((sender as Button).Tag.ToString());
                if (intType == 1)
                {
                    Pnl2.Visible = false;
                }
                else if (intType == 2)
                {
                    Pnl2.Visible = true;
                }
                isEndLoad = false;
                showList();
            }
            catch { }
        }
        /// <summary>
        /// 获取buffer
        /// </summary>
        public void getBuffer()
        {
            // Builds myBuilding in three passes over CsConst.myOnlines. Pass one groups named
            // gateway-type devices by building, floor and room. Pass two places every device not
            // yet grouped, by matching its IP or by making a new top-level entry. Pass three adds
            // devices to any room that shares their IP. It is called from the worker thread
            // through getBuilding, and directly on the UI thread by btnSearch_Click.
            try
            {
                // Starts from a fresh list, so each call rebuilds the whole grouping from the
                // current myOnlines.
                myBuilding = new List<InfoByBuilding>();
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    string tmpName = CsConst.myOnlines[i].DevName;
                    // Takes the part of DevName after the first backslash. A name with no
                    // backslash makes [1] throw, which ends the whole method with whatever
                    // myBuilding holds by then.
                    string rt = tmpName.Split('\\')[1].ToString();//三级标题的值
                    // Splitting on '-' with empty entries removed treats "--" as one separator.
                    // "Tower--3F--R301" gives Tower, 3F and R301. "A-B--C--D" gives four parts, so
                    // the building is "A", the floor "B" and the room "C".
                    if (rt.Contains("--") && rt.Split(new char[] { '-', '-' }, StringSplitOptions.RemoveEmptyEntries).Length >= 3)
                    {
                        string[] tmprt = rt.Split(new char[] { '-', '-' }, StringSplitOptions.RemoveEmptyEntries);
                        //查找已存场景
                        InfoByBuilding myTmpRoom = null;
                        // Stays true until a building with the same name is found; if it is still
                        // true after the loop, a new building is created below.
                        bool isFind = true;
                        for (int j = 0; j < myBuilding.Count; j++)
                        {

                            // Buildings match by exact string. Because getBuilding sorted
                            // myOnlines by this name part, devices of one building arrive next to
                            // each other.
                            if (tmprt[0] == myBuilding[j].strBuilding)
                            {
                                isFind = false;
                                myTmpRoom = myBuilding[j];
                                bool isFin = true;
                                InfoByFloor tm = null;
                                for (int z = 0; z < myTmpRoom.FloorList.Count; z++)
                                {
                                    // On a matching floor, Count goes up for every device that
                                    // reaches it, even one that ends up in no room.
                                    if (myTmpRoom.FloorList[z].strFloor == tmprt[1])
                                    {
                                        tm = myTmpRoom.FloorList[z];
                                        tm.Count++;
                                        bool isFindIP = true;
                                        for (int iptmpcount = 0; iptmpcount < tm.IPList.Count; iptmpcount++)
                                        {
                                            // An existing room with the same name stops the
                                            // search. The device is added only if its DIndex is
                                            // new and the room name equals its IP; otherwise it
                                            // waits for passes two and three.
                                            if (tm.IPList[iptmpcount].strRoom == tmprt[2])
                                            {
                                                //ip几User里已找到相同IP,则合并
                                                if (!tm.IPList[iptmpcount].DIndex.Contains(CsConst.myOnlines[i].intDIndex))
                                                {
                                                    if (tm.IPList[iptmpcount].strRoom == CsConst.myOnlines[i].strIP)
                                                    {
                                                        tm.IPList[iptmpcount].strDevName.Add(tmpName);
                                                        tm.IPList[iptmpcount].DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                                        tm.IPList[iptmpcount].DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                                    }
                                                }
                                                isFindIP = false;
                                                break;
                                            }
                                        }
                                        //ip几User里没有相同IP,则新建
                                        if (isFindIP)
                                        {
                                            // Only hotel host, special IP gateway and special RCU
                                            // device types open a new room. Devices of other types
                                            // are left for the later passes.
                                            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(CsConst.myOnlines[i].DeviceType) || GatewayDeviceTypeList.IPModuleSpecialDevice4602.Contains(CsConst.myOnlines[i].DeviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522.Contains(CsConst.myOnlines[i].DeviceType) )
                                            {
                                                InfoByIP tmVK = new InfoByIP();
                                                tmVK.Count = 1;
                                                tmVK.strRoom = tmprt[2];
                                                tmVK.DIndex = new List<int>();
                                                tmVK.DeviceType = new List<int>();
                                                tmVK.strDevName = new List<string>();
                                                tmVK.strIPList = new List<string>();
                                                tmVK.strDevName.Add(tmpName);
                                                tmVK.DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                                tmVK.DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                                tmVK.strIPList.Add(CsConst.myOnlines[i].strIP);
                                                tmVK.strIP = CsConst.myOnlines[i].strIP;
                                                tm.IPList.Add(tmVK);
                                            }
                                        }
                                        isFin = false;
                                        break;
                                    }
                                }
                                // No floor with this name was found under the building, so a new
                                // floor with one room is created, again only for the gateway-type
                                // devices.
                                if (isFin)
                                {
                                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(CsConst.myOnlines[i].DeviceType) || GatewayDeviceTypeList.IPModuleSpecialDevice4602.Contains(CsConst.myOnlines[i].DeviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522.Contains(CsConst.myOnlines[i].DeviceType))
                                    {
                                        myTmpRoom.Count++;
                                        InfoByFloor tm2 = new InfoByFloor();
                                        tm2.Count = 1;
                                        tm2.strFloor = tmprt[1];
                                        tm2.IPList = new List<InfoByIP>();

                                        InfoByIP tmVK = new InfoByIP();
                                        tmVK.Count = 1;
                                        tmVK.strRoom = tmprt[2];
                                        tmVK.strIPList = new List<string>();
                                        tmVK.DIndex = new List<int>();
                                        tmVK.DeviceType = new List<int>();
                                        tmVK.strDevName = new List<string>();
                                        tmVK.strDevName.Add(tmpName);
                                        tmVK.DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                        tmVK.DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                        tmVK.strIP = CsConst.myOnlines[i].strIP;
                                        
                                        tm2.IPList.Add(tmVK);
                                        myTmpRoom.FloorList.Add(tm2);
                                    }
                                }
                                // Stops at the first building with the matching name, so a
                                // duplicate name later in the list never receives devices.
                                break;//只到第一个满足的
                            }

                        }
                        if (isFind)
                        {
                            // A new building starts with one floor and one room, each holding just
                            // this device, and all Counts start at 1.
                            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(CsConst.myOnlines[i].DeviceType) || GatewayDeviceTypeList.IPModuleSpecialDevice4602.Contains(CsConst.myOnlines[i].DeviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522.Contains(CsConst.myOnlines[i].DeviceType))
                            {
                                myTmpRoom = new InfoByBuilding();
                                myTmpRoom.strBuilding = tmprt[0];
                                myTmpRoom.Count = 1;
                                myTmpRoom.FloorList = new List<InfoByFloor>();

                                InfoByFloor vio = new InfoByFloor();
                                vio.Count = 1;
                                vio.strFloor = tmprt[1];
                                vio.IPList = new List<InfoByIP>();

                                InfoByIP viol = new InfoByIP();
                                viol.Count = 1;
                                viol.strRoom = tmprt[2];
                                viol.DIndex = new List<int>();
                                viol.DeviceType = new List<int>();
                                viol.strDevName = new List<string>();
                                viol.strIPList = new List<string>();
                                viol.strIPList.Add(CsConst.myOnlines[i].strIP);
                                viol.strDevName.Add(CsConst.myOnlines[i].DevName);
                                viol.DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                viol.DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                viol.strIP = CsConst.myOnlines[i].strIP;

                                vio.IPList.Add(viol);
                                myTmpRoom.FloorList.Add(vio);
                                myBuilding.Add(myTmpRoom);
                            }
                        }
                    }
                }
                // Pass two checks every device, named or not, and looks for its DIndex in any
                // room.
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    //已有的三级分类
                    bool c2 = true;
                    for (int j = 0; j < myBuilding.Count; j++)
                    {
                        for (int j1 = 0; j1 < myBuilding[j].FloorList.Count; j1++)
                        {
                            for (int j2 = 0; j2 < myBuilding[j].FloorList[j1].IPList.Count; j2++)
                            {
                                // Finds a device by DIndex rather than by name or IP, because
                                // several devices can share one gateway IP.
                                if (myBuilding[j].FloorList[j1].IPList[j2].DIndex.Contains(CsConst.myOnlines[i].intDIndex)) //注意此处为DIndex
                                {
                                    c2 = false;
                                    break;
                                }
                            }
                        }
                    }
                    //未找到
                    if (c2)
                    {
                        // A device not yet placed joins a room whose strIP equals its own IP. In
                        // this way modules behind a gateway are grouped under the gateway's room.
                        for (int j = 0; j < myBuilding.Count; j++)
                        {
                            for (int j1 = 0; j1 < myBuilding[j].FloorList.Count; j1++)
                            {
                                for (int j2 = 0; j2 < myBuilding[j].FloorList[j1].IPList.Count; j2++)
                                {
                                    if (myBuilding[j].FloorList[j1].IPList[j2].strIP == CsConst.myOnlines[i].strIP)//IP存在,则合并
                                    {
                                        myBuilding[j].FloorList[j1].IPList[j2].Count++;
                                        myBuilding[j].FloorList[j1].IPList[j2].strDevName.Add(CsConst.myOnlines[i].DevName);
                                        myBuilding[j].FloorList[j1].IPList[j2].DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                        myBuilding[j].FloorList[j1].IPList[j2].DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                        c2 = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //如IP没找到，则建立分类。
                    if (c2)
                    {
                        // No room has the device's IP, so it gets its own top-level entry. The
                        // full DevName is used as the building, floor and room text, and
                        // isUNNameIP makes the tree show it as a single device leaf.
                        string tmpName = CsConst.myOnlines[i].DevName;
                        string rt = tmpName.Split('\\')[1].ToString();//三级标题的值
                        InfoByBuilding myTmpRoom = new InfoByBuilding();
                        myTmpRoom.isUNNameIP = true;
                        myTmpRoom.strBuilding = tmpName;
                        myTmpRoom.Count = 1;
                        myTmpRoom.FloorList = new List<InfoByFloor>();

                        InfoByFloor vio = new InfoByFloor();
                        vio.Count = 1;
                        vio.strFloor = tmpName;
                        vio.IPList = new List<InfoByIP>();

                        InfoByIP viol = new InfoByIP();
                        viol.Count = 1;
                        viol.strRoom = tmpName;
                        viol.strIPList = new List<string>();
                        viol.DIndex = new List<int>();
                        viol.DeviceType = new List<int>();
                        viol.strDevName = new List<string>();
                        viol.strIPList = new List<string>();
                        viol.strIPList.Add(CsConst.myOnlines[i].strIP);
                        viol.strDevName.Add(CsConst.myOnlines[i].DevName);
                        viol.DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                        viol.DIndex.Add(CsConst.myOnlines[i].intDIndex);
                        viol.strIP = CsConst.myOnlines[i].strIP;

                        vio.IPList.Add(viol);
                        myTmpRoom.FloorList.Add(vio);
                        myBuilding.Add(myTmpRoom);
                    }
                }
                //补充DIndex没有的，但IP已有
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    // Pass three adds each device to every room with the same strIP that does not
                    // yet list its DIndex. This covers devices that pass two placed before a
                    // matching room existed.
                    for (int j = 0; j < myBuilding.Count; j++)
                    {
                        for (int j1 = 0; j1 < myBuilding[j].FloorList.Count; j1++)
                        {
                            for (int j2 = 0; j2 < myBuilding[j].FloorList[j1].IPList.Count; j2++)
                            {
                                if (!myBuilding[j].FloorList[j1].IPList[j2].DIndex.Contains(CsConst.myOnlines[i].intDIndex))
                                {
                                    if (myBuilding[j].FloorList[j1].IPList[j2].strIP == CsConst.myOnlines[i].strIP)//IP存在,则合并
                                    {
                                        myBuilding[j].FloorList[j1].IPList[j2].Count++;
                                        myBuilding[j].FloorList[j1].IPList[j2].strDevName.Add(CsConst.myOnlines[i].DevName);
                                        myBuilding[j].FloorList[j1].IPList[j2].DeviceType.Add(CsConst.myOnlines[i].DeviceType);
                                        myBuilding[j].FloorList[j1].IPList[j2].DIndex.Add(CsConst.myOnlines[i].intDIndex);
                                        // Leaves only the innermost room loop; later floors and
                                        // buildings are still checked for the same device.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        /// <summary>
        /// 获取楼栋
        /// </summary>
        void getBuilding()
        {
            try
            {
                // Sorts the shared CsConst.myOnlines in place by the name part after the first
                // backslash. This changes the order every other user of that list sees, and the
                // indexes that AddButtonList later takes.
                CsConst.myOnlines.Sort((DevOnLine p1, DevOnLine p2) =>
                {
                    string temp1 = p1.DevName;
                    string trp1 = temp1.Split('\\')[1].ToString();
                    string temp2 = p2.DevName;
                    string trp2 = temp2.Split('\\')[1].ToString();
                    // Ordinal positions are not compared; string.CompareTo follows the current
                    // culture. A DevName without a backslash throws inside the comparison, and
                    // getBuffer is then skipped.
                    int r = trp1.CompareTo(trp2);
                    return r;
                });
                // Runs only after the sort, so pass one sees each building's devices next to each
                // other.
                getBuffer();
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        /// <summary>
        /// Searches for the devices behind the selected gateway through FrmProcess. In hotel mode
        /// it also queues a command that carries the gateway MAC to its IP, then regroups the
        /// devices and refreshes the panel.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.isSetHotelMode)
                {
                    // In hotel mode a room node with a matched device has to be selected first.
                    // The message text comes from the INI file, and the method returns without
                    // searching.
                    if (strCurIP == null || strCurIP == "" || strCurMAC == null || strCurMAC == "")
                    {
                        DialogResult dlg = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99349", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // This local, not the isShow field, is what FrmProcess receives; the field does
                // not change.
                bool isShow = true;
                // ShowDialog blocks until the process form closes, so the command and the
                // regrouping below run after the search.
                FrmProcess p = new FrmProcess(CsConst.DgvMain, strCurIP, strCurMAC, bytSubnetID, bytDeviceID, isShow);
                p.ShowDialog();
                if (CsConst.isSetHotelMode)
                {
                    // The MAC is parsed as dot-separated hex pairs into buf from index 0, and
                    // empty parts leave zeros. "AA.BB" gives buf[0]=0xAA and buf[1]=0xBB.
                    byte[] buf = new byte[9];
                    for (int i = 0; i < strCurMAC.Split('.').Length; i++)
                    {
                        if (strCurMAC.Split('.')[i] != null && strCurMAC.Split('.')[i] != "")
                        {
                            buf[i] = Convert.ToByte(strCurMAC.Split('.')[i], 16);
                        }
                    }
                    buf[8] = 2; // 根据IP搜索所有模块
                    // The queued command uses the subnet and device of the selected room's first
                    // device, and is sent to strCurIP.
                    CsConst.mySends.AddBufToSndList(buf, 8261, bytSubnetID, bytDeviceID, false, false, true, false, strCurIP);
                }
                // The grouping is rebuilt without the sort in getBuilding and the current node is
                // selected again so the list shows new devices; with no node chosen yet (an empty
                // tree) the tree is built anew.
                getBuffer();
                // Calling the handler directly rebuilds the buttons and grid for the current node
                // without changing the selection.
                if (tvList.SelectedNode == null) showList();
                else tvList_AfterSelect(tvList, new TreeViewEventArgs(tvList.SelectedNode));
            }
            catch { }
        }
        #region button 二连击处理
        /// <summary>
        /// Remembers a first click that is still waiting for a second one; clickTime holds when
        /// that first click came.
        /// </summary>
        bool isClickedButton = false;
        /// <summary>
        /// Detects a double click from two MouseClick events on a device button. A second click
        /// within SystemInformation.DoubleClickTime opens the device. With 500 ms, clicks at 0 and
        /// 300 ms open it, while clicks at 0 and 700 ms only reset the state, so the next click
        /// counts as a first click.
        /// </summary>
        private void btnTmp_Click1(object sender, MouseEventArgs e)
        {
            try
            {
                isCursorOnForm = true;
                if (isClickedButton)
                {
                    if ((DateTime.Now - clickTime).TotalMilliseconds < SystemInformation.DoubleClickTime)
                    {
                        isClickedButton = false;
                        btnTmp_MouseDoubleClick(sender, e);
                        isClicked = false;
                    }
                    else
                    {
                        isClickedButton = false;
                    }
                }
                else
                {
                    isClickedButton = true;
                    clickTime = System.DateTime.Now;
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the form for the device named in the button's Tag, "0-type-dindex", as written by
        /// AddButtonList.
        /// </summary>
        private void btnTmp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string tag;
                tag = (sender as Button).Tag.ToString();
                // The first Tag field is always "0" from AddButtonList and is parsed but not used
                // further.
                byte bytSub = Convert.ToByte(tag.Split('-')[0].ToString());
                int deviceType = Convert.ToInt32(tag.Split('-')[1].ToString());
                int index = Convert.ToInt32(tag.Split('-')[2].ToString());
                DevOnLine info = null;
                string devName="";
                // The current type and name come from myOnlines by DIndex. If no device matches,
                // the Tag's type and an empty name are passed on.
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    if (index == CsConst.myOnlines[i].intDIndex)
                    {
                        deviceType = CsConst.myOnlines[i].DeviceType;
                        devName = CsConst.myOnlines[i].DevName;
                        info = CsConst.myOnlines[i];
                        break;
                    }
                }
                Form frmTmp = null;
                // OpenRightFormAccordingItsDeviceType may return null, and then no form is shown.
                frmTmp = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(devName, deviceType, index);
                if (frmTmp!=null)  RENVETOSysPF.FormShow(frmTmp, devName);
            }
            catch { }
        }
        
        #endregion
        /// <summary>
        /// Rebuilds the buttons and grid rows for the chosen node. Tree positions are used as
        /// indexes into myBuilding, so the tree and myBuilding must come from the same grouping
        /// pass. Any exception is swallowed and leaves the panel partly filled.
        /// </summary>
        private void tvList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The search bar is shown only for device nodes (image 2), the only kind that sets
                // strCurIP and strCurMAC.
                this.pnlSearch.Visible = e.Node.ImageIndex == 2;
                strCurIP = "";
                strCurMAC = "";
                // Clears the shared grid and the buttons before refilling, so rows never pile up
                // across selections.
                CsConst.DgvMain.Rows.Clear();
                this.pnlMain.Controls.Clear();
                int intIndex = 0;
                //按IP模块列表
                if (e.Node.ImageIndex == 2)
                {
                    // A level 0 device node is an isUNNameIP building with one floor and one room
                    // at positions 0 and 0. A level 2 node is a room under a floor under a
                    // building.
                    int i = e.Node.Index;
                    int j = 0;
                    int j1 = 0;
                    if (e.Node.Level == 2)
                    {
                        i = e.Node.Parent.Parent.Index;
                        j = e.Node.Parent.Index;
                        j1 = e.Node.Index;
                    }
                    bool isFirst = false;
                    // Gets the room record that is sorted and reloaded below. The change is made
                    // in place, so it lasts in myBuilding.
                    InfoByIP tmpTT = myBuilding[i].FloorList[j].IPList[j1];
                    // Orders the room's devices by subnet, then device ID, then the name part
                    // after the backslash. For (1,5) against (1,3) the subnets tie and 5 > 3, so r
                    // = 1. A DIndex missing from myOnlines keeps zeros and an empty name, so it
                    // sorts first.
                    tmpTT.DIndex.Sort(
                    (int p1, int p2) =>
                    {
                        string temp1 = "", temp2 = "";
                        byte subRoom1 = 0, devRoom1 = 0;
                        byte subRoom2 = 0, devRoom2 = 0;
                        bool isTest1 = false;
                        bool isTest2 = false;
                        for (int frm = 0; frm < CsConst.myOnlines.Count; frm++)
                        {
                            // Stops scanning once both devices have been found.
                            if (isTest1 && isTest2) break;
                            if (CsConst.myOnlines[frm].intDIndex == p1)
                            {
                                subRoom1 = CsConst.myOnlines[frm].bytSub;
                                devRoom1 = CsConst.myOnlines[frm].bytDev;
                                string temp11 = CsConst.myOnlines[frm].DevName;
                                temp1 = temp11.Split('\\')[1].ToString();
                                isTest1 = true;
                            }
                            if (CsConst.myOnlines[frm].intDIndex == p2)
                            {

                                subRoom2 = CsConst.myOnlines[frm].bytSub;
                                devRoom2 = CsConst.myOnlines[frm].bytDev;
                                string temp21 = CsConst.myOnlines[frm].DevName;
                                temp2 = temp21.Split('\\')[1].ToString();
                                isTest2 = true;
                            }

                        }
                        int r = 0;
                        if (subRoom1.CompareTo(subRoom2) < 0) r = -1;
                        else if (subRoom1.CompareTo(subRoom2) > 0) r = 1;
                        else
                        {
                            if (devRoom1.CompareTo(devRoom2) < 0) r = -1;
                            else if (devRoom1.CompareTo(devRoom2) > 0) r = 1;
                            else
                            {
                                r = temp1.CompareTo(temp2);
                            }
                        }
                        return r;
                    });
                    // Rebuilds the type and name lists in the new DIndex order, so the three lists
                    // stay aligned index by index. A DIndex with no online device adds nothing to
                    // them.
                    tmpTT.DeviceType = new List<int>();
                    tmpTT.strDevName = new List<string>();
                    for (int j2 = 0; j2 < tmpTT.DIndex.Count; j2++)
                    {
                        for (int j3 = 0; j3 < CsConst.myOnlines.Count; j3++)
                        {
                            if (CsConst.myOnlines[j3].intDIndex == tmpTT.DIndex[j2])
                            {
                                tmpTT.DeviceType.Add(CsConst.myOnlines[j3].DeviceType);
                                tmpTT.strDevName.Add(CsConst.myOnlines[j3].DevName);
                                // The first matched device in sorted order supplies the IP, MAC,
                                // subnet and device that btnSearch_Click uses.
                                if (!isFirst)
                                {
                                    isFirst = true;
                                    strCurIP = tmpTT.strIP;
                                    strCurMAC = CsConst.myOnlines[j3].MAC;
                                    bytSubnetID = CsConst.myOnlines[j3].bytSub;
                                    bytDeviceID = CsConst.myOnlines[j3].bytDev;
                                }
                                // Each device adds one button and one grid row, and intIndex moves
                                // on so the next button goes below this one.
                                AddButtonList(j3, ref intIndex);                                
                                break;
                            }
                        }
                    }
                }
                //场景，区域、楼栋树形图 
                else
                {
                    // For a building (0) or floor (1) node, the devices come from every room below
                    // it, with one button per DIndex.
                    if (e.Node.ImageIndex == 0)
                    {
                        InfoByBuilding myTmpRoom = myBuilding[e.Node.Index];
                        for (int j = 0; j < myTmpRoom.FloorList.Count; j++)
                        {
                            for (int j1 = 0; j1 < myTmpRoom.FloorList[j].IPList.Count; j1++)
                            {
                                for (int j2 = 0; j2 < myTmpRoom.FloorList[j].IPList[j1].DIndex.Count; j2++)
                                {
                                    for (int j3 = 0; j3 < CsConst.myOnlines.Count; j3++)
                                    {
                                        // Unlike a room node, only the three gateway-type device
                                        // families get buttons here, so modules merged in by IP
                                        // are left out.
                                        if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(CsConst.myOnlines[j3].DeviceType) || GatewayDeviceTypeList.IPModuleSpecialDevice4602.Contains(CsConst.myOnlines[j3].DeviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522.Contains(CsConst.myOnlines[j3].DeviceType))
                                        {
                                            if (CsConst.myOnlines[j3].intDIndex == myTmpRoom.FloorList[j].IPList[j1].DIndex[j2])
                                            {
                                                AddButtonList(j3, ref intIndex);                                            
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else if (e.Node.ImageIndex == 1)
                    {
                        // A floor node's parent index gives the building, and its own index gives
                        // the floor.
                        InfoByFloor myTmpRoom = myBuilding[e.Node.Parent.Index].FloorList[e.Node.Index];
                        for (int j1 = 0; j1 < myTmpRoom.IPList.Count; j1++)
                        {
                            for (int j2 = 0; j2 < myTmpRoom.IPList[j1].DIndex.Count; j2++)
                            {
                                for (int j3 = 0; j3 < CsConst.myOnlines.Count; j3++)
                                {
                                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(CsConst.myOnlines[j3].DeviceType) || GatewayDeviceTypeList.IPModuleSpecialDevice4602.Contains(CsConst.myOnlines[j3].DeviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522.Contains(CsConst.myOnlines[j3].DeviceType))
                                    {
                                        if (CsConst.myOnlines[j3].intDIndex == myTmpRoom.IPList[j1].DIndex[j2])
                                        {
                                            AddButtonList(j3, ref intIndex);                                            
                                        }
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
        /// 增加按钮
        /// </summary>
        private void AddButtonList(int index, ref int intIndex)
        {
            // Adds one button to pnlMain and one row to CsConst.DgvMain for myOnlines[index], and
            // moves intIndex to the next free slot.
            try
            {
                System.Windows.Forms.Button btnStage = new System.Windows.Forms.Button();

                // GetDisplayInformationFromPublicModeGroup returns two texts for the device type:
                // [0] goes to the grid's model column and [1] to its description column.
                string[] strTmp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(CsConst.myOnlines[index].DeviceType);
                string devName12 = strTmp[0];
                string strDeviceName = strTmp[1];
                string strTmpName = CsConst.myOnlines[index].DevName; ;

                btnStage.Name = "btn" + intIndex.ToString();
                // MouseClick, not DoubleClick, is wired, and btnTmp_Click1 times the clicks
                // itself.
                btnStage.MouseClick += new MouseEventHandler(btnTmp_Click1);
                btnStage.MouseMove += new MouseEventHandler(pnlHead_MouseMove);
                btnStage.MouseLeave += new EventHandler(pnlHead_MouseLeave);

                btnStage.BackColor = Color.FromArgb(128, 128, 255);

                btnStage.Text = strTmpName;
                // btnTmp_MouseDoubleClick reads this Tag back, splitting on '-' to get the type
                // and DIndex.
                btnStage.Tag = "0-" + CsConst.myOnlines[index].DeviceType.ToString() + "-" + CsConst.myOnlines[index].intDIndex.ToString();
                btnStage.Left = 2;
                btnStage.Height = 30;
                // Buttons are 30 pixels high with a 5 pixel gap, so slot 3 starts at 30*3 + 5*3 =
                // 105.
                btnStage.Top = btnStage.Height * intIndex + 5 * intIndex;
                // Width follows pnlMain at the moment the button is made; the buttons do not
                // resize with the panel later.
                btnStage.Width = pnlMain.Width - 5;
                intIndex++;
                pnlMain.Controls.Add(btnStage);

                // The grid shows the OK image for online devices and the delete image otherwise.
                System.Drawing.Image img = Properties.Resources.delete;
                if (CsConst.myOnlines[index].isOnline == true) img = Properties.Resources.OK;
                // A null version is stored back as empty in the shared device, and the grid then
                // shows "Unread".
                if (CsConst.myOnlines[index].strVersion == null) CsConst.myOnlines[index].strVersion = "";

                string strVersion = CsConst.myOnlines[index].strVersion;
                if (strVersion == "") strVersion = "Unread";

                // For a device flagged as duplicate, the MAC held in the shared record is
                // overwritten with its first entry in sMac before the row is made.
                if (CsConst.myOnlines[index].bIsDuplicate == true)
                {
                    CsConst.myOnlines[index].MAC = CsConst.myOnlines[index].sMac[0];
                }
                // Row order is select flag, status image, 1-based row number, subnet, device,
                // model text, name part after the backslash, description, version, DIndex, an
                // empty column, MAC, duplicate flag and IP.
                object[] dgvTbl = new object[] { false, img, CsConst.DgvMain.RowCount + 1, CsConst.myOnlines[index].bytSub, CsConst.myOnlines[index].bytDev, devName12, CsConst.myOnlines[index].DevName.Split(new char[] { '\\' })[1].ToString(), strDeviceName,strVersion,CsConst.myOnlines[index].intDIndex.ToString(),"",CsConst.myOnlines[index].MAC,CsConst.myOnlines[index].bIsDuplicate,CsConst.myOnlines[index].strIP };
                CsConst.DgvMain.Rows.Add(dgvTbl);              
            }
            catch { }
        }
    }
}
