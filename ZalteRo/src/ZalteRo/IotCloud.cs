/*
 * Models the cloud homes a user can open, keeps them in one static list and persists that list
 * with binary serialization. IotEdit.ConvetIotProjectToSoftwareTool rebuilds IotEdit.myProjects
 * from the home list held in RenvetoMqttG2, then asks the cloud for every home's gateways and
 * copies the first gateway's details into the projects and the shared home list. The read and save
 * methods move the same static list to and from a file, and DisplayIotProjectInformationToDG turns
 * one project into a grid row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using ZalteRo.Properties;

namespace ZalteRo
{
    /// <summary>
    /// One home or project as the tool holds it: cloud data in homeInfo and the gateway fields,
    /// login data, and display state; it and its nested types are serializable so the whole project
    /// list can be written with BinaryFormatter.
    /// </summary>
    [Serializable]
    public class IotCloud
    {
        #region 常量
        // 查询后台是否存在新版的请求api
         public static string strGetFirmware = "/smart-footstone/firmware/firmwareVersion/getLastOne";

        #endregion
        #region 打开下载文件后台返回的json格式对象
        /// <summary>
        /// 打开下载文件后台返回的json格式对象
        /// </summary>
        [Serializable]
        public class DownloadFirmwareObj : GetRegionURLList
        {
            /// <summary>
            /// Firmware list reply: the envelope fields code, timestamp, isSuccess and message come
            /// from GetRegionURLList, and data holds the firmware entries.
            /// </summary>
            public List<FirmwareUploadObj> data { get; set; }
        }
        /// <summary>
        /// Common reply envelope shared by several cloud replies; timestamp is text here, unlike
        /// the numeric timestamp in BasicInfoObj.
        /// </summary>
        [Serializable]
        public class GetRegionURLList
        {
            public int code
            { get; set; }
            public string timestamp
            { get; set; }
            public bool isSuccess
            { get; set; }
            public string message
            { get; set; }
        }
        #endregion
        #region 获取下载文件上传对象对应的返回结果的对象
        /// <summary>
        /// 获取下载文件上传对象对应的返回结果的对象
        /// </summary>
        [Serializable]
        public class FirmwareUploadObj : BasicInfoObj
        {
            public string encryptionFileUrl { get; set; }
            public string md5 { get; set; }
            public string firmwareVersionCode { get; set; }
            public string hardwareCpu { get; set; }
            public string hardwareModel { get; set; }
            public string source { get; set; }
            public string osImageId { get; set; }
            public string protocolType { get; set; }
            public string firmwareNameCn { get; set; }
            public string firmwareNameEn { get; set; }
            public string firmwareVersion { get; set; }
            public string firmwareVersionType { get; set; }
            public string modifyTime { get; set; }
            public string firmwareVersionId { get; set; }
        }
        #endregion

        [Serializable]
        public class BasicInfoObj
        {
            public string appKey { get; set; }
            public string sign { get; set; }
            public Int64 timestamp { get; set; }
        }

        public string homeId
        { get; set; }
        public List<UploadProjectInfoToClound.GetGatewayListRespone> gateList
        {get;set; }
        public RenvetoMqtt.NewMqttPageResponseData homeInfo
        {get;set; }
        public List<DevOnLine> devices
        { get; set; }
        public GateWay gateway
        { get; set; }

        // Iot project name;
        public String projectName
        { get; set; }
        public String lastModify
        { get; set; }
        public Byte sysFlag /* 0::新添加的iot项目 1:在线iot系统*/
        { get; set; }

        public Byte accountType /* 0::创建者 1::共享 2::user self */
        { get; set; }
        public String projectPath { get; set; }
        public string userName
        { get; set; }
        /// <summary>
        /// _password carries NonSerialized, so the saved project file never holds the password;
        /// after a read it stays null until set again, as ConvetIotProjectToSoftwareTool does.
        /// </summary>
        [NonSerialized]
        private string _password;
        public string password
        { get { return _password; } set { _password = value; } }

        #region viriables for iot RENVETOMqttg2
        public RenvetoMqttG2.Oids modules
        { get; set; }
        public RenvetoMqttG2.Sids functions
        { get; set; }
        #endregion

        #region viriables for iot multi homes
        public bool isSaveTemporary = false;
        public bool bIsOtherShare
        { get; set; }
        public bool isDebugHome
        { get; set; }
        public string deliverUrl
        { get; set; }
        public string deliverStatus
        { get; set; }
        #endregion

        bool bIsHandOver
        { get; set; }
        public String currentGatewayMac
        { get; set; }


        /// <summary>
        /// Adds one row whose values must follow the grid's column order: row number (RowCount +
        /// 1), name, account type text, last change, icon, user name, delivery text and home ID.
        /// Any exception, such as an accountType outside CsConst.accountName, is swallowed and no
        /// row is added.
        /// </summary>
        public void DisplayIotProjectInformationToDG(DataGridView odg)
        {
            try
            {
                if (this == null)
                    return;
                Image p = ZalteRo.Properties.Resources.No_sys;
                if (this.sysFlag == 0)
                    p = ZalteRo.Properties.Resources.sys;
                string tmpDesc = "未交付";
                // The delivered text is chosen for any non-null status other than UNDELIVERED in
                // any letter case; a null status keeps the undelivered text.
                if (this.deliverStatus != null && this.deliverStatus.ToUpper() != "UNDELIVERED")
                {
                    tmpDesc = "已交付";
                }
                // In English the raw status string replaces the Chinese text whenever it is
                // non-null, so "UNDELIVERED" is shown as is.
                if (CsConst.iLanguageId == 0) // English language
                {
                    if (this.deliverStatus != null)
                    {
                        tmpDesc = this.deliverStatus.ToString();
                    }
                }
                
                object[] objects = { odg.RowCount + 1, projectName, CsConst.accountName[this.accountType], lastModify, p, userName,tmpDesc,homeId };
                odg.Rows.Add(objects);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Home local secret copied from the cloud home list; it becomes CsConst.sLinkLocalPassword
        /// when this home matches the gateway currently linked.
        /// </summary>
        public String localSecret
        {get; set;}
        public bool UpdateSettingToIotCloud()
        {
            bool Result = false;
            try
            {
                if (gateway == null)
                {
                    return Result;
                }
                else
                {
                    return Result;
                }
            }
            catch (Exception)
            {
                return Result;
            }
        }
    }
    /// <summary>
    /// Root object written to IotProjectList.dat: the project list and activeId, the index in
    /// projects of the current one, -1 when none is chosen.
    /// </summary>
    [Serializable]
    class IotProjectsCloud // project list;
    {
        public List<IotCloud> projects;
        public int activeId = -1;
    }

    class IotEdit
    {
        /// <summary>
        /// Single shared project list used by every IotEdit method; reading the file or rebuilding
        /// from the cloud replaces the object, so references held elsewhere no longer see the
        /// current list.
        /// </summary>
        public static IotProjectsCloud myProjects = new IotProjectsCloud();
        // convert to project 
        public static IotCloud  ConvertToIotProjectInformation(List<DevOnLine> onlineDevice)
        {
             // Builds a project from the online device list with the signed-in user's credentials,
             // the unnamed project name and the current local time; it gets sysFlag 1, unlike the
             // 0 given to homes built from the cloud list.
             IotCloud  iotProject = new IotCloud();
            try
            {
                iotProject.devices = onlineDevice;
                iotProject.lastModify = DateTime.Now.ToLocalTime().ToString();
                iotProject.userName = CsConst.strUserEmail;
                iotProject.password = CsConst.strUserPW;
                iotProject.projectName = CsConst.MyUnnamed;
                iotProject.sysFlag = 1;
                return iotProject;
            }
            catch (Exception)
            {
                return iotProject ;
            }
        }
        // read iot-sys list from local machine;
        public static void ReadIotProjectFromlocalMachine()
        {
            try
            {
                // The file lives in ProjectData under the application folder; when it does not
                // exist myProjects keeps its current value.
                String filePath = Application.StartupPath + "\\ProjectData\\IotProjectList.dat";
                if (System.IO.File.Exists(filePath) == true)
                {
                       System.IO.FileStream inStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
                        BinaryFormatter m_BinaryFormatter = new BinaryFormatter();
                        // If the file holds another type, the as cast leaves myProjects null,
                        // which ConvetIotProjectToSoftwareTool handles by starting a new list;
                        // read errors are swallowed.
                        myProjects = m_BinaryFormatter.Deserialize(inStream) as IotProjectsCloud;
                        inStream.Close();
                }
            }
            catch (Exception)
            {}
        }
        // save iot-project list to local machine;
        public static void SaveIotProjectTolocalMachine()
        {
            try
            {
                // The old file is deleted and a new one created; if the ProjectData folder is
                // missing, opening the stream throws and the error is swallowed, so nothing is
                // saved.
                String filePath = Application.StartupPath + "\\ProjectData\\IotProjectList.dat";
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
                System.IO.FileStream outStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create);
                BinaryFormatter m_BinaryFormatter = new BinaryFormatter();
                m_BinaryFormatter.Serialize(outStream, myProjects);
                outStream.Close();
            }
            catch (Exception)
            {}
        }
        // convert Iot project to software tool 
        [Serializable]
        public class BetchGetGatewayInfoByHomeIds
        {
            /// <summary>
            /// Reply to the batch gateway query: one BetchGetGatewayInfoObj per home, each listing
            /// that home's gateways.
            /// </summary>
            public String timestamp { get; set; }
            public Boolean isSuccess { get; set; }
            public int code { get; set; }
            public List<BetchGetGatewayInfoObj> data;
        }
        [Serializable]
        public class BetchGetGatewayInfoObj
        {
            public string homeId { get; set; }
            public List<BetchGatewayInfoObj> gatewayInfos;
        }
        [Serializable]
        public class BetchGatewayInfoObj
        {
            /// <summary>
            /// 网关id
            /// </summary>
            public string gatewayId { get; set; }
            /// <summary>
            /// 秘钥
            /// </summary>
            public string aesKey { get; set; }
            /// <summary>
            /// Mac地址
            /// </summary>
            public string mac { get; set; }
            /// <summary>
            /// 网关状态； "NetWork":网络连接： "LOCAL ":本地连接
            /// </summary>
            public string gatewayStatus { get; set; }
        }

        
        /// <summary>
        /// Returns at once when the cloud home list or its data is missing, leaving the old
        /// projects untouched; any later exception is swallowed, so a partly built list may remain.
        /// </summary>
        public static void ConvetIotProjectToSoftwareTool()
        {
            if (RenvetoMqttG2.myNewMqttHomeList == null)
                return;
            if (RenvetoMqttG2.myNewMqttHomeList.data == null)
                return;
            try
            {
                // 记录以前的当前工程数
                int icurrentId = 0;

                // The old active index is kept so it can be restored at the end; with no previous
                // list it is 0.
                if(myProjects!=null)
                {
                    icurrentId = myProjects.activeId;
                }
                // A new root object is created each time, so homes gone from the cloud list
                // disappear, and activeId starts at -1.
                IotEdit.myProjects = new IotProjectsCloud();
                myProjects.projects = new List<IotCloud>();
                foreach (RenvetoMqtt.NewMqttPageResponseData obj in RenvetoMqttG2.myNewMqttHomeList.data)
                {
                    IotCloud tmpHome = new IotCloud();
                    tmpHome.homeId = obj.id.ToString();
                    tmpHome.accountType = 2; // user self account;
                    tmpHome.userName = CsConst.strUserEmail;
                    tmpHome.password = CsConst.strUserPW;
                    tmpHome.projectName = obj.homeName;
                    tmpHome.sysFlag = 0; // indicate this home is from iot-cloud;
                    tmpHome.localSecret = obj.localSecret;

                    // modifyTime is converted to Int64 and then through RENVETOSysPF.GetDateTime;
                    // a non-numeric value throws and ends the rebuild.
                    DateTime time = RENVETOSysPF.GetDateTime(Convert.ToInt64(obj.modifyTime));
                    tmpHome.lastModify = time.ToString();
                    tmpHome.homeInfo = obj;
                    if (obj.isOtherShare == true)
                    {
                        tmpHome.bIsOtherShare = true;
                    }
                    else
                    {
                        tmpHome.bIsOtherShare = false;
                    }

                    if (obj.isDebugHome == true)
                    {
                        tmpHome.isDebugHome = true;
                    }
                    else
                    {
                        tmpHome.isDebugHome = false;
                    }
                    if (obj.deliverUrl != null || obj.deliverUrl == "")
                    {
                        tmpHome.deliverUrl = obj.deliverUrl;
                    }
                    tmpHome.deliverStatus = obj.deliverStatus;
                    // When this home is the one behind the currently linked gateway, its local
                    // secret becomes the link password and the flag marks it as known.
                    if(CsConst.sCurrentLinkGatewayHomeId!=null)
                    {
                        if(tmpHome.homeId == CsConst.sCurrentLinkGatewayHomeId)
                        {
                            CsConst.sLinkLocalPassword = tmpHome.localSecret;
                            CsConst.isGetCurrentLinkGatewayPassword = true;
                        }
                    }
                    // A home ID already in the list only refreshes lastModify and homeInfo of the
                    // first entry and the new object is dropped; either way activeId points at the
                    // entry just handled, so after the loop it is the last home.
                    IotCloud tmp = myProjects.projects.Where(P => P.homeId == tmpHome.homeId).FirstOrDefault();
                    if (tmp == null)
                    {
                        myProjects.projects.Add(tmpHome);
                        myProjects.activeId = myProjects.projects.Count - 1;
                    }
                    else
                    {
                        tmp.lastModify = time.ToString();
                        tmp.homeInfo = obj;
                        myProjects.activeId = myProjects.projects.IndexOf(tmp);
                    }
                }
                // 获取这些home对应的网关信息
                if(myProjects.projects != null)
                {
                    // Home IDs must be numeric: Convert.ToInt64 throws on anything else, which
                    // ends the method before gateway details or the old active index are applied.
                    List<Int64> tmpHomeIds = new List<Int64>();
                    for(int i =0;i < myProjects.projects.Count;i++)
                    {
                        tmpHomeIds.Add(Convert.ToInt64(myProjects.projects[i].homeId));
                    }
                    if(tmpHomeIds.Count > 0)
                    {
                        String tmpGateList = RenvetoMqttG2.GetGatewayLists(tmpHomeIds);
                        JavaScriptSerializer tmpJsonSerial = new JavaScriptSerializer();
                        BetchGetGatewayInfoByHomeIds tmpRegion = tmpJsonSerial.Deserialize<BetchGetGatewayInfoByHomeIds>(tmpGateList);
                        if (tmpRegion != null)
                        {
                            if (tmpRegion.data != null)
                            {
                                for (int i = 0; i < tmpRegion.data.Count; i++)
                                {
                                    if(tmpRegion.data[i].gatewayInfos != null && tmpRegion.data[i].gatewayInfos.Count > 0)
                                    {
                                        // Only the first gateway of each home is used; its MAC
                                        // goes to the project and its ID and status to homeInfo.
                                        IotCloud tmpHomeInfo = myProjects.projects.Find(P => P.homeId == tmpRegion.data[i].homeId);
                                        if(tmpHomeInfo != null)
                                        {
                                            tmpHomeInfo.currentGatewayMac = tmpRegion.data[i].gatewayInfos[0].mac;
                                            tmpHomeInfo.homeInfo.gatewayId = tmpRegion.data[i].gatewayInfos[0].gatewayId;
                                            tmpHomeInfo.homeInfo.gatewayStatus = tmpRegion.data[i].gatewayInfos[0].gatewayStatus;
                                        }
                                    }

                                    // 家庭改变修改家庭列表里的家庭状态
                                    if(tmpRegion.data[i].gatewayInfos != null && tmpRegion.data[i].gatewayInfos.Count > 0
                                        && RenvetoMqttG2.myNewMqttHomeList.data.Find(p => p.id.ToString() == tmpRegion.data[i].homeId) != null)
                                    {
                                        // The home in the shared cloud list with the same ID gets
                                        // the first gateway's status too; homes with no gateways
                                        // keep their old status.
                                        RenvetoMqttG2.myNewMqttHomeList.data.Find(p => p.id.ToString() == tmpRegion.data[i].homeId).gatewayStatus 
                                            = tmpRegion.data[i].gatewayInfos[0].gatewayStatus;
                                    }
                                    
                                }
                                
                            }
                        }
                    }
                }



                // 设置之前的当前工程为当前工程
                if (myProjects.projects != null)
                {
                    // The previous index is restored only while it is still inside the list: old
                    // index 5 with three homes keeps activeId 2 from the loop, while an old -1
                    // always passes the test and clears the selection.
                    if (myProjects.projects.Count > icurrentId)
                    {
                        myProjects.activeId = icurrentId;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public static void DeleteIotProjectFromSoftwareStruct(string homeId)
        {
            if (myProjects == null)
                return;
            if (myProjects.projects == null)
                return;
            try
            {
                // Removes only the first project with the given home ID; an unknown ID changes
                // nothing.
                IotCloud tmpCloudHome = myProjects.projects.Where(P => P.homeId == homeId).FirstOrDefault();
                if (tmpCloudHome != null)
                {
                    myProjects.projects.Remove(tmpCloudHome);
                }
                return;
            }
            catch (Exception)
            {
            }
        }
        public static string GetTimeStamp(DateTime date)
        {
            // Local dates are first converted to UTC, then the seconds since the Unix epoch are
            // rounded to nearest by Convert.ToInt64: 100.6 seconds after the epoch gives "101".
            string result = Convert.ToInt64((date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
            return result;
        }
    }
}
