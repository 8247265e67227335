/*
 * Lists the hotel host and RCU devices found on the network and edits the network settings of the
 * one picked in the grid. On load the grid is filled from CsConst.myOnlines, and when the form is
 * shown a BackgroundWorker starts a loop that broadcasts a search, parses replies from
 * UDPReceive.SearchQueue and appends unseen devices to both myOnlines and the grid.
 * myHotelListObject holds the same row arrays as the grid so the sort combo can reorder them and
 * rebuild the grid, which is only enabled once the search is stopped. Clicking a row binds
 * tmpHotelHost to the matching HotelModule, whose IP, mask, route and remark the right-hand panel
 * reads, shows and writes back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalteRo
{
    public partial class FrmHotelList : Form
    {
        /// <summary>
        /// Designer setup only; the search is started later by FrmHoteMain_Shown, not here.
        /// </summary>
        public FrmHotelList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so every instance of the form shares the one worker reference; each new search
        /// replaces it.
        /// </summary>
        static BackgroundWorker SearchDevices = null;
        /// <summary>
        /// The only stop signal for the worker loop: the UI thread sets it false (stop button, form
        /// closing, mask checkbox) and the loop exits on its next pass.
        /// </summary>
        private bool isStartSearch = false;
        /// <summary>
        /// Signature of ThreadFunction, used to marshal a row add from the worker thread onto the
        /// grid's thread.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);
        /// <summary>
        /// Signature matching ThreadFunction2, which inserts a row at a given position.
        /// </summary>
        private delegate void FlushClient2(int index, object[] tmp1);

        /// <summary>
        /// 顯示控制項的繁簡體文字
        /// </summary>
        private void FrmHoteMain_Load(object sender, EventArgs e)
        {
            // Applies the localized control texts before the window title is replaced with the
            // software version string.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            this.Text = CsConst.softwareverson;

            cbSort.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Fills four sort choices from INI keys built by appending 0 to 3 to a fixed
                // prefix; their order must match the SelectedIndex branches in
                // cbSort_SelectedIndexChanged.
                cbSort.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0261" + i.ToString(), ""));
            }
            // Setting the index fires cbSort_SelectedIndexChanged at once, which sorts the
            // still-empty field list and clears the grid before the rows below are added.
            cbSort.SelectedIndex = 2;

            // The list is replaced after the sort above, so the rows added below appear in
            // myOnlines order, not IP order, until the user sorts again.
            myHotelListObject = new List<object[]>();
            dgOnline.Rows.Clear();
            for (int n = 0; n < CsConst.myOnlines.Count; n++)
            {
                DevOnLine objOnline = CsConst.myOnlines[n];
                // Only devices whose type is in either hotel host list or RCU-only list are shown;
                // everything else in myOnlines is skipped.
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(objOnline.DeviceType) ||
                    HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(objOnline.DeviceType))
                {
                    // Row layout shared by every grid row: status image, subnet, device, room or
                    // remark, IP, hidden floor and building (both 1), version, MAC, and the device
                    // index as a string in column 9, which other handlers read back by position.
                    object[] obj1 = new object[] {
                        Properties.Resources.OK,
                            objOnline.bytSub,
                            objOnline.bytDev,
                            objOnline.strRoomNum,
                            objOnline.strIP,   //netip
                            1,
                            1,
                            objOnline.strVersion,
                            objOnline.MAC,
                            objOnline.intDIndex.ToString()
                        };
                    dgOnline.Rows.Add(obj1);

                    // The same array object goes into the grid and into myHotelListObject, so a
                    // re-sort rebuilds the grid from these exact rows.
                    myHotelListObject.Add(obj1);
                }
            }
        }

        /// <summary>
        /// Worker loop that runs until isStartSearch goes false, handling at most one queued reply
        /// per pass and exiting silently with a debug trace on any exception.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DateTime oldSend = DateTime.Now;
                DateTime newSend = DateTime.Now;
                bool isRefresh = false;
                int intDIndex = 0;
                // New devices are numbered from the highest index already in myOnlines, so indices
                // keep rising across searches; with an empty list the first new device gets 1.
                if (CsConst.myOnlines.Count > 0)
                    intDIndex = CsConst.myOnlines.Max(x => x.intDIndex);
                while (isStartSearch)
                {
                    if (!isRefresh)
                    {
                        isRefresh = true;
                        newSend = DateTime.Now;

                        // The broadcast is repeated whenever Compare reports more than 3000
                        // between now and the last send; tmSearch_Click already sent one, so the
                        // first repeat comes one interval after the loop starts.
                        if (RENVETOSysPF.Compare(newSend, oldSend) > 3000)//3秒發送一次
                        {
                            oldSend = DateTime.Now;
                            CsConst.mySends.AddBufToSndList2(null, 0x2049, 0xFF, 0xFF, false);
                        }
                        if (UDPReceive.SearchQueue.Count > 0)
                        {
                            #region Function of hotel
                            // Dequeues from a queue that tmSearch_Click clears on the UI thread,
                            // so the two threads touch it at different times.
                            byte[] aryByte = UDPReceive.SearchQueue.Dequeue().BytesData;

                            // Only packets with bytes 21 and 22 equal to 0x20 and 0x4A are parsed;
                            // the 75-byte minimum covers the last field read, the 22 version bytes
                            // starting at offset 53.
                            if ((aryByte[21] == 0x20) &&
                                (aryByte[22] == 0x4A) &&
                                (aryByte.Length >= 75)
                               )
                            {
                                DevOnLine objOnline = new DevOnLine();
                                byte[] machinecodeByte = new byte[20];
                                byte[] machineVersion = new byte[22];

                                objOnline.strIP = aryByte[0].ToString() + "." + aryByte[1].ToString() + "." + aryByte[2].ToString() + "." + aryByte[3].ToString();

                                objOnline.bytSub = aryByte[17];
                                objOnline.bytDev = aryByte[18];
                                // Device type is big-endian in bytes 19 and 20, for example 0x01
                                // and 0x2C give 1 * 256 + 44 = 300.
                                objOnline.DeviceType = aryByte[19] * 256 + aryByte[20];
                                objOnline.isOnline = true;
                                // Eight bytes, 25 to 32, are turned into a dot-separated two-digit
                                // hex string; the MAC sort and the row click both split this
                                // format back into bytes.
                                objOnline.MAC = aryByte[25].ToString("X2") + "." + aryByte[26].ToString("X2") + "." + aryByte[27].ToString("X2") + "." + aryByte[28].ToString("X2") + "." + aryByte[29].ToString("X2") + "." + aryByte[30].ToString("X2") + "." + aryByte[31].ToString("X2") + "." + aryByte[32].ToString("X2");
                                Array.Copy(aryByte, 33, machinecodeByte, 0, 20);


                                // The 20 bytes after the MAC are decoded as UTF-8 for touch panel
                                // types and with HDLPF.Byte2String for every other type.
                                if (ADTouchPanleDeviceType.HDLADTouchPanleDeviceType.Contains(objOnline.DeviceType))
                                    objOnline.strRoomNum = System.Text.Encoding.UTF8.GetString(machinecodeByte);
                                else
                                    objOnline.strRoomNum = HDLPF.Byte2String(machinecodeByte);


                                // DevName combines subnet, device and room text, for example 1, 20
                                // and "101" give "1-20\101"; it is part of the duplicate check
                                // below.
                                objOnline.DevName = objOnline.bytSub.ToString() + "-" + objOnline.bytDev.ToString() + "\\" + objOnline.strRoomNum.ToString();

                                Array.Copy(aryByte, 53, machineVersion, 0, 22);
                                objOnline.strVersion = HDLPF.Byte2String(machineVersion);
                                bool isNew = true;
                                if (CsConst.myOnlines.Count > 0)
                                {
                                    foreach (DevOnLine itemOnlineNow in CsConst.myOnlines)
                                    {
                                        // A reply counts as already known only when name, subnet,
                                        // device, type and MAC all match; a device whose room text
                                        // changed is added again as a new entry.
                                        if (objOnline.DevName == itemOnlineNow.DevName &&
                                            objOnline.bytSub == itemOnlineNow.bytSub &&
                                            objOnline.bytDev == itemOnlineNow.bytDev &&
                                            objOnline.DeviceType == itemOnlineNow.DeviceType &&
                                            objOnline.MAC == itemOnlineNow.MAC
                                            )
                                        {
                                            itemOnlineNow.isOnline = true;
                                            isNew = false;
                                            break;
                                        }
                                    }
                                }

                                if (isNew)
                                {
                                    // The counter is only advanced for new devices, so each added
                                    // device gets the next index and matched ones keep theirs.
                                    intDIndex++;
                                    objOnline.intDIndex = intDIndex;
                                    CsConst.myOnlines.Add(objOnline);
                                    // Registers default settings for the new device under its
                                    // index, name, IP and MAC before its row is shown.
                                    RENVETOSysPF.AddItsDefaultSettings(objOnline.DeviceType, objOnline.intDIndex, objOnline.DevName, objOnline.strIP, objOnline.MAC);
                                    object[] obj1 = new object[] {
                                                Properties.Resources.OK,
                                                objOnline.bytSub,
                                                objOnline.bytDev,
                                                objOnline.strRoomNum,
                                                objOnline.strIP,       //netip
                                                1,
                                                1,
                                                objOnline.strVersion,
                                                objOnline.MAC,
                                                objOnline.intDIndex.ToString()
                                            };

                                    myHotelListObject.Add(obj1);
                                    // The worker runs off the UI thread, so the grid row is added
                                    // through Invoke, which blocks until the UI thread has added
                                    // it.
                                    if (dgOnline.InvokeRequired)
                                    {
                                        FlushClient obj = new FlushClient(ThreadFunction);
                                        dgOnline.Invoke(obj, new object[] { obj1 });
                                    }
                                    else
                                    {
                                        dgOnline.Rows.Add(obj1);
                                    }
                                }
                            }

                            #endregion
                        }
                        // Clears the guard so the next loop pass can send and dequeue again.
                        isRefresh = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Looks up a HotelModule by device index in CsConst.myHostLists and creates and registers
        /// one, creating the list too if needed, when none matches, then copies fields out of a
        /// received packet into it.
        /// </summary>
        private void AddSearchInformationToHotelHostList(int dIndex, string strDevName, byte[] receiveData)
        {
            #region Function of hotel 
            HotelModule tmpHotelHost = null;
            byte[] sTmp;
            if (CsConst.myHostLists != null)
            {
                foreach (HotelModule item in CsConst.myHostLists)
                {
                    if (item.DIndex == dIndex)
                    {
                        tmpHotelHost = item;
                        break;
                    }
                }
            }

            if (CsConst.myHostLists == null || tmpHotelHost == null)
            {
                tmpHotelHost = new HotelModule();
                tmpHotelHost.DIndex = dIndex;
                tmpHotelHost.Devname = strDevName;
                if (CsConst.myHostLists == null)
                    CsConst.myHostLists = new List<HotelModule>();
                CsConst.myHostLists.Add(tmpHotelHost);
            }

            // Subnet and device come from bytes 17 and 18, the same offsets the search loop reads.
            tmpHotelHost.bSubNetId = receiveData[17];
            tmpHotelHost.bDeviceId = receiveData[18];
            // The first four bytes, the sender IP, go into the module's IpAddress array.
            Array.Copy(receiveData, 0, tmpHotelHost.IpAddress, 0, 4);
            Array.Copy(receiveData, 39, tmpHotelHost.RouteIp, 0, 4);
            Array.Copy(receiveData, 39, tmpHotelHost.IpMac, 0, 6);

            sTmp = new byte[20];
            Array.Copy(sTmp, 0, receiveData, 45, 20);
            tmpHotelHost.sRemark = HDLPF.Byte2String(sTmp);

            // Four bytes at offset 65 become the mask.
            Array.Copy(receiveData, 65, tmpHotelHost.MaskIp, 0, 4);
            #endregion

        }

        /// <summary>
        /// Runs on the UI thread through the FlushClient delegate to append one row.
        /// </summary>
        private void ThreadFunction(object[] obj)
        {
            dgOnline.Rows.Add(obj);
        }

        /// <summary>
        /// Runs on the UI thread to insert a row at the given index.
        /// </summary>
        private void ThreadFunction2(int index, object[] obj)
        {
            dgOnline.Rows.Insert(index, obj);
        }


        /// <summary>
        /// Ends the worker loop on its next pass.
        /// </summary>
        private void FrmHoteMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            isStartSearch = false;
        }

        private void FrmHoteMain_Shown(object sender, EventArgs e)
        {
            // Starts the search automatically once the window is visible, passing the context menu
            // item as sender.
            tmSearch_Click(tbFast, null);
        }

        /// <summary>
        /// Module bound to the grid row last clicked; the reset, refresh, save and display methods
        /// all return early while it is null.
        /// </summary>
        private HotelModule tmpHotelHost = null;

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (tmpHotelHost == null) return;
            // Resets the bound module; nothing on the form is redrawn afterwards.
            tmpHotelHost.ResetHotelHostModule();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (tmpHotelHost == null) return;
            // Rereads the module's network settings before they are redisplayed.
            tmpHotelHost.ReadNetWorkInformation();
            DisplayNetworkInformation();
        }

        /// <summary>
        /// Copies the module's IP, mask and route byte arrays into the three address boxes as
        /// dotted strings, and its remark into the room box.
        /// </summary>
        private void DisplayNetworkInformation()
        {
            if (tmpHotelHost == null) return;
            IpAddress.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.IpAddress.ToList());
            MaskIp.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.MaskIp.ToList());
            RouteIp.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.RouteIp.ToList());
            tbRoom.Text = tmpHotelHost.sRemark;
        }

        /// <summary>
        /// Reverse of DisplayNetworkInformation: parses the three dotted boxes back into byte
        /// arrays split on '.' and copies the room text into the remark.
        /// </summary>
        private void UpdateNetworkInformationToStruct()
        {
            if (tmpHotelHost == null) return;

            tmpHotelHost.IpAddress = RENVETOSysPF.StringToByteArray(IpAddress.UserControlText.ToString(), '.');
            tmpHotelHost.MaskIp = RENVETOSysPF.StringToByteArray(MaskIp.UserControlText.ToString(), '.');
            tmpHotelHost.RouteIp = RENVETOSysPF.StringToByteArray(RouteIp.UserControlText.ToString(), '.');
            tmpHotelHost.sRemark = tbRoom.Text;
        }

        private void dgOnline_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row index of -1 and are ignored, as are clicks before any host
            // list exists.
            if (dgOnline.SelectedRows == null) return;
            if (CsConst.myHostLists == null) return;
            if (e.RowIndex < 0) return;

            int index = e.RowIndex;
            // Reads the row by column position, so these indices must follow the row layout built
            // in the load handler and the search loop.
            byte bSub = Convert.ToByte(dgOnline[1, index].Value.ToString());
            byte bDev = Convert.ToByte(dgOnline[2, index].Value.ToString());
            string Remark = dgOnline[3, index].Value.ToString();
            // Column 9 holds the device index used to find the module; a row whose index has no
            // module leaves tmpHotelHost null and the panel unchanged.
            int dIndex = Convert.ToInt32(dgOnline[9, index].Value.ToString());
            string mac = dgOnline[8, index].Value.ToString();
            tmpHotelHost = null;

            foreach (HotelModule item in CsConst.myHostLists)
            {
                if (item.DIndex == dIndex)
                {
                    tmpHotelHost = item;
                    break;
                }
            }

            if (tmpHotelHost != null)
            {
                //----設置MAC地址            
                List<string> strMac = mac.Split('.').ToList();
                List<byte> tmpMac = new List<byte>();
                foreach (string item in strMac)
                {
                    // Each dot-separated part of the MAC is parsed as hex, so "00.11.22" becomes
                    // bytes 0x00, 0x11, 0x22 in sMachineCode.
                    tmpMac.Add(Convert.ToByte(item, 16));
                }


                tmpHotelHost.bSubNetId = bSub;
                tmpHotelHost.bDeviceId = bDev;
                tmpHotelHost.sRemark = Remark;
                tmpHotelHost.sMachineCode = tmpMac.ToArray();
                // The network settings are read from the device only the first time the
                // isReadNetworInfo flag is unset; later clicks show the cached values.
                if (!tmpHotelHost.isReadNetworInfo)
                    tmpHotelHost.ReadNetWorkInformation();
                DisplayNetworkInformation();
            }
        }

        /// <summary>
        /// Cleared by the first save so that btnStop_Click stops re-sorting the grid after a save.
        /// </summary>
        bool isFirstSotr = true;

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clearing this before the stop handler runs keeps that call from rebuilding the grid,
            // so CurrentRow below still points at the edited row.
            if (isFirstSotr) isFirstSotr = false;
            // Routes through the stop button's handler, which toggles the search: it stops a
            // running search, or restarts one when already stopped.
            btnStop_Click(btnStop, null);
            if (tmpHotelHost == null) return;
            // The device index is read from the current row before the edit, since it does not
            // change when the address does.
            int dIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());
            UpdateNetworkInformationToStruct();
            // The lists and grid are only updated when the module reports that the write
            // succeeded.
            if (tmpHotelHost.ModifyNetWorkInformation())
            {
                string fromIp = "";
                // Finds the edited device by index, remembers its old IP and sets the new one.
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    if (CsConst.myOnlines[i].intDIndex == dIndex)
                    {
                        fromIp = CsConst.myOnlines[i].strIP;
                        CsConst.myOnlines[i].strIP = IpAddress.UserControlText.ToString();
                        break;
                    }
                }

                if (fromIp != "")
                {
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].strIP == fromIp)
                        {
                            CsConst.myOnlines[i].strIP = IpAddress.UserControlText.ToString();
                        }
                    }
                }

                // Writes the new room text and IP into the visible row and resets its background,
                // dropping any duplicate-IP highlight.
                dgOnline[3, dgOnline.CurrentRow.Index].Value = tbRoom.Text.ToString();
                dgOnline[4, dgOnline.CurrentRow.Index].Value = IpAddress.UserControlText.ToString();
                dgOnline.Rows[dgOnline.CurrentRow.Index].DefaultCellStyle.BackColor = SystemColors.Window;
            }
        }

        private void tmSearch_Click(object sender, EventArgs e)
        {
            // Enables stop and locks sorting while the search runs.
            btnStop.Enabled = true;
            cbSort.Enabled = false;
            // Stale replies are dropped and one search broadcast is sent even when a search is
            // already running; only the worker start below is skipped.
            UDPReceive.SearchQueue.Clear();
            CsConst.mySends.AddBufToSndList2(null, 0x2049, 0xFF, 0xFF, false);
            if (isStartSearch) return;
            isStartSearch = true;
            // The worker is only created when no search is running, so repeated calls never start
            // a second loop.
            SearchDevices = new BackgroundWorker();
            SearchDevices.DoWork += calculationWorker_DoWork;

            //設定 true ，可以回應 ReportProgress 事件
            SearchDevices.WorkerReportsProgress = true;

            //設定 true ，可以回應 CancelAsync   事件
            SearchDevices.WorkerSupportsCancellation = true;
            //開始非同步處理
            SearchDevices.RunWorkerAsync();
        }

        /// <summary>
        /// Keeps the count label in step with the grid for both adds and removals, including the
        /// clear during a re-sort.
        /// </summary>
        private void dgOnline_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            lbCountValue.Text = dgOnline.RowCount.ToString();
        }

        private void dgOnline_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lbCountValue.Text = dgOnline.RowCount.ToString();
        }

        /// <summary>
        /// Ten highlight colours used in turn for groups of adjacent rows sharing an IP or MAC; the
        /// index wraps back to the first after the tenth.
        /// </summary>
        Color[] colorAry = new Color[]
        {            
             Color.LightCoral,
     Color.LightBlue,
     Color.LightCyan,
     Color.LightPink,
     Color.LightGoldenrodYellow,
     Color.LightSkyBlue,
     Color.LightSalmon,
     Color.LightGreen,
     Color.SteelBlue,
     Color.LightGray,
        };

        /// <summary>
        /// Same row arrays as the grid; sorting this list and re-adding it is the only way the grid
        /// is reordered.
        /// </summary>
        private List<object[]> myHotelListObject = new List<object[]>();

        private void cbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 orders by subnet, then by device when subnets are equal; both values are
            // compared as integers.
            if (cbSort.SelectedIndex == 0)
            {
                #region 地址排序
                myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                {
                    int i = 0;
                    int p1Sub = Convert.ToInt32(p1[1].ToString());
                    int p2Sub = Convert.ToInt32(p2[1].ToString());
                    if (p1Sub == p2Sub)
                    {
                        p1Sub = Convert.ToInt32(p1[2].ToString());
                        p2Sub = Convert.ToInt32(p2[2].ToString());
                        if (p1Sub == p2Sub)
                            i = 0;
                        else if (p1Sub > p2Sub)
                            i = 1;
                        else if (p1Sub < p2Sub)
                            i = -1;
                    }
                    else if (p1Sub > p2Sub)
                        i = 1;
                    else if (p1Sub < p2Sub)
                        i = -1;
                    return i;
                });
                #endregion
            }
            else if (cbSort.SelectedIndex == 1)
            {
                #region 備註排序
                myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                {
                    // Index 1 orders by the room or remark text with a string CompareTo.
                    int i = p1[3].ToString().CompareTo(p2[3].ToString());
                    return i;
                });
                #endregion
            }
            else if (cbSort.SelectedIndex == 2)
            {
                #region IP排序
                myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                {
                    int i = 0;
                    string str1 = p1[4].ToString();
                    string str2 = p2[4].ToString();

                    // Commas are treated as dots before the IP is split into four parts.
                    str1 = str1.Replace(",", ".");
                    str2 = str2.Replace(",", ".");

                    string[] ipAry = str1.Split('.');
                    string[] ipAry2 = str2.Split('.');


                    str1 = Convert.ToInt32(ipAry[0]).ToString("X2") + Convert.ToInt32(ipAry[1]).ToString("X2") + Convert.ToInt32(ipAry[2]).ToString("X2") + Convert.ToInt32(ipAry[3]).ToString("X2");
                    str2 = Convert.ToInt32(ipAry2[0]).ToString("X2") + Convert.ToInt32(ipAry2[1]).ToString("X2") + Convert.ToInt32(ipAry2[2]).ToString("X2") + Convert.ToInt32(ipAry2[3]).ToString("X2");

                    long p1Sub = Convert.ToInt64(str1, 16);
                    long p2Sub = Convert.ToInt64(str2, 16);

                    if (p1Sub == p2Sub)
                        i = 0;
                    else if (p1Sub > p2Sub)
                        i = 1;
                    else if (p1Sub < p2Sub)
                        i = -1;
                    return i;
                });
                #endregion
            }
            else if (cbSort.SelectedIndex == 3)
            {
                #region Mac排序
                myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                {
                    int i = 0;
                    string str1 = p1[8].ToString();
                    string str2 = p2[8].ToString();

                    // Index 3 strips the separators and reads the eight MAC bytes as one 16-digit
                    // hex number, for example "00.11.22.33.44.55.66.77" gives 0x0011223344556677,
                    // which fits in UInt64.
                    str1 = str1.Replace(",", "");
                    str1 = str1.Replace(".", "");
                    str2 = str2.Replace(",", "");
                    str2 = str2.Replace(".", "");

                    UInt64 p1Sub = Convert.ToUInt64(str1, 16);
                    UInt64 p2Sub = Convert.ToUInt64(str2, 16);

                    if (p1Sub == p2Sub)
                        i = 0;
                    else if (p1Sub > p2Sub)
                        i = 1;
                    else if (p1Sub < p2Sub)
                        i = -1;
                    return i;
                });
                #endregion
            }

            // The grid is rebuilt from the sorted list; any other SelectedIndex leaves the order
            // as it was.
            dgOnline.Rows.Clear();

            int colorIndex = 0;
            for (int i = 0; i < myHotelListObject.Count; i++)
            {
                dgOnline.Rows.Add(myHotelListObject[i]);

                // For the IP sort, a row whose IP equals the row above joins that row's colour
                // group.
                if (cbSort.SelectedIndex == 2)
                {
                    if (dgOnline.RowCount >= 2)
                    {
                        if (dgOnline[4, dgOnline.RowCount - 1].Value.ToString() == dgOnline[4, dgOnline.RowCount - 2].Value.ToString())
                        {
                            // A background with zero red, green and blue is taken as not yet
                            // coloured, so both rows start a new group with the next colour;
                            // otherwise the new row copies the colour above. Three equal IPs give
                            // one colour for all three, and the next pair gets the next colour.
                            if (dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.R == 0 && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.G == 0 && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.B == 0)
                            {
                                dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor = colorAry[colorIndex];
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = colorAry[colorIndex];
                                colorIndex++;
                                if (colorIndex >= colorAry.Length)
                                    colorIndex = 0;
                            }
                            else
                            {
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor;
                            }
                        }
                    }
                }
                else if (cbSort.SelectedIndex == 3)
                {
                    // Same grouping for the MAC sort, comparing column 8.
                    if (dgOnline.RowCount >= 2)
                    {
                        if (dgOnline[8, dgOnline.RowCount - 1].Value.ToString() == dgOnline[8, dgOnline.RowCount - 2].Value.ToString())
                        {
                            if (dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.R == 0 && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.G == 0 && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.B == 0)
                            {
                                dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor = colorAry[colorIndex];
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = colorAry[colorIndex];
                                colorIndex++;
                                if (colorIndex >= colorAry.Length)
                                    colorIndex = 0;
                            }
                            else
                            {
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button's Tag is the search state: 0 (the designer sets "0") while searching and 1
        /// once stopped.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32((sender as Button).Tag) == 0)
            {
                // Stopping ends the worker loop and relabels the button so the next click restarts
                // the search.
                isStartSearch = false;
                btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99364", "");
                (sender as Button).Tag = 1;
            }
            else if (Convert.ToInt32((sender as Button).Tag) == 1)
            {
                // Restarting goes through tmSearch_Click, which clears the queue, sends a
                // broadcast and starts a new worker.
                tmSearch_Click(null, null);
                btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99365", "");
                (sender as Button).Tag = 0;
            }
            // Sorting is only allowed while the search is stopped, so the worker cannot add rows
            // while the grid is being rebuilt.
            cbSort.Enabled = (Convert.ToInt32((sender as Button).Tag) == 1);
            // Until the first save, every stop or restart also re-sorts with the current choice
            // and rebuilds the grid.
            if (isFirstSotr)
                cbSort_SelectedIndexChanged(null, null);
        }

        private void chb1_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox shows or hides the mask field, its label and the start button together.
            lb1.Visible = chb1.Checked;
            sysMaskIP.Visible = chb1.Checked;
            btnStart.Visible = chb1.Checked;

            if (chb1.Checked)
            {
                // Checking disables the device list and the edit panel and stops the search,
                // setting Tag to 1 so the next stop-button click restarts it; unchecking only
                // hides the three controls.
                P3.Enabled = false;
                P5.Enabled = false;
                isStartSearch = false;
                btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99364", "");
                btnStop.Tag = 1;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sets the shared transfer mode to 0x11 before opening the download window with the
            // mask text; the dialog is modal, so this handler waits until it closes.
            CsConst.MyUpload2Down = 0x11;
            FrmDownloadShow frm = new FrmDownloadShow(sysMaskIP.UserControlText);
            frm.ShowDialog();
        }

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the context menu, before the
            // base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
