/*
 * Fills the gateway configuration form from the fields of myGateway.objects, and runs the read and
 * save round trips with the gateway through the shared CsConst download queue and a modal
 * FrmDownloadShow dialog. In online edit mode, a read (tag 0) hooks
 * UpdateDisplayInformationAccordingly to that dialog's closing, so the form is refilled from
 * whatever the download stored. In offline mode the form is filled straight from memory. The
 * remaining handlers edit the in-memory gateway model (space types, device kinds, driver settings)
 * or push driver configuration to the gateway. They can also fetch a license from the cloud, write
 * the model lists to local JSON files, and open helper dialogs for OTA and circuit breaker
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Xml;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using static ZalteRo.GateWay;
using static ZalteRo.WYR_GatewayDelegateEvent;
using static ZalteRo.RenvetoMqtt;
using static ZalteRo.RenvetoMqttG2;
using static DeviceCommon.HDLUDP;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Copies the gateway model into the controls in a fixed order: identity and network,
        /// master role and tab set, cloud state, region list, remote mode, then reads of location,
        /// time and driver settings. A single outer catch covers the whole method, so one failing
        /// step leaves every later control unfilled.
        /// </summary>
        private void DisplayBasicInformation()
        {
            try
            {
                if (myGateway != null)
                {
                    cbGatewayType.Text = myGateway.objects.device_model;
                    tbGwName.Text = myGateway.objects.device_name;
                    tcpServerIp = myGateway.objects.ip_address;
                    String tmpGatewayDefaultGW = myGateway.objects.ip_gateway;

                    // The MAC text is cut into six two-character pieces, so it needs at least 12
                    // characters. A shorter value throws, and the outer catch then skips the rest
                    // of the method.
                    if (myGateway.objects.ip_mac != null)
                    {
                        txt1.Text = myGateway.objects.ip_mac.Substring(0, 2);
                        txt2.Text = myGateway.objects.ip_mac.Substring(2, 2);
                        txt3.Text = myGateway.objects.ip_mac.Substring(4, 2);
                        txt4.Text = myGateway.objects.ip_mac.Substring(6, 2);
                        txt5.Text = myGateway.objects.ip_mac.Substring(8, 2);
                        txt6.Text = myGateway.objects.ip_mac.Substring(10, 2);
                    }

                    string tmpMaskIP = myGateway.objects.netmask;
                    txtSwiIP.UserControlText = tcpServerIp;
                    txtSwRoutIP.UserControlText = tmpGatewayDefaultGW;
                    MaskIP.UserControlText = tmpMaskIP;
                    chbAuto.Checked = Convert.ToBoolean(myGateway.objects.dhcp);

                    // DNS boxes are only overwritten when a value exists, so an empty DNS field in
                    // the model keeps what the control already shows.
                    if (myGateway.objects.dns1 != null && myGateway.objects.dns1 != "") DNS1.UserControlText = myGateway.objects.dns1;
                    if (myGateway.objects.dns2 != null && myGateway.objects.dns2 != "") DNS2.UserControlText = myGateway.objects.dns2;
                    tbUserAccount.Text = myGateway.objects.user_account;
                    tbGroup.Text = myGateway.objects.group_name;
                    tbProject.Text = myGateway.objects.project_name;

                    //20191213 处理旧版本（默认值还是no_config）
                    if(myGateway.objects.master == null|| myGateway.objects.master == "")
                    {
                        myGateway.objects.master = "no_config";
                    }

                    // The role selector can be edited only while the role is still unset. Once the
                    // gateway reports "true" or "false", the choice is locked.
                    if (myGateway.objects.master == "no_config")
                    {
                        cbMaster.Enabled = true;
                    }
                    else
                    {
                        cbMaster.Enabled = false;
                    }
                    // The broadcast button starts hidden and is shown again only for the "true"
                    // and "no_config" roles below. Any other role string keeps it hidden and
                    // leaves the selector index unchanged.
                    btnMasterBroadcast.Visible = false;

                    if (myGateway.objects.master == "true")
                    {
                        cbMaster.SelectedIndex = 0;
                        btnMasterBroadcast.Visible = true;
                    }
                    else if (myGateway.objects.master == "false")
                    {
                        // A slave gateway ("false") hides OTA and drops the basic, scene, logic
                        // and security tabs, leaving only the pages that still apply to it.
                        cbMaster.SelectedIndex = 1;
                        btnOTA.Visible = false;
                        tabControl1.TabPages.Remove(tbBasic);
                        tabControl1.TabPages.Remove(tabScenes);
                        tabControl1.TabPages.Remove(tabLogic);
                        tabControl1.TabPages.Remove(tabSecurity);
                    }
                    else if (myGateway.objects.master == "no_config")
                    {//No configuration
                        btnMasterBroadcast.Visible = true;
                        cbMaster.SelectedIndex =2;
                    }

                    //云端
                    URL.Text = myGateway.objects.server_addr;
                    tbMac.Text = myGateway.objects.device_mac;
                    device_mac = myGateway.objects.device_mac;
                  
                    // The cloud indicator defaults to red and turns green only when connected
                    // equals "true", ignoring case. A null or any other value stays red.
                    pnlCloundState.BackColor = System.Drawing.Color.Red;
                 
                    if (myGateway.objects.connected != null)
                    {
                        if (myGateway.objects.connected.ToUpper() == "TRUE")
                        {
                            pnlCloundState.BackColor = System.Drawing.Color.Green;
                        }
                    }

                    //20190315 增加homeid更新操作
                    try
                    {
                        // With a stored homeId, the region list is built from the gateway's own
                        // homeId. Without one, the list is loaded by device MAC instead.
                        if (myGateway.objects.homeId != null && myGateway.objects.homeId != "")
                        {
                            //初始化地区列表
                            GetReginListToComboboxByHomeId(cbHomeInfos, myGateway.objects.homeId); //不要去获取云端homid，使用网关自身的
                        }
                        else
                        { //初始化时获取一次区域
                            GetReginListToCombobox(cbHomeInfos, true, myGateway.objects.device_mac);
                        }
                        // gateway remote false for reload region list from cloud
                        if (myGateway.objects.master.ToUpper() == "FALSE") GetReginListToComboboxByHomeId(cbHomeInfos, myGateway.objects.homeId);
                        // gateway remote true for reload region list from cloud 
                        if (myGateway.objects.homeId == null || myGateway.objects.homeId == "")
                        {

                            cbHomeInfos.Enabled = true;
                            GetReginListToCombobox(cbHomeInfos, false, myGateway.objects.device_mac);
                        }
                        else
                        {//把本地存储的scd的homid和云端查询出来的区域信息最对比判断
                            // IndexOf returns -1 when the region name for this homeId is not in
                            // the list. In that case the list is cleared and reloaded by MAC, then
                            // matched again.
                            cbHomeInfos.SelectedIndex = cbHomeInfos.Items.IndexOf(GetRegionNameFromHomeId(myGateway.objects.homeId));
                            if (cbHomeInfos.SelectedIndex == -1)  // cbhouitem not contain homeid get region info again 
                            {
                                cbHomeInfos.Items.Clear();
                                cbHomeInfos.Enabled = true;
                                GetReginListToCombobox(cbHomeInfos, true, myGateway.objects.device_mac);
                                cbHomeInfos.SelectedIndex = cbHomeInfos.Items.IndexOf(GetRegionNameFromHomeId(myGateway.objects.homeId));
                            }
                            // The combo stays editable only when no region matches the stored
                            // homeId, so a matched home cannot be changed from here.
                            cbHomeInfos.Enabled = cbHomeInfos.SelectedIndex == -1; // enable cbhouitem for change homeid
                        }

                    }
                    catch
                    {
                    }


                    // A null remote flag and any value other than "true" both select index 0. Only
                    // the exact string "true" selects index 1.
                    if(myGateway.objects.remote != null)
                    {
                        if(myGateway.objects.remote == "true")
                        {
                            cbTypeOnlyWithLocalAndMQTT.SelectedIndex =1;
                        }
                        else
                        {
                            cbTypeOnlyWithLocalAndMQTT.SelectedIndex=0;
                        }
                    }
                    else
                    {
                        cbTypeOnlyWithLocalAndMQTT.SelectedIndex = 0;
                    }
                    //产品名称
                    cbGateWayList.Text = myGateway.objects.device_name + "-" + device_mac;
                    TimeBetwnNext(200);
                    // The speaker panel variant skips the space tab load that btnSpace_Click
                    // performs.
                    if(!isSpeakerPanel)
                        this.btnSpace_Click(null,null);


                    TimeBetwnNext(200);
                    #region "上网络为hdlonplus时取消默认加载地板加热页面"
                    // The tabPage1 page is removed for that network type. Note that
                    // UpdateDisplayInformationAccordingly refills the form only while tabPage1 is
                    // the selected tab.
                    if (isRenvetoOnPlus) tabControl1.TabPages.Remove(tabPage1);
                    
                    #endregion

                    if(!isSpeakerPanel && !isRenvetoOnPlus) chkbUploadAIplus.Visible = true;
                    #region "others"
                    //20190625添加，读取时间和位置信息
                    if (!isRenvetoOnPlus)
                    {
                        TimeBetwnNext(100);
                        // Location and time are read only when their panels are visible, so hidden
                        // panels cause no traffic.
                        if (PnlLocation.Visible) btnReadLocation_Click(null, null);
                        TimeBetwnNext(100);
                        if (PnlTime.Visible)
                        {
                            this.btnReadSysTime_Click(null, null);
                            TimeBetwnNext(100);
                            // After the time read, all three fields at zero trigger exactly one
                            // retry. A second failure leaves the zeros on screen.
                            if (Convert.ToInt16(numTime1.Value) == 0 && Convert.ToInt16(numTime2.Value) == 0 && Convert.ToInt16(numTime3.Value) == 0)
                            { //为0说明读取时间失败
                                this.btnReadSysTime_Click(null, null);//再次读取
                                TimeBetwnNext(100);
                            }
                        }
                    }

                    //扬声器特殊优化
                    if (isSpeakerPanel) tmpUserSpkBasicControl.shwoBasicInfo(myGateway);
                    #endregion

                    #region "AIO DRIVER"
                    // The driver config read runs for every gateway type, including the speaker
                    // panel and the network type that skips the location and time reads above.
                    myGateway.ReadDriverAiplusConfigInfo();//读取AI设备配置
                    #endregion
                    TimeBetwnNext(200);
                    //add 秘钥信息更新
                    #region "updateSecretKey"
                    if (myGateway.objects != null)
                    {
                        // The connection panel shows dark green when a secret is set and blue
                        // otherwise.
                        if (Convert.ToBoolean(myGateway.objects.IsSetSecret))
                        {
                            pnlConnectState.BackColor = System.Drawing.Color.DarkGreen;
                        }
                        else
                        {
                            pnlConnectState.BackColor = System.Drawing.Color.Blue;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ee)
            {
            }
        }
        /// <summary>
        /// Starts a save round trip (tag 1) for the current tab. No closing hook is attached, so
        /// the form is not refilled afterwards.
        /// </summary>
        private void btnSaveAndClose4_Click(object sender, EventArgs e)
        {
            try
            {
                setActivePage();
                tsbDown_Click(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts a read round trip (tag 0) for the current tab. The form refills when the download
        /// dialog closes.
        /// </summary>
        private void btnRef4_Click(object sender, EventArgs e)
        {
            try
            {
                setActivePage();
                tsbDown_Click(0);
            }
            catch (Exception ee)
            {
            }
        }

        /// <summary>
        /// Builds a single 10-byte request in CsConst.MyUPload2DownLists and shows the download
        /// dialog modally. The layout is subnet, device id, device type high and low bytes, page,
        /// DIndex high and low bytes, then three 1s. For example, DIndex 300 gives the bytes 1 and
        /// 44. bytTag 0 reads and 1 saves.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;

                // The queue is replaced, not appended to, so each call sends only this one
                // request.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Devname is expected as "subnet-device\name". For example, "1-23\GW" gives subnet
                // 1 and device 23. An empty first part selects the fixed type and address 0/0 in
                // the branch below.
                string[] strdev = myGateway.Devname.Split('\\');
                var strParame = strdev[0].ToString();
                if (strParame == "")
                {
                    DeviceType = 0x11F7;
                    byte[] sendCode1 = { 0, 0, (byte)(DeviceType / 256), (byte)(DeviceType % 256), (byte)MyActivePage, (byte)(myGateway.DIndex / 256), (byte)(myGateway.DIndex % 256), 1, 1, 1 };
                    CsConst.MyUPload2DownLists.Add(sendCode1);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmDownloadShow1 = new FrmDownloadShow();
                    if (bytTag == 0) frmDownloadShow1.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmDownloadShow1.ShowDialog();
                }
                else
                {
                    // Both parts must parse as bytes in the range 0 to 255. A missing dash or an
                    // out-of-range value throws from here, and this method has no catch of its
                    // own, so the caller's catch ends the action.
                    var bytsubNet = byte.Parse(strParame.Split('-')[0]);
                    var bytDeviceId = byte.Parse(strParame.Split('-')[1]);
                    var bytReceiveSc = 1;
                    int intReceiveAll = 1;
                    int intReceiveCount = 1;
                    byte[] sendCode1 = { bytsubNet, bytDeviceId, (byte)(DeviceType / 256), (byte)(DeviceType % 256), (byte)MyActivePage, (byte)(myGateway.DIndex / 256), (byte)(myGateway.DIndex % 256), (byte)bytReceiveSc, (byte)intReceiveAll, (byte)intReceiveCount };
                    CsConst.MyUPload2DownLists.Add(sendCode1);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmDownloadShow1 = new FrmDownloadShow();
                    if (bytTag == 0) frmDownloadShow1.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmDownloadShow1.ShowDialog();
                }

            }
            else if (CsConst.MyEditMode == 0)
            {
                // Offline there is nothing to download, so a read just refills the form from
                // memory and a save does nothing here.
                if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);//为了兼容离线模式 update device information
            }
        }
        /// <summary>
        /// Runs when the download dialog closes, or directly in offline mode with null arguments.
        /// It refills the controls only while tabPage1 is selected. On other tabs it just restores
        /// the cursor and brings the form forward.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {

            if (tabControl1.SelectedTab == tabPage1)
            {
                DisplayBasicInformation();
            }

            Cursor.Current = Cursors.Default;
            // Setting TopMost on and then off raises the form above other windows without leaving
            // it permanently on top.
            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            Activate();
            TopMost = false;
        }
        /// <summary>
        /// Maps the selected tab to the page number sent in byte 4 of the request. Tabs other than
        /// these three leave MyActivePage at its previous value.
        /// </summary>
        private void setActivePage()
        {
            if (tabControl1.SelectedTab == tabPage1) MyActivePage = 1;//网关配置
            else if (tabControl1.SelectedTab == tbBasic) MyActivePage = 2;//基本配置
            else if (tabControl1.SelectedTab == tabScenes) MyActivePage = 3;//场景页面
        }
        /// <summary>
        /// On first display this always does a read, because bytTag is fixed at 0. It uses the
        /// current MyActivePage without calling setActivePage. Otherwise it builds the same 10-byte
        /// request as tsbDown_Click.
        /// </summary>
        private void frmGatewayA_Shown(object sender, EventArgs e)
        {
            try
            {
                byte bytTag = 0;
                if (CsConst.MyEditMode == 1)
                {//在线模式-----------------------------------------格式化下载缓冲区内容
                    Cursor.Current = Cursors.WaitCursor;

                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string[] strdev = myGateway.Devname.Split('\\');
                    var strParame= strdev[0].ToString();
                    if (strParame == "") DeviceType = 0x11F7;
                    // With an empty address part, subnet and device id fall back to 0, which
                    // matches the other branch of tsbDown_Click.
                    var bytsubNet = strParame == "" ? (byte)0 : byte.Parse(strParame.Split('-')[0]);
                    var bytDeviceId = strParame == "" ? (byte)0 : byte.Parse(strParame.Split('-')[1]);
                    var bytReceiveSc=1;
                    int intReceiveAll = 1;
                    int intReceiveCount = 1;
                    byte[] sendCode1 = { bytsubNet, bytDeviceId, (byte)(DeviceType / 256), (byte)(DeviceType % 256), (byte)MyActivePage, (byte)(myGateway.DIndex / 256), (byte)(myGateway.DIndex % 256), (byte)bytReceiveSc, (byte)intReceiveAll, (byte)intReceiveCount };
                    CsConst.MyUPload2DownLists.Add(sendCode1);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmDownloadShow1 = new FrmDownloadShow();
                    if (bytTag == 0) frmDownloadShow1.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmDownloadShow1.ShowDialog();
                }
                else if (CsConst.MyEditMode == 0)
                {//离线模式
                    // bytTag is always 0 here, so offline display always refills from memory.
                    if (bytTag == 0) DisplayBasicInformation();//为了兼容离线模式 update device information
                }
            }
            catch (Exception ee)
            {
            }
        }

        private void plButton_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the selected space between "FLOOR" and "ROOM". Any roomType other than "FLOOR"
        /// becomes "FLOOR". A space with a null roomType, or a node with no matching uid, is left
        /// unchanged.
        /// </summary>
        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {//设置空间的类型 标识
            try
            {
                if (tvSpace.SelectedNode != null)
                {
                    if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()) != null)
                    {
                        if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType != null)
                        {
                            if (myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType == "FLOOR")
                                myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType = "ROOM";
                            else
                            {
                                myGateway.spacesInfo.objects.Find(p => p.uid == tvSpace.SelectedNode.Name.ToString()).roomType = "FLOOR";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void panel17_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the project dialog closes with OK, this marks the model as loaded from the cloud
        /// and raises the two refresh events, first for devices and then for scenes. Cancel changes
        /// nothing.
        /// </summary>
        private void btnGetDataFromCloud_Click(object sender, EventArgs e)
        {//下载云数据
            frmProjectManager fm = new frmProjectManager(null);

            fm.ShowDialog();

            if (fm.DialogResult == DialogResult.OK)
            {
                myGateway.isDownloadFormCloud = true;
                WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(true);
                WYR_GatewayDelegateEvent.GetSceneInfoEvent(true);
            }
        }

        private void tbProjectId_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the driver config from the two text boxes, stamps it with a message id and a
        /// 13-digit time, then sends it on the driver config topic. A blank project id is replaced
        /// with a name built from the device MAC.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                if (myGateway == null) return;
                // The driver object and its objects member are created on first use, so the
                // assignments below never hit a null parent.
                if (myGateway.myAddDeviceDBToGWDriverAiPlus == null) myGateway.myAddDeviceDBToGWDriverAiPlus = new AddDeviceDBAIPlus();
                if (myGateway.myAddDeviceDBToGWDriverAiPlus.objects == null)
                {
                    myGateway.myAddDeviceDBToGWDriverAiPlus.objects = new AddDeviceDBAIPlusObj();
                }
                myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId = tbProjectId.Text;
                myGateway.myAddDeviceDBToGWDriverAiPlus.objects.roomUuid = tbRoomUuid.Text;
                myGateway.myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = true;
                myGateway.myAddDeviceDBToGWDriverAiPlus.driver_name = "AI+";
                myGateway.myAddDeviceDBToGWDriverAiPlus.id = myGateway.getMessageID();
                myGateway.myAddDeviceDBToGWDriverAiPlus.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                if (myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == null || myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == "")
                    myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId = "ProjectAiPlus_" + myGateway.objects.device_mac;

                myGateway.FinalTcpSendArray(myGateway.myAddDeviceDBToGWDriverAiPlus, GateWay.editDriverconfigTopic, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The lookup result comes back through LocationPrintEvent. The handler is attached before
        /// GetLocationEvent runs so a result raised during that call is not missed.
        /// </summary>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CLocation c = new CLocation();
            c.LocationPrintEvent += new CLocation.GetLocationDelegate(MyLocation_LocationPrintEvent);
            c.GetLocationEvent();//从Ip获取经纬度
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Coordinates are rounded to two decimals before display. For example, 31.2367 shows as
        /// 31.24.
        /// </summary>
        private void MyLocation_LocationPrintEvent(double Latitude, double Longitude)
        {
            tbLatitude.Text = Math.Round(Latitude, 2).ToString();
            tbLongitude.Text = Math.Round(Longitude, 2).ToString();
        }

        private void cbBroadcastTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For each selected row, column 12 holds the sid. A device whose spk is "light.switch" or
        /// "electrical.socket" becomes "light.dimming", with its attributes replaced by on_off,
        /// brightness (0 to 100) and fade_time (0 to 100). Other devices, and sids not in the list,
        /// are skipped.
        /// </summary>
        private void dimmerToolStripMenuItem_Click(object sender, EventArgs e)
        {//20200319 设置910为广播调光
            try
            {
                for(int i=0;i< dgvDevices.SelectedRows.Count; i++)
                {
                    // A null cell in column 12 throws here, and the empty catch then stops
                    // processing all remaining selected rows.
                    string sSidCurrent = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[12].Value.ToString();
                    if (myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent)!=null)
                    {
                        if(myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).spk== "light.switch"|| myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).spk == "electrical.socket")
                        {//spk调整为广播调光
                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).spk= "light.dimming";
                            //获取属性数据更新
                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).attributes = new List<Function>();
                            //on/off
                            Function tmpOnOff = new Function();
                            tmpOnOff.key = "on_off";
                            tmpOnOff.data_type = "string";
                            tmpOnOff.value = new List<string>();
                            tmpOnOff.value.Add("on");
                            tmpOnOff.value.Add("off");
                            tmpOnOff.max = 1;
                            tmpOnOff.min = 0;

                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).attributes.Add(tmpOnOff);
                            //brightness
                            Function tmpbrightness = new Function();
                            tmpbrightness.key = "brightness";
                            tmpbrightness.data_type = "integer";
                            tmpbrightness.value = new List<string>();
                            tmpbrightness.max = 100;
                            tmpbrightness.min = 0;
                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).attributes.Add(tmpbrightness);
                            //Fade_time
                            Function tmpFade_time = new Function();
                            tmpFade_time.key = "fade_time";
                            tmpFade_time.data_type = "integer";
                            tmpFade_time.value = new List<string>();
                            tmpFade_time.max = 100;
                            tmpFade_time.min = 0;
                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).attributes.Add(tmpFade_time);

                            //id已经修改保存
                            var tmpSave = new SidListWhichNeedSave();
                            tmpSave.isSaveSid = true;
                            tmpSave.sid = myGateway.SidLists.objects.ToList().Find(p => p.sid == sSidCurrent).sid;
                            if(myGateway.SidListWhichOneNeedSave.Find(P=>P.sid== tmpSave.sid)!=null)
                            {
                                myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid).isSaveSid =true;
                            }
                            else
                            {
                                myGateway.SidListWhichOneNeedSave.Add(tmpSave);
                            }
                            
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps roomUuid in the driver config in step with every edit and marks it for saving.
        /// Nothing is sent until the send button is pressed.
        /// </summary>
        private void tbRoomUuid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myGateway.myAddDeviceDBToGWDriverAiPlus == null)
                {
                    myGateway.myAddDeviceDBToGWDriverAiPlus = new AddDeviceDBAIPlus();
                }
                if (myGateway.myAddDeviceDBToGWDriverAiPlus.objects == null)
                {
                    myGateway.myAddDeviceDBToGWDriverAiPlus.objects = new AddDeviceDBAIPlusObj();
                }
                myGateway.myAddDeviceDBToGWDriverAiPlus.objects.roomUuid = tbRoomUuid.Text;
                myGateway.myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requests a factory license from the cloud for this gateway's MAC and homeId. On success
        /// it sends the uuid and key to the gateway as the only entry of the license driver config.
        /// </summary>
        private void btnUploadTuya_Click(object sender, EventArgs e)
        {
            try
            {
                GetFactoryLicenseObj tmpGet = new GetFactoryLicenseObj();
                tmpGet.appKey = RenvetoMqttG2.APP_KEY;
                tmpGet.timestamp = RenvetoMqttG2.GetTimestampInt();
                tmpGet.mac = myGateway.objects.device_mac.ToUpper() ;
                // Convert.ToInt64 turns a null homeId into 0. Non-numeric text throws, and the
                // catch below shows the exception text.
                tmpGet.homeId = Convert.ToInt64(myGateway.objects.homeId);
                tmpGet.licenseType = "TUYA";
                // The signature is computed from the request object before the sign field is
                // filled, so the sign itself is not part of its own input.
                tmpGet.sign = RENVETOSysPF.GetLoginSign(tmpGet);
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
                jsonSetting.NullValueHandling = NullValueHandling.Ignore;
                var sendJson = JsonConvert.SerializeObject(tmpGet, Newtonsoft.Json.Formatting.None, jsonSetting);

                string sendData = sendJson.ToString();
                // Without a login token, no request is made and a message from the IOT section of
                // the INI file is shown instead.
                if (RenvetoMqttG2.sAccountLoginToken == "")
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("IOT", "00006", ""));
                    return;
                }
                string retStr = HttpHelper.GetObjectbyPostURLToCloundNew("/smart-footstone/mgmt/driver/license/factoryLicense", sendData, RenvetoMqttG2.sAccountLoginToken);
                JavaScriptSerializer serizlize = new JavaScriptSerializer();
                RenvetoMqttG2.DownloadFactoryLicenseFromCloud tmpstrSetType = serizlize.Deserialize<RenvetoMqttG2.DownloadFactoryLicenseFromCloud>(retStr);
                if (tmpstrSetType != null)
                {
                    // Codes 200 and 0 both count as success. Any other code shows the text stored
                    // under that code in the LinkCode INI section, which can be empty.
                    if (tmpstrSetType.code != 200 && tmpstrSetType.code != 0)
                    {
                        string strCode = CsConst.mstrINIDefault.IniReadValue("LinkCode", tmpstrSetType.code.ToString(), "");
                        MessageBox.Show(strCode);
                    }
                    else
                    {
                        if (tmpstrSetType.data != null)
                        {
                            // myAddLicenseDBTuyaIot is used without a null check, so it must
                            // already exist. Its objects list is replaced, so only this one
                            // license is sent.
                            this.myGateway.myAddLicenseDBTuyaIot.driver_name = "TuyaIot";
                            this.myGateway.myAddLicenseDBTuyaIot.id = this.myGateway.getMessageID();
                            this.myGateway.myAddLicenseDBTuyaIot.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                            this.myGateway.myAddLicenseDBTuyaIot.objects = new List<AddLicenseDBTuyaIotObj>();
                            AddLicenseDBTuyaIotObj tmpAdd = new AddLicenseDBTuyaIotObj();
                            tmpAdd.uuid = tmpstrSetType.data.uuid;
                            tmpAdd.authkey = tmpstrSetType.data.lincense;
                            this.myGateway.myAddLicenseDBTuyaIot.objects.Add(tmpAdd);
                            this.myGateway.FinalTcpSendArray(this.myGateway.myAddLicenseDBTuyaIot, GateWay.editDriverconfigTopic, false);
                        }
                    }
                }
            }
            catch(Exception e2)
            {
                System.Windows.Forms.MessageBox.Show(e2.ToString());
            }
        }

        /// <summary>
        /// Writes the device list, the attribute list and the scene list as compact JSON files into
        /// a folder under the program directory named with the device MAC. Null properties are left
        /// out.
        /// </summary>
        private void btnSaveDataToLocal_Click(object sender, EventArgs e)
        {//保存网关内云端数据
            try
            {
                string dirFile = Application.StartupPath + "\\" + "HDLAData" + "-" + myGateway.objects.device_mac.ToString();

                if (!Directory.Exists(string.Format("{0}/", dirFile)))
                    Directory.CreateDirectory(string.Format("{0}/", dirFile));
                string deviceadd = "deviceadd.json";
                string pathdeviceadd = dirFile + @"\" + deviceadd;
                // Opening with FileMode.Create truncates any earlier file. It is closed at once,
                // and the StreamWriter then writes the new content into it.
                FileStream fs1 = new FileStream(pathdeviceadd, FileMode.Create, FileAccess.Write);
                fs1.Close();
                StreamWriter sw1 = new StreamWriter(pathdeviceadd);
                JsonSerializerSettings jsonSetting2 = new JsonSerializerSettings();
                jsonSetting2.NullValueHandling = NullValueHandling.Ignore;
                string test1 = JsonConvert.SerializeObject(myGateway.OidLists, Newtonsoft.Json.Formatting.None, jsonSetting2);
                sw1.Write(test1);
                sw1.Close();

                string functionattributeadd = "functionattributeadd.json";
                string pathfunctionattributeadd = dirFile + @"\" + functionattributeadd;
                fs1 = new FileStream(pathfunctionattributeadd, FileMode.Create, FileAccess.Write);
                fs1.Close();
                sw1 = new StreamWriter(pathfunctionattributeadd);
                jsonSetting2 = new JsonSerializerSettings();
                jsonSetting2.NullValueHandling = NullValueHandling.Ignore;
                test1 = JsonConvert.SerializeObject(myGateway.SidLists, Newtonsoft.Json.Formatting.None, jsonSetting2);
                sw1.Write(test1);
                sw1.Close();

                string sceneadd = "sceneadd.json";
                string pathsceneadd = dirFile + @"\" + sceneadd;
                fs1 = new FileStream(pathsceneadd, FileMode.Create, FileAccess.Write);
                fs1.Close();
                sw1 = new StreamWriter(pathsceneadd);
                jsonSetting2 = new JsonSerializerSettings();
                jsonSetting2.NullValueHandling = NullValueHandling.Ignore;
                test1 = JsonConvert.SerializeObject(myGateway.SceneLists, Newtonsoft.Json.Formatting.None, jsonSetting2);
                sw1.Write(test1);
                sw1.Close();
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.ToString());
            }
        }



        /// <summary>
        /// Column 1 of the current driver row holds the driver name. It shows the breaker address
        /// item only for "AirCircuitBreaker" (exact case), and the license item for any casing of
        /// the license driver name.
        /// </summary>
        private void dgvDrivers_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row this throws, and the empty catch leaves both menu items as
                // they were.
                if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[1].Value.ToString() == "AirCircuitBreaker")
                {//收集节点地址
                    setAirCircuitBreakerAddressesToolStripMenuItem.Visible =true;
                }
                else
                {
                    setAirCircuitBreakerAddressesToolStripMenuItem.Visible = false;
                }
                if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[1].Value.ToString().ToUpper() == "TUYAIOT")
                    uploadTuyaLicenseToolStripMenuItem.Visible = true;
                else uploadTuyaLicenseToolStripMenuItem.Visible = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// The breaker address object is created on first use. The dialog receives that same object
        /// and the gateway, not a copy.
        /// </summary>
        private void setAirCircuitBreakerAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if(myGateway.myAddDeviceDBAirCircuitBreaker==null) myGateway.myAddDeviceDBAirCircuitBreaker= new AddDeviceDBAirCircuitBreaker();

                if (myGateway.myAddDeviceDBAirCircuitBreaker != null)
                {
                    frmSetAirCircuitBreakerAddresses xx = new frmSetAirCircuitBreakerAddresses(this.myGateway.myAddDeviceDBAirCircuitBreaker, myGateway);
                    xx.ShowDialog();
                }
            }
            catch(Exception eee)
            {

            }
        }

        /// <summary>
        /// Runs the same cloud license request and gateway send as btnUploadTuya_Click, started
        /// from the driver grid's context menu.
        /// </summary>
        private void uploadTuyaLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {//添加授权信息
            try
            {
                GetFactoryLicenseObj tmpGet = new GetFactoryLicenseObj();
                tmpGet.appKey = RenvetoMqttG2.APP_KEY;
                tmpGet.timestamp = RenvetoMqttG2.GetTimestampInt();
                tmpGet.mac = myGateway.objects.device_mac.ToUpper();
                tmpGet.homeId =Convert.ToInt64(myGateway.objects.homeId);
                tmpGet.licenseType = "TUYA";
                tmpGet.sign = RENVETOSysPF.GetLoginSign(tmpGet);
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
                jsonSetting.NullValueHandling = NullValueHandling.Ignore;
                var sendJson = JsonConvert.SerializeObject(tmpGet, Newtonsoft.Json.Formatting.None, jsonSetting);

                string sendData = sendJson.ToString();
                if (RenvetoMqttG2.sAccountLoginToken == "")
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("IOT", "00006", ""));
                    return;
                }
                string retStr = HttpHelper.GetObjectbyPostURLToCloundNew("/smart-footstone/mgmt/driver/license/factoryLicense", sendData, RenvetoMqttG2.sAccountLoginToken);
                JavaScriptSerializer serizlize = new JavaScriptSerializer();
                RenvetoMqttG2.DownloadFactoryLicenseFromCloud tmpstrSetType = serizlize.Deserialize<RenvetoMqttG2.DownloadFactoryLicenseFromCloud>(retStr);
                if (tmpstrSetType != null)
                {
                    if (tmpstrSetType.code != 200 && tmpstrSetType.code != 0)
                    {
                        string strCode = CsConst.mstrINIDefault.IniReadValue("LinkCode", tmpstrSetType.code.ToString(), "");
                        MessageBox.Show(strCode);
                    }
                    else
                    {
                        if (tmpstrSetType.data != null)
                        {
                            this.myGateway.myAddLicenseDBTuyaIot.driver_name = "TuyaIot";
                            this.myGateway.myAddLicenseDBTuyaIot.id = this.myGateway.getMessageID();
                            this.myGateway.myAddLicenseDBTuyaIot.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                            this.myGateway.myAddLicenseDBTuyaIot.objects = new List<AddLicenseDBTuyaIotObj>();
                            AddLicenseDBTuyaIotObj tmpAdd = new AddLicenseDBTuyaIotObj();
                            tmpAdd.uuid = tmpstrSetType.data.uuid;
                            tmpAdd.authkey = tmpstrSetType.data.lincense;
                            this.myGateway.myAddLicenseDBTuyaIot.objects.Add(tmpAdd);
                            this.myGateway.FinalTcpSendArray(this.myGateway.myAddLicenseDBTuyaIot, GateWay.editDriverconfigTopic, false);
                        }
                    }
                }
            }
            catch(Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// A null driver list opens nothing. Otherwise the list is hosted in a new non-modal window
        /// sized 5 pixels larger than the control, and the control's confirm button is wired to
        /// BtnImageSure_Click.
        /// </summary>
        private void btnOTA_Click(object sender, EventArgs e)
        {//OTA升级
            var tmpDriverList1 = GetDriverListFromIot();
            if (tmpDriverList1 != null)
            {
                ucIOTGatewayDriverListShow uc = new ucIOTGatewayDriverListShow(tmpDriverList1, myGateway, false,"");
                uc.btnSure.Click += new EventHandler(BtnImageSure_Click);
                Form MyFrmGatewayTypeD = new System.Windows.Forms.Form();
                MyFrmGatewayTypeD.Controls.Add(uc);
                MyFrmGatewayTypeD.Width = uc.Width + 5;
                MyFrmGatewayTypeD.Height = uc.Height + 5;
                uc.Dock = DockStyle.Fill;
                MyFrmGatewayTypeD.StartPosition = FormStartPosition.CenterScreen;
                MyFrmGatewayTypeD.Show();
                MyFrmGatewayTypeD.BringToFront();
            }
        }

        /// <summary>
        /// The button is only visible for the "true" and "no_config" roles set in
        /// DisplayBasicInformation.
        /// </summary>
        private void btnMasterBroadcast_Click(object sender, EventArgs e)
        {//按下该按钮表示当前网关作为主机
            myGateway.StartMasterBroadcast();
        }
    }
}
