// Moved out of UploadProjectInfoToClound.cs, whose request and reply shapes are built in DeviceCommon's UploadProjectInfoToClound:
// the older upload with its paths under the official region server; left out of the build (ZalteRo.csproj says why).
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        // The reply envelope is built once, as DeviceCommon.CloundStruct.CloundReceiveDataNew (the same three members).
        [Serializable]
        public class CloundReceiveDataNew
        {
            public Int32 code { set; get; }
            public object data { set; get; }
            public string message { set; get; }
        }

        /// <summary>
        /// Base address of the official region server. Every path below is relative, and HttpHelper
        /// combines the two.
        /// </summary>
        public static string sOfficialRegionServerURL = "https://center.example";   /***官方服务器地址***/
        public static string strLogic = "/smart-footstone/user/oauth/login";          /***账户登录接口***/
        public static string strBindGateWay = "/home-wisdom/program/gateway/bindGateway";           /***绑定网关***/
        public static string strGetRoomList = "/home-wisdom/program/room/list";                     /***网关上传设备时获取房间数据***/
        public static string strAddRoomList = "/home-wisdom/program/room/add";                      /***向网关上传房间数据***/
        public static string strDeletRoomList = "/home-wisdom/program/room/delete";                 /***删除房间接口***/
        public static string strModifyRoomList = "/home-wisdom/program/room/update";                 /***修改房间接口***/
        public static string strAddProject = "/home-wisdom/program/home/add";                    /***上传项目数据***/
        public static string strDeleteProject = "/home-wisdom/program/home/delete";                    /***删除项目数据***/
        public static string strGetProject = "/home-wisdom/program/home/list";                    /***获取项目数据***/
        public static string strUpdateProject = "/home-wisdom/program/home/update";               /***更新项目数据***/
        public static string strAddDevice = "/home-wisdom/program/device/oid/add";        /***向网关上传设备数据***/
        public static string strGetDeviceList = "/home-wisdom/program/device/oid/list";        /***获取工程中上传的设备***/
        public static string strGetGatewWayList = "/home-wisdom/program/gateway/getGatewayList";        /***工程推送时查找当前绑定的网关***/
        public static string strAddFunctionList = "/home-wisdom/program/device/add";        /***向网关上传功能数据***/
        public static string strGetFunctionList = "/home-wisdom/program/device/list";        /***获取工程中上传的功能通道***/
        public static string strDeleteFunctionList = "/home-wisdom/program/device/delete";   /***工程推送时删除功能***/
        public static string strUploadScene = "/home-wisdom/program/scene/sync";        /***上传网关场景***/
        public static string strUploadLogic = "/home-wisdom/program/logic/sync";        /***上传网关逻辑***/
        public static string strGetKeyByMacFromCloud = "/home-wisdom/program/device/secret/applyDeviceSecret";    /***获取当前设备的密钥****/

        /// <summary>
        /// Home id that the home-list dialog works with. UploadDeviceToClound resets it to 0 before
        /// showing FrmChooseHomeList and reads it only after the dialog closes with OK.
        /// </summary>
        public static long CurrentSelectHomeID = 0;         /***当前选择的HomeID***/
        /// <summary>
        /// Registers the project as a new cloud home when its Id is empty or not a number. On
        /// success the server's homeIdStr is written back into ProjectStructTmp.Id, so later calls
        /// treat the project as already registered. When the branch is not taken, nothing is sent
        /// and the method returns true.
        /// </summary>
        public static bool UploadProjectInfo(ProgramData ProjectStructTmp, AccountInfo AccountInfoTmp)
		{
            string strSendCmd = "";
            DateTime nowTime = System.DateTime.Now;
            if ((ProjectStructTmp.Id == "") || (RENVETOSysPF.IsNumeric(ProjectStructTmp.Id) == false))
            {
                AddProjectStruct AddProjectStructTmp = new AddProjectStruct();
                AddProjectStructTmp.homeId = 0;
                AddProjectStructTmp.homeName = ProjectStructTmp.ProgramName;
                // The address is sent as one string joined with "-", e.g. country "CN", province
                // "GD", city "GZ" and detail "Rd 1" give "CN-GD-GZ-Rd 1". An empty part still
                // leaves its dash in place.
                AddProjectStructTmp.homeAddress = (ProjectStructTmp.ProjectPositionCountry + "-" + ProjectStructTmp.ProjectPositionProvince + "-" + ProjectStructTmp.ProjectPositionCity + "-" + ProjectStructTmp.DetailedAddress);
                // Uses the same home type that UploadDeviceToClound filters on, so a home created
                // here appears in that list.
                AddProjectStructTmp.homeType = "BUSPRO";
                // No position is collected, so the home is always created at 0,0.
                AddProjectStructTmp.latitude = 0.0;
                AddProjectStructTmp.longitude = 0.0;


                strSendCmd = JsonConvert.SerializeObject(AddProjectStructTmp);

                AddProjectStructTmp = null;

                AddProjectRespone AddProjectRespnoseTmp = new AddProjectRespone();
                // A null result means the POST failed or the server rejected it. The method then
                // returns false and Id is left unchanged.
                object objTmp = HttpHelper.GetObjectbyPostURLToCloundNew(strAddProject, strSendCmd, AccountInfoTmp); //***把json通过POST发送到服务端***/
                if (objTmp == null)
                {
                    return false;
                }
                // The helper returns an untyped object. Serializing it and deserializing it again
                // turns it into the typed response class.
                AddProjectRespnoseTmp = JsonConvert.DeserializeObject<AddProjectRespone>(JsonConvert.SerializeObject(objTmp));

                if (AddProjectRespnoseTmp != null)
                {
                    ProjectStructTmp.Id = AddProjectRespnoseTmp.homeIdStr;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                
            }
            return true;
        }

        /// <summary>
        /// 上传设备信息  (GateWayID=0的话就是上传网关数据
        /// </summary>
        /// <param name="CurrentSelectGateWay">如果当前是UDP找到的网关，则这个传递NULL</param>
        /// <returns></returns>
        static bool UploadDeviceToClound(long HomeID, long GateWayID, GetGatewayListRespone CurrentSelectGateWay, AccountInfo AccountInfoTmp)
        {
            // Refreshes the device channel remarks before any names are read from myOnlines.
            RENVETOSysPF.IniDeviceChannelRemark();
            if (CsConst.myOnlines.Count > 0)
			{
                string strSendCmd = "";
                if((GateWayID != 0)&&(CurrentSelectGateWay != null))
				{
                    /***获取功能通道协议***/
                    GetFunctionList GetFunctionListTmp = new GetFunctionList();
                    GetFunctionListTmp.homeId = HomeID;
                    GetFunctionListTmp.gatewayId = GateWayID;
                    GetFunctionListTmp.appKey = RenvetoMqttG2.APP_KEY;
                    GetFunctionListTmp.timestamp = RenvetoMqttG2.GetTimestampInt();
                    GetFunctionListTmp.sign = RENVETOSysPF.GetLoginSign(GetFunctionListTmp);   /***需要根据MQTT发送的数据计算出Sign***/
                }

                #region *********获取设备列表****************

                GetDeviceList GetDeviceListTmp = new GetDeviceList();
                GetDeviceListTmp.homeId = HomeID;

                strSendCmd = JsonConvert.SerializeObject(GetDeviceListTmp);//***构造json***/
                // The existing device list is requested first, and a failure here stops the whole
                // upload before anything is added.
                object objTmpGetDeviceList = HttpHelper.GetObjectbyPostURLToCloundNew(strGetDeviceList, strSendCmd, AccountInfoTmp);
                if (objTmpGetDeviceList == null)
                {
                    return false;
                }
                else
                {
                    string strValue = objTmpGetDeviceList.ToString();
                    // An empty JSON object is the reply for a home with no devices, so it is not
                    // parsed as a list.
                    if(strValue != "{}")
					{
                        List<AddDeviceItemStruct> GetDeviceListResponseItem = JsonConvert.DeserializeObject<List<AddDeviceItemStruct>>(JsonConvert.SerializeObject(objTmpGetDeviceList));
                        if (GetDeviceListResponseItem != null)
                        {
                            
                        }
                    }
                }

                #endregion 

                #region *********构造添加设备数据包****************
                /***上传设备信息***/
                AddFunctionStruct AddFunctionTmpV = new AddFunctionStruct();
                // This one function-channel request is filled by both branches below. Only the
                // bound-gateway branch also sends scenes, logic and rooms.
                AddFunctionTmpV.homeId = HomeID;
                AddFunctionTmpV.gatewayId = GateWayID;
                AddFunctionTmpV.appKey = RenvetoMqttG2.APP_KEY;
                AddFunctionTmpV.timestamp = RenvetoMqttG2.GetTimestampInt();
                AddFunctionTmpV.sign = RENVETOSysPF.GetLoginSign(AddFunctionTmpV);   /***需要根据MQTT发送的数据计算出Sign***/

                
                AddDeviceStruct AddDeviceTmp = new AddDeviceStruct();
                AddDeviceTmp.homeId = HomeID;

                // The full upload needs the gateway's MAC to find the matching local gateway. A
                // gateway that is null, of another type or without a MAC falls through to the
                // plain device upload.
                if ((GateWayID != 0)&&(CurrentSelectGateWay != null)&&(CurrentSelectGateWay.gatewayType == "AGATEWAY")&&(CurrentSelectGateWay.mac != null)&&(CurrentSelectGateWay.mac != ""))
				{
                    /***构造场景数据***/
                    AddSceneStruct AddSceneTmp = new AddSceneStruct();
                    AddSceneTmp.homeId = HomeID;
                    AddSceneTmp.appKey = RenvetoMqttG2.APP_KEY;
                    AddSceneTmp.timestamp = RenvetoMqttG2.GetTimestampInt();
                    AddSceneTmp.sign = RENVETOSysPF.GetLoginSign(AddSceneTmp);
                    

                    /***构造逻辑数据***/
                    AddLogicStruct AddLogicTmp = new AddLogicStruct();
                    AddLogicTmp.homeId = HomeID;
                    AddLogicTmp.appKey = RenvetoMqttG2.APP_KEY;
                    AddLogicTmp.timestamp = RenvetoMqttG2.GetTimestampInt();
                    AddLogicTmp.sign = RENVETOSysPF.GetLoginSign(AddLogicTmp);
                    

                    /***构造添加房间数据***/
                    AddRoomStruct AddRoomStructTmpZ = new AddRoomStruct();
                    AddRoomStructTmpZ.homeId = HomeID;
                    AddRoomStructTmpZ.appKey = RenvetoMqttG2.APP_KEY;
                    AddRoomStructTmpZ.timestamp = RenvetoMqttG2.GetTimestampInt();
                    AddRoomStructTmpZ.sign = RENVETOSysPF.GetLoginSign(AddRoomStructTmpZ);

                    for (int i = 0; i < GateWay.myAGatewayList.Count; i++)
                    {
                        // MACs are compared case-insensitively, so "aa:bb" matches "AA:BB". Only
                        // the first match is used, because of the break at the end of this block.
                        if ((GateWay.myAGatewayList[i].objects != null)&&(GateWay.myAGatewayList[i].objects.device_mac.ToUpper() == CurrentSelectGateWay.mac.ToUpper()))
						{
                            /***解析当前网关的设备***/
                            while(true)
							{
                                if ((GateWay.myAGatewayList[i].OidLists != null) && (GateWay.myAGatewayList[i].OidLists.objects != null) && (GateWay.myAGatewayList[i].OidLists.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].OidLists.objects.Count; j++)
                                    {
                                        GateWay.oidObject oidObjectTmp = GateWay.myAGatewayList[i].OidLists.objects[j];
                                        AddDeviceItemStruct AddDeviceItemStructTmp = new AddDeviceItemStruct();
                                        // Every device is tagged with the "bus" protocol type, the
                                        // same value the plain device branch uses.
                                        AddDeviceItemStructTmp.protocolType = "bus";
                                        AddDeviceItemStructTmp.device_name = oidObjectTmp.device_name;
                                        AddDeviceItemStructTmp.oid = oidObjectTmp.oid;
                                        AddDeviceItemStructTmp.addresses = oidObjectTmp.addresses;
                                        AddDeviceItemStructTmp.device_model = oidObjectTmp.device_model;
                                        AddDeviceItemStructTmp.fw_version = oidObjectTmp.fw_version;
                                        // The gateway's hw_version is sent in the hw_info field.
                                        AddDeviceItemStructTmp.hw_info = oidObjectTmp.hw_version;
                                        AddDeviceItemStructTmp.mac = oidObjectTmp.device_mac;
                                        AddDeviceTmp.devices.Add(AddDeviceItemStructTmp);
                                    }
                                }
                                else
                                {
                                    GateWay.myAGatewayList[i].ReadOidDeviceList();
                                    HDLUDP.TimeBetwnNext(2000);
                                    if ((GateWay.myAGatewayList[i].OidLists != null) && (GateWay.myAGatewayList[i].OidLists.objects != null) && (GateWay.myAGatewayList[i].OidLists.objects.Count > 0))
                                    {
                                        continue;
                                    }
                                }
                                break;
                            }
                            

                            /***解析当前网关的功能通道 使用的是搜索到的功能通道类型***/
                            while (true)
							{
                                if ((GateWay.myAGatewayList[i].SidLists != null) && (GateWay.myAGatewayList[i].SidLists.objects != null) && (GateWay.myAGatewayList[i].SidLists.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].SidLists.objects.Count; j++)
                                    {
                                        GateWay.sidObject sidObjectTmp = GateWay.myAGatewayList[i].SidLists.objects[j];
                                        // The uids list is rebuilt on each upload. These objects
                                        // are the gateway's own cached entries, so rebuilding it
                                        // stops room links from piling up over repeated uploads.
                                        sidObjectTmp.uids = new List<string>();
                                        // Online is always sent as "true", whatever state the
                                        // gateway reported.
                                        sidObjectTmp.online = "true";           /***根据目前实际运行来看，所有设备都扫描完成，就会返回这个字段为false***/

                                        if (GateWay.myAGatewayList[i].myHomeBindList != null)
                                        {
                                            if (GateWay.myAGatewayList[i].myHomeBindList.objects != null)
                                            {
                                                for (int k = 0; k < GateWay.myAGatewayList[i].myHomeBindList.objects.Count; k++)
                                                {
                                                    if (GateWay.myAGatewayList[i].myHomeBindList.objects[k].functions != null)
                                                    {
                                                        // A channel is linked to every bound space whose
                                                        // function list contains its sid, so one channel can
                                                        // carry several room uids.
                                                        if (GateWay.myAGatewayList[i].myHomeBindList.objects[k].functions.Find(p => p.sid == sidObjectTmp.sid) != null)
                                                        {
                                                            sidObjectTmp.uids.Add(GateWay.myAGatewayList[i].myHomeBindList.objects[k].uid);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The gateway's own object is added by reference, so
                                        // changes made to it later also appear in the upload.
                                        AddFunctionTmpV.devices.Add(sidObjectTmp);
                                    }
                                }
                                else
                                {
                                    GateWay.myAGatewayList[i].ReadSidDeviceList();
                                    HDLUDP.TimeBetwnNext(2000);
                                    if ((GateWay.myAGatewayList[i].SidLists != null) && (GateWay.myAGatewayList[i].SidLists.objects != null) && (GateWay.myAGatewayList[i].SidLists.objects.Count > 0))
                                    {
                                        continue;
                                    }
                                }
                                break;
                            }


                            // Repeats until every channel has a non-empty attribute list. Each
                            // missing one is requested with a 200 ms wait. If it is still empty,
                            // the pass starts over from the first channel, and there is no limit
                            // on passes.
                            while (true)
                            {
                                bool blnReadAgain = false;
                                if ((GateWay.myAGatewayList[i].SidLists != null) && (GateWay.myAGatewayList[i].SidLists.objects != null) && (GateWay.myAGatewayList[i].SidLists.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].SidLists.objects.Count; j++)
                                    {
                                        if ((GateWay.myAGatewayList[i].SidLists.objects[j].attributes == null)||(GateWay.myAGatewayList[i].SidLists.objects[j].attributes.Count == 0))
                                        {
                                            GateWay.myAGatewayList[i].getFunctionAttributeWithSid(GateWay.myAGatewayList[i].SidLists.objects[j].sid);
                                            HDLUDP.TimeBetwnNext(200);
                                            if ((GateWay.myAGatewayList[i].SidLists.objects[j].attributes == null) || (GateWay.myAGatewayList[i].SidLists.objects[j].attributes.Count == 0))
                                            {
                                                blnReadAgain = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // Attributes are copied onto the uploaded entry with
                                            // the same sid. A sid that is not in the upload list
                                            // is skipped.
                                            if (AddFunctionTmpV.devices.Find(p => p.sid == GateWay.myAGatewayList[i].SidLists.objects[j].sid) != null)
                                            {
                                                AddFunctionTmpV.devices.Find(p => p.sid == GateWay.myAGatewayList[i].SidLists.objects[j].sid).attributes = GateWay.myAGatewayList[i].SidLists.objects[j].attributes;
                                            }
                                        }
                                    }
                                }
                                if (blnReadAgain)
                                {
                                    continue;
                                }
                                break;
                            }
                            


                            /***解析当前网关的场景***/
                            while (true)
							{
                                if ((GateWay.myAGatewayList[i].SceneLists != null) && (GateWay.myAGatewayList[i].SceneLists.objects != null) && (GateWay.myAGatewayList[i].SceneLists.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].SceneLists.objects.Count; j++)
                                    {
                                        GateWay.sceneObj sceneObjectTmp = GateWay.myAGatewayList[i].SceneLists.objects[j];
                                        // Each scene is stamped with the cloud gateway id so the
                                        // server can link it to this gateway.
                                        sceneObjectTmp.gatewayId = GateWayID;
                                        AddSceneTmp.scenes.Add(sceneObjectTmp);
                                    }
                                }
                                else
                                {
                                    GateWay.myAGatewayList[i].ReadSceneListWithTopic();
                                    HDLUDP.TimeBetwnNext(2000);
                                    if ((GateWay.myAGatewayList[i].SceneLists != null) && (GateWay.myAGatewayList[i].SceneLists.objects != null) && (GateWay.myAGatewayList[i].SceneLists.objects.Count > 0))
                                    {
                                        continue;
                                    }
                                }
                                break;
                            }

                            // The same repeat-until-complete rule as for attributes, here for
                            // scene targets. A scene whose functions are still null after a 200 ms
                            // wait restarts the pass.
                            while (true)
                            {
                                bool blnReadAgain = false;
                                if ((GateWay.myAGatewayList[i].SceneLists != null) && (GateWay.myAGatewayList[i].SceneLists.objects != null) && (GateWay.myAGatewayList[i].SceneLists.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].SceneLists.objects.Count; j++)
                                    {
                                        if (GateWay.myAGatewayList[i].SceneLists.objects[j].functions == null)
                                        {
                                            GateWay.myAGatewayList[i].readOneSceneTargetWithSid(GateWay.myAGatewayList[i].SceneLists.objects[j].sid);
                                            HDLUDP.TimeBetwnNext(200);
                                            if (GateWay.myAGatewayList[i].SceneLists.objects[j].functions == null)
                                            {
                                                blnReadAgain = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if(AddSceneTmp.scenes.Find(p=>p.sid == GateWay.myAGatewayList[i].SceneLists.objects[j].sid)!=null)
                                            {
                                                AddSceneTmp.scenes.Find(p => p.sid == GateWay.myAGatewayList[i].SceneLists.objects[j].sid).functions = GateWay.myAGatewayList[i].SceneLists.objects[j].functions;
                                            }
                                        }
                                    }
                                }
                                if (blnReadAgain)
                                {
                                    continue;
                                }
                                break;
                            }
                            

                            /***解析当前网关的逻辑***/
                            while (true)
							{
                                if ((GateWay.myAGatewayList[i].LogicResponse != null) && (GateWay.myAGatewayList[i].LogicResponse.objects != null) && (GateWay.myAGatewayList[i].LogicResponse.objects.Count > 0))
                                {
                                    for (int j = 0; j < GateWay.myAGatewayList[i].LogicResponse.objects.Count; j++)
                                    {
                                        // Logic entries without relation data are requested once
                                        // each, with a 300 ms wait. The entries are added whether
                                        // or not the reply arrived.
                                        if (GateWay.myAGatewayList[i].LogicResponse.objects[j].relation == null)
                                        {
                                            /***如果相关条件为空，则读取条件***/
                                            GateWay.myAGatewayList[i].ReadSingleLogicbySid(GateWay.myAGatewayList[i].LogicResponse.objects[j].sid);
                                            HDLUDP.TimeBetwnNext(300);
                                        }
                                    }
                                    for (int j = 0; j < GateWay.myAGatewayList[i].LogicResponse.objects.Count; j++)
                                    {
                                        GateWay.LogicObject LogicObjectTmp = GateWay.myAGatewayList[i].LogicResponse.objects[j];
                                        // Each logic entry is stamped with the cloud gateway id,
                                        // the same as the scenes.
                                        LogicObjectTmp.gatewayId = GateWayID;
                                        AddLogicTmp.logics.Add(LogicObjectTmp);
                                    }
                                }
                                else
                                {
                                    GateWay.myAGatewayList[i].ReadLogicList();
                                    HDLUDP.TimeBetwnNext(2000);
                                    if ((GateWay.myAGatewayList[i].LogicResponse != null) && (GateWay.myAGatewayList[i].LogicResponse.objects != null) && (GateWay.myAGatewayList[i].LogicResponse.objects.Count > 0))
                                    {
                                        continue;
                                    }
                                }
                                break;
                            }
                            

                            /***解析当前网关的房间***/
                            if ((GateWay.myAGatewayList[i].spacesInfo != null)&&(GateWay.myAGatewayList[i].spacesInfo.objects != null)&&(GateWay.myAGatewayList[i].spacesInfo.objects.Count > 0))
							{
                                #region *******空间信息转添加房间JSON********
                                // Only the first space without a parent is used as the root. Other
                                // root spaces, and anything below the third level, are not sent.
                                // For example, root B1 → floor F1 → room R1 uploads F1 with no
                                // parent and R1 with parent F1. B1 itself is not uploaded.
                                GateWay.Spaces TopSpacesRoom = GateWay.myAGatewayList[i].spacesInfo.objects.Where(p => ((p.parentId == null) || (p.parentId.Trim() == ""))).FirstOrDefault();      //***先找出最高级房间(楼层或楼栋)
                                if (TopSpacesRoom != null)
								{
                                    List<GateWay.Spaces> SecondLevelList = GateWay.myAGatewayList[i].spacesInfo.objects.Where(p => ((p.parentId != null) && (p.parentId.Trim() != "") && (p.parentId == TopSpacesRoom.uid))).ToList();      //***存在二级树***/
                                    if (SecondLevelList != null)
									{
                                        if (SecondLevelList.Count > 0)
                                        {
                                            for (int j = 0; j < SecondLevelList.Count; j++)
                                            {
                                                GateWay.Spaces SecondCouteTmp = SecondLevelList[j];  //***获取第二级的列表，这些房间一定是不带父级的***/
                                                AddRoomItemStruct AddRoomItemStructTmp = new AddRoomItemStruct();
                                                // Second-level spaces become top-level rooms in the
                                                // cloud, so their parent is cleared.
                                                AddRoomItemStructTmp.parentId = null;
                                                AddRoomItemStructTmp.roomName = SecondCouteTmp.name;
                                                AddRoomItemStructTmp.roomType = SecondCouteTmp.roomType;
                                                AddRoomItemStructTmp.uid = SecondCouteTmp.uid;
                                                AddRoomStructTmpZ.rooms.Add(AddRoomItemStructTmp);

                                                List<GateWay.Spaces> ThreeLevelList = GateWay.myAGatewayList[i].spacesInfo.objects.Where(p => ((p.parentId != null) && (p.parentId.Trim() != "") && (p.parentId == AddRoomItemStructTmp.uid))).ToList();      //***存在三级树***/
                                                if (ThreeLevelList != null)
                                                {
                                                    if (ThreeLevelList.Count > 0)
                                                    {
                                                        for (int k = 0; k < ThreeLevelList.Count; k++)
                                                        {
                                                            GateWay.Spaces ThreeDevTmp = ThreeLevelList[k];
                                                            AddRoomItemStruct AddRoomItemStructTmp2 = new AddRoomItemStruct();
                                                            // Third-level rooms keep their parentId, which is
                                                            // the uid of the second-level room added just above.
                                                            AddRoomItemStructTmp2.parentId = ThreeDevTmp.parentId;
                                                            AddRoomItemStructTmp2.roomName = ThreeDevTmp.name;
                                                            AddRoomItemStructTmp2.roomType = ThreeDevTmp.roomType;
                                                            AddRoomItemStructTmp2.uid = ThreeDevTmp.uid;
                                                            AddRoomStructTmpZ.rooms.Add(AddRoomItemStructTmp2);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                                #endregion
                            }
                            // Stops the search after the first gateway with a matching MAC.
                            break;
                        }


                    }
                    

                    #region *********上传添加设备数据包****************
                    // Upload order: devices, rooms, function channels, scenes, logic. The first
                    // failed POST returns false, and anything already posted stays on the server.
                    strSendCmd = JsonConvert.SerializeObject(AddDeviceTmp);
                    object objTmp = HttpHelper.GetObjectbyPostURLToCloundNew(strAddDevice, strSendCmd, AccountInfoTmp); //***把json通过POST发送到服务端***/
                    if (objTmp == null)
                    {
                        return false;
                    }
                    else
					{
                        // A failed file write is ignored, so only the cloud reply decides the
                        // result.
                        try
						{
                            WriteIntoFile(strSendCmd, "Device.txt");
                        }
                        catch
						{

						}
					}
                    /***上传房间数据***/
                    strSendCmd = JsonConvert.SerializeObject(AddRoomStructTmpZ);
                    object objTmpAddRoom = HttpHelper.GetObjectbyPostURLToCloundNew(strAddRoomList, strSendCmd, AccountInfoTmp);
                    if (objTmpAddRoom == null)
                    {
                        return false;
                    }
                    else
                    {
                        try
                        {
                            WriteIntoFile(strSendCmd, "Room.txt");
                        }
                        catch
                        {

                        }
                    }
                    /***上传功能通道数据***/
                    strSendCmd = JsonConvert.SerializeObject(AddFunctionTmpV);
                    object objTmpAddFunction = HttpHelper.GetObjectbyPostURLToCloundNew(strAddFunctionList, strSendCmd, AccountInfoTmp);
                    if (objTmpAddFunction == null)
                    {
                        return false;
                    }
                    else
                    {
                        try
                        {
                            WriteIntoFile(strSendCmd, "Function.txt");
                        }
                        catch
                        {

                        }
                    }

                    /***上传场景数据***/
                    strSendCmd = JsonConvert.SerializeObject(AddSceneTmp);
                    object objTmpAddScene = HttpHelper.GetObjectbyPostURLToCloundNew(strUploadScene, strSendCmd, AccountInfoTmp);
                    if (objTmpAddScene == null)
                    {
                        return false;
                    }
                    else
                    {
                        try
                        {
                            WriteIntoFile(strSendCmd, "Scene.txt");
                        }
                        catch
                        {

                        }
                    }

                    /***上传逻辑数据***/
                    strSendCmd = JsonConvert.SerializeObject(AddLogicTmp);
                    object objTmpAddLogic = HttpHelper.GetObjectbyPostURLToCloundNew(strUploadLogic, strSendCmd, AccountInfoTmp);
                    if (objTmpAddLogic == null)
                    {
                        return false;
                    }
                    else
                    {
                        try
                        {
                            WriteIntoFile(strSendCmd, "Logic.txt");
                        }
                        catch
                        {

                        }
                    }
                    #endregion
                }
                else
				{
                    // Plain branch: every device found on the bus is sent, and its function
                    // channels are built from the device itself.
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        AddDeviceItemStruct TmpDev = new AddDeviceItemStruct();
                        TmpDev.protocolType = "bus";
                        TmpDev.device_name = CsConst.myOnlines[i].Remark;
                        TmpDev.oid = RENVETOSysPF.GetDeviceOid(CsConst.myOnlines[i], 0);
                        // The address is the subnet and device id as two upper-case hex digits
                        // each. For example, subnet 1 and device 12 give "010C".
                        TmpDev.addresses = CsConst.myOnlines[i].bytSub.ToString("X2") + CsConst.myOnlines[i].bytDev.ToString("X2");
                        TmpDev.device_model = CsConst.myOnlines[i].strModel;
                        TmpDev.fw_version = CsConst.myOnlines[i].strVersion;
                        TmpDev.hw_info = CsConst.myOnlines[i].strHardware;
                        TmpDev.mac = CsConst.myOnlines[i].MAC;
                        AddDeviceTmp.devices.Add(TmpDev);
                        AddFunctionTmpV.devices.AddRange(RENVETOSysPF.ConvertToSidListToIotCloud(TmpDev.oid, CsConst.myOnlines[i]));
                    }
                    #region *********上传设备数据包****************
                    strSendCmd = JsonConvert.SerializeObject(AddDeviceTmp);
                    object objTmp = HttpHelper.GetObjectbyPostURLToCloundNew(strAddDevice, strSendCmd, AccountInfoTmp); //***把json通过POST发送到服务端***/
                    if (objTmp == null)
                    {
                        return false;
                    }

                    // Function channels need a gateway id, so with GateWayID 0 only the device
                    // list is posted.
                    if(GateWayID != 0)
					{
                        /***上传功能通道数据***/
                        strSendCmd = JsonConvert.SerializeObject(AddFunctionTmpV);
                        object objTmpAddFunction = HttpHelper.GetObjectbyPostURLToCloundNew(strAddFunctionList, strSendCmd, AccountInfoTmp);  //***把json通过POST发送到服务端***/
                        if (objTmpAddFunction == null)
                        {
                            return false;
                        }
                    }

                    #endregion
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// 看文件是否存在
        /// </summary>
        /// <param name="sFileName"></param>
        public static void checkFileIsExisted(string sFileName)
        {
            string folderPath = Application.StartupPath + "\\CloudAData";
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\CloudAData"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\CloudAData");
            }

            string filePath = folderPath + "\\" + sFileName;
            if (!System.IO.File.Exists(filePath))
            {
                // The stream is closed right away so the file is not left locked for the append
                // that follows.
                System.IO.FileStream fs1 = System.IO.File.Create(filePath);
                fs1.Close();
            }
        }
        /// <summary>
        /// 把数据写入文件
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sFileName"></param>
        public static void WriteIntoFile(string value, string sFileName)
        {
            // Called first so that opening in Append mode always finds the folder.
            checkFileIsExisted(sFileName);
            string strFile = Application.StartupPath + "\\CloudAData\\" + sFileName;
            // The file is opened in Append mode, so each upload adds a new JSON line and earlier
            // ones are kept. ReadWrite sharing lets the file be opened while it is being written.
            System.IO.FileStream fs = new System.IO.FileStream(strFile, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);

            sw.WriteLine(value);
            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Entry point. It lists the account's BUSPRO homes, lets the user pick one, looks up that
        /// home's bound gateway if there is one, and uploads to it. It returns false if the user
        /// cancels or any request fails.
        /// </summary>
        public static bool UploadDeviceToClound(AccountInfo AccountInfoTmp)
        {
            GetHomeList GetHomeListTmp = new GetHomeList();
            GetHomeListTmp.homeType = "BUSPRO";
            string strSendCmd = JsonConvert.SerializeObject(GetHomeListTmp);
            // Only the JSON string is needed from here on.
            GetHomeListTmp = null;
            object objTmp = HttpHelper.GetObjectbyPostURLToCloundNew(strGetProject, strSendCmd, AccountInfoTmp); //***把json通过POST发送到服务端***/
            if (objTmp == null)
            {
                return false;
            }

            // A null result after conversion counts as a failure, the same as a failed POST.
            List<AddProjectRespone> AddProjectRespnoseListTmp = JsonConvert.DeserializeObject<List<AddProjectRespone>>(JsonConvert.SerializeObject(objTmp));

            if (AddProjectRespnoseListTmp == null)
            {
                return false;
            }

            //***读取当前选择的工程信息***/
            CurrentSelectHomeID = 0;
            GetGatewayListRespone CurrentSelectGateWay = null;

            FrmChooseHomeList FrmChooseHomeListTmp = new FrmChooseHomeList(AddProjectRespnoseListTmp);
            if (FrmChooseHomeListTmp.ShowDialog() == DialogResult.OK)
            {
                // Stays 0 unless a bound gateway is found, which sends the upload down the
                // device-only path.
                long GateWayIDTmp = 0;
                AddProjectRespone AddProjectRespnoseTmp = AddProjectRespnoseListTmp.Where(p => p.id == CurrentSelectHomeID).FirstOrDefault();
                // Homes without a bound gateway skip the gateway lookup and upload with gateway id
                // 0 and no gateway object.
                if (AddProjectRespnoseTmp.isBindGateway == true)
                {
                    /***如果该工程已经存在，则表示可以更新***/
                    GetGatewayList GetGatewayListTmp = new GetGatewayList();
                    GetGatewayListTmp.homeId = AddProjectRespnoseTmp.id;
                    strSendCmd = JsonConvert.SerializeObject(GetGatewayListTmp);

                    object objTmpGateway = HttpHelper.GetObjectbyPostURLToCloundNew(strGetGatewWayList, strSendCmd, AccountInfoTmp); //***把json通过POST发送到服务端***/
                    if (objTmpGateway == null)
                    {
                        return false;
                    }

                    List<GetGatewayListRespone> GetGatewayListResponeListTmp = JsonConvert.DeserializeObject<List<GetGatewayListRespone>>(JsonConvert.SerializeObject(objTmpGateway));
                    if ((GetGatewayListResponeListTmp != null)&&(GetGatewayListResponeListTmp.Count > 0))
                    {
                        // Only the first gateway returned for the home is used.
                        CurrentSelectGateWay = GetGatewayListResponeListTmp[0];
                        GateWayIDTmp = GetGatewayListResponeListTmp[0].gatewayId;
                    }
                }

                // A gateway id of 0 or a null gateway leads to the device-only upload.
                if (UploadDeviceToClound(AddProjectRespnoseTmp.id, GateWayIDTmp, CurrentSelectGateWay, AccountInfoTmp) == false)
                {
                    return false;
                }

                
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
