/*
 * Static helpers for one cloud service: each builds a request struct, stamps the app key and a
 * timestamp, signs it with GetLoginSign, serializes it with Json.NET and posts it through
 * CommonHttpHlper.GetObjectbyPostURLToCloundNew for the given account. A response code of 0 means
 * success, and the untyped data payload is re-serialized and parsed into a typed response where
 * one is needed. Some methods build on others: DeleteProject and the binding methods first list
 * the home's gateways and unbind them through UnBindGateWay. Hotel host device types switch the
 * listing, binding and unbinding calls to separate hotel endpoints. Several methods write results
 * such as ids and bind flags back into the project or gateway objects they are given.
 */
using static DeviceCommon.CloundStruct;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{

    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// Returns the raw data object for the home's gateway list: the payload when the call
        /// succeeds with data, the string "{}" when it succeeds with null data, and null when there
        /// is no response or the code is nonzero. Callers therefore have to tell null (failure)
        /// apart from "{}" (an empty success).
        /// </summary>
        public static object GetGateWayListObjectReture(long sHomeId, AccountInfo AccountInfoTmp, int deviceType)
        {
            GetGatewayList st = new GetGatewayList();
            st.homeId = sHomeId;
  
            string strURL = strGetGatewWayList;

            // Only hotel host device types get the hotel endpoint and the appKey, timestamp and
            // sign fields; for any other type the request carries just homeId and goes to the
            // standard gateway-list URL.
            if (HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(deviceType))
            {
                strURL = strGetHotelGatewWayList;
                st.appKey = CommonHttpHlper.APP_KEY;
                st.timestamp = CommonFunction.GetTimestampInt();
                // The sign is computed after every other field is set, so it covers the app key
                // and timestamp that are sent.
                st.sign = CommonFunction.GetLoginSign(st, "");
            }

            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strURL, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                if (CloundReceiveData.data != null)
                    return CloundReceiveData.data;
                else
                    return "{}";
            }
            else
                return null;
        }
        /// <summary>
        /// The response is handed back unchecked and may be null, so the caller must test it for
        /// null and for code 0 before reading data.
        /// </summary>
        public static object GetSourceLicensePlatform(AccountInfo AccountInfoTmp)
        {
            GetSourceLiceneStruct st = new GetSourceLiceneStruct();
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSourceLicensePlatformList, strTmp, true, AccountInfoTmp);
            return CloundReceiveData;
        }
        /// <summary>
        /// Encodes the result in one int: -1 when no response arrives, the activityStatus of the
        /// license when the call succeeds with data, and the server's code otherwise. A response
        /// with code 0 and null data falls into the else branch and returns 0.
        /// </summary>
        public static int GetSouceVioceLicense(string mac, AccountInfo AccountInfoTmp)
        {
            int nState = -1;
            GetSourceLiceneStruct st = new GetSourceLiceneStruct();
            st.deviceMac = mac;
            // The request asks about the "Speech" activity platform for the given device MAC, and
            // the sign is computed after both fields are set.
            st.activityPlatform = "Speech";
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetSouceVioceLicense, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null)
            {
                if (CloundReceiveData.code == 0 && CloundReceiveData.data != null)
                {
                    // The untyped data payload is serialized back to JSON and parsed into the
                    // typed response so activityStatus can be read; if that parse yields null,
                    // nState stays at -1.
                    GetSourceLiceneRespone clound = JsonConvert.DeserializeObject<GetSourceLiceneRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                    if (clound != null)
                        nState = clound.activityStatus;
                }
                else
                {
                    nState = CloundReceiveData.code;
                }
            }
            return nState;
        }
        /// <summary>
        /// Renames the home on the cloud; homeName is set before the sign so the signature covers
        /// it. The result is true only when a response arrives with code 0.
        /// </summary>
        public static bool EditProjectName(long HomeID, string strProjectName, AccountInfo AccountInfoTmp)
        {
            EditHome st = new EditHome();
            st.homeId = HomeID;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.homeName = strProjectName;
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateProjectName, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData == null || CloundReceiveData.code != 0)
                return false;
            return true;
        }
        /// <summary>
        /// Deletes a single house by sending its id wrapped in a one-item houseIds list. The result
        /// is true only when a response arrives with code 0.
        /// </summary>
        public static bool DeleteHouse(long houseId, AccountInfo AccountInfoTmp)
        {
            DeleteHouseStruct st = new DeleteHouseStruct();
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            st.houseIds = new List<long>();
            st.houseIds.Add(houseId);
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteHouse, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData == null || CloundReceiveData.code != 0)
                return false;
            return true;
        }
        /// <summary>
        /// Unbinds every gateway listed for the home before deleting the home itself. The results
        /// of those unbind calls are not checked, so the return value reflects only the final
        /// delete request.
        /// </summary>
        public static bool DeleteProject(long HomeID, AccountInfo AccountInfoTmp)
        {
            // Passes false as the listing flag, the same argument BindGatewayToProject passes for
            // non-hotel devices; a null list skips the unbinding loop.
            List<GetGatewayListRespone> clounds = GetGateWayList(HomeID, AccountInfoTmp, false);
            if (clounds != null)
            {
                foreach (GetGatewayListRespone cloundTmp in clounds)
                {
                    UnBindGateWay(cloundTmp.homeId, cloundTmp.gatewayId, cloundTmp.mac, AccountInfoTmp);
                }
            }
            DeleteHome st = new DeleteHome();
            st.homeId = HomeID;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteProject, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData == null || CloundReceiveData.code != 0)
                return false;
            return true;
        }
        /// <summary>
        /// Makes sure the project has a cloud home whose id equals its houseId. It first refreshes
        /// the account's cloud project list; when a home with that id already exists, it copies its
        /// state and returns the preset code-0 response without creating anything. Otherwise it
        /// derives a unique name and creates the home.
        /// </summary>
        public static CloundReceiveDataNew addNewProjectWithHouseId(CompanyProject CompanyProjectTmp, ProjectCommon ProjectTmp, AccountInfo AccountInfoTmp)
        {
            CloundReceiveDataNew CloundReceiveData = new CloundReceiveDataNew();
            CloundReceiveData.code = 0;
            // Reloads MyCloundProjectList so the match below and the duplicate-name check further
            // down both work against the account's current homes.
            AccountInfo.DownloadProjectListFromClound(AccountInfoTmp, false);
            foreach (AddProjectRespone aa in AccountInfoTmp.MyCloundProjectList)
            {
                if (ProjectTmp != null && aa.homeId == ProjectTmp.houseId)
                {
                    // A match makes homeId equal houseId, which is the condition below that skips
                    // creating the home.
                    ProjectTmp.homeId = aa.homeId;
                    ProjectTmp.isBindGateway = aa.isBindGateway;
                }
            }

            // Creation runs only when no existing cloud home matched the house id in the loop
            // above.
            if (ProjectTmp.homeId != ProjectTmp.houseId)
            {
                if (CompanyProjectTmp.projectType != null && CompanyProjectTmp.projectType != "")
                {
                    // Home and PublicBuilding projects take the community name as their project
                    // name, and RealEstate and Hotel projects get a name built from their location
                    // fields. Any other or empty projectType keeps the current name.
                    if (CompanyProjectTmp.projectType == "Home" || CompanyProjectTmp.projectType == "PublicBuilding")
                    {
                        if (ProjectTmp.ProjectName != CompanyProjectTmp.communityName)
                            ProjectTmp.ProjectName = CompanyProjectTmp.communityName;
                    }
                    else if (CompanyProjectTmp.projectType == "RealEstate" || CompanyProjectTmp.projectType == "Hotel")
                    {
                        // Concatenates the fields with no separators, followed by a localized
                        // suffix; for example building "B1", unit "U2", floor "F3" and house
                        // number "301" give "B1U2F3301" followed by that suffix.
                        ProjectTmp.ProjectName = ProjectTmp.BuildingName +
                            ProjectTmp.UnitName + ProjectTmp.FloorName +
                            ProjectTmp.houseNo + CommonUserControl.ControlCommonCscont.myLanguageList[2176].CurrentDisplay;
                    }
                }
                // A null or empty name at this point is replaced by a localized default taken from
                // the language list.
                if (ProjectTmp.ProjectName == null || ProjectTmp.ProjectName == "")
                    ProjectTmp.ProjectName = CommonUserControl.ControlCommonCscont.myLanguageList[509].CurrentDisplay;

                int i = 0;
                // Counts the existing homes that carry exactly this name; when there are any, the
                // name gets a numeric suffix.
                List<AddProjectRespone> a = AccountInfoTmp.MyCloundProjectList.Where(p => p.homeName == ProjectTmp.ProjectName).ToList();
                if (a.Count > 0)
                {
                    String strTmp;
                    while (true)
                    {
                        // Candidates start at the match count and go up by one until a name is
                        // free. For example, with one existing "Villa" the first try is
                        // "Villa(1)"; if "Villa(1)" is also taken, the next try is "Villa(2)".
                        strTmp = ProjectTmp.ProjectName + "(" + (a.Count + i).ToString() + ")";
                        if (AccountInfoTmp.MyCloundProjectList.Where(p => p.homeName == strTmp).Count() <= 0)
                        {
                            ProjectTmp.ProjectName = strTmp;
                            break;
                        }
                        i++;
                    }
                }

                AddNewHome st = new AddNewHome();
                // The house id is sent as the new home's id, which is what lets the matching loop
                // above find this home on a later call.
                st.homeId = ProjectTmp.houseId;
                st.appKey = CommonHttpHlper.APP_KEY;
                st.timestamp = CommonFunction.GetTimestampInt();
                st.homeName = ProjectTmp.ProjectName;
                // Marks this request with the fixed source and home-type strings; addNewProject
                // sends the same home type but no source.
                st.dataUploadSource = "STUDIO";
                st.homeType = "BUSPRO";
                st.sign = CommonFunction.GetLoginSign(st, "");
                string strTmp1 = JsonConvert.SerializeObject(st);
                CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddProject, strTmp1, true, AccountInfoTmp);
                if (CloundReceiveData != null && CloundReceiveData.code == 0)
                {
                    // On success the returned id and localSecret are stored on the project; if no
                    // response arrives, or the code is nonzero, the project is left unchanged.
                    AddProjectRespone o = JsonConvert.DeserializeObject<AddProjectRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                    if (o != null)
                    {
                        ProjectTmp.homeId = o.id;
                        ProjectTmp.localSecret = o.localSecret;
                    }
                }
            }
            // Returns either the preset code-0 object when the home already existed, or the
            // server's response from the create call, which may be null.
            return CloundReceiveData;
        }
        /// <summary>
        /// Creates a home with homeId 0 under the project's current name, without the
        /// duplicate-name handling of addNewProjectWithHouseId. It returns false only when there is
        /// no response or the code is nonzero; a successful response with null or "{}" data still
        /// returns true and leaves homeId unchanged.
        /// </summary>
        public static bool addNewProject(ProjectCommon ProjectTmp, AccountInfo AccountInfoTmp)
        {
            AddNewHome st = new AddNewHome();
            st.homeId = 0;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.homeName = ProjectTmp.ProjectName;
            st.homeType = "BUSPRO";
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddProject, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                if (CloundReceiveData.data != null && CloundReceiveData.data.ToString() != "{}")
                {
                    AddProjectRespone cc = JsonConvert.DeserializeObject<AddProjectRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                    if (cc != null)
                    {
                        ProjectTmp.homeId = cc.id;
                    }
                }
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Binds one gateway MAC to the project's home. Hotel host device types use the hotel
        /// listing and bind endpoints. Existing bindings are checked first: any gateway with a
        /// different MAC is unbound, and a gateway already bound with the same MAC ends the method
        /// early after its ids are recorded. Only when no such match exists is a new bind request
        /// sent.
        /// </summary>
        public static CloundReceiveDataNew BindGatewayToProject(ProjectCommon ProjectTmp, GateWayCommon GateWayCommonTmp, NetworkDeviceBasic GatewayStructTmp, string mac, string gatewayType, string groupName, string projectName, string userName, AccountInfo AccountInfoTmp)
        {
            CloundReceiveDataNew CloundReceiveData = new CloundReceiveDataNew();
            CloundReceiveData.code = 0;

            bool isHotelHostDeivceTmp = false;
            // The hotel flag depends only on GatewayStructTmp's device type, so a call that passes
            // only GateWayCommonTmp always takes the standard endpoints.
            if (GatewayStructTmp != null && HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(GatewayStructTmp.DeviceType))
            {
                isHotelHostDeivceTmp = true;
            }

            //查网关绑定列表是否已绑定
            List<GetGatewayListRespone> cc = GetGateWayList(ProjectTmp.homeId, AccountInfoTmp, isHotelHostDeivceTmp);
            if (cc != null && cc.Count > 0)
            {
                foreach (GetGatewayListRespone clound in cc)
                {
                    // The MACs are compared after ToUpper, so "aa:bb" and "AA:BB" count as the
                    // same gateway.
                    if (clound.mac.ToUpper() != mac.ToUpper())
                    {
                        UnBindGateWay(clound.homeId, clound.gatewayId, clound.mac, AccountInfoTmp);
                        continue;
                    }
                    else
                    {
                        // The ids are written to GateWayCommonTmp when it is given, and to
                        // GatewayStructTmp only when it is not; at most one of the two targets is
                        // updated.
                        if (GateWayCommonTmp != null)
                        {
                            GateWayCommonTmp.gatewayIdTmp = clound.gatewayId;
                            GateWayCommonTmp.homeIdTmp = ProjectTmp.homeId;
                        }
                        else if (GatewayStructTmp != null)
                        {
                            GatewayStructTmp.homeIdTmp = ProjectTmp.homeId;
                            GatewayStructTmp.gatewayIdTmp = clound.gatewayId;
                        }
                        // Returns the preset code-0 object with no network call. Gateways later in
                        // the list are not visited, so any of them with other MACs stay bound.
                        return CloundReceiveData;
                    }
                }
            }
            // Every field is filled in before the sign is computed, so the signature covers the
            // complete bind request.
            BindGateway st = new BindGateway();
            st.gatewayType = gatewayType;
            st.mac = mac;
            st.groupName = groupName;
            st.projectName = projectName;
            st.userName = userName;
            st.encryptionType = 1;
            st.homeId = ProjectTmp.homeId;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            string strURL = strBindGateWay;
            if (isHotelHostDeivceTmp)
                strURL = strBindHotelGateWay;

            CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strURL, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                // On success the project is marked as bound, and the gatewayId parsed from the
                // response is recorded on the same target that the early-return path would have
                // chosen.
                ProjectTmp.isBindGateway = true;
                GetGatewayListRespone clound = JsonConvert.DeserializeObject<GetGatewayListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                if (GateWayCommonTmp != null)
                {
                    GateWayCommonTmp.gatewayIdTmp = clound.gatewayId;
                    GateWayCommonTmp.homeIdTmp = ProjectTmp.homeId;
                }
                else if (GatewayStructTmp != null)
                {
                    GatewayStructTmp.homeIdTmp = ProjectTmp.homeId;
                    GatewayStructTmp.gatewayIdTmp = clound.gatewayId;
                }
            }
            return CloundReceiveData;
        }

        /// <summary>
        /// Unbinds every gateway in the home whose MAC differs from the given one. Unlike
        /// BindGatewayToProject, it always sends the bind request, and always to the standard
        /// endpoint, even when a gateway with the same MAC is already bound. On success only the
        /// project's isBindGateway flag is updated.
        /// </summary>
        public static CloundReceiveDataNew BindHotelHostToProject(ProjectCommon ProjectTmp, HotelHost HotelHostTmp, string mac, string gatewayType, string groupName, string projectName, string userName, AccountInfo AccountInfoTmp)
        {
            CloundReceiveDataNew CloundReceiveData = new CloundReceiveDataNew();
            CloundReceiveData.code = 0;

            //查网关绑定列表是否已绑定
            List<GetGatewayListRespone> cc = GetGateWayList(ProjectTmp.homeId, AccountInfoTmp, false);
            if (cc != null && cc.Count > 0)
            {
                foreach (GetGatewayListRespone clound in cc)
                {
                    if (clound.mac.ToUpper() != mac.ToUpper())
                    {
                        UnBindGateWay(clound.homeId, clound.gatewayId, clound.mac, AccountInfoTmp);
                        continue;
                    }
                }
            }
            BindGateway st = new BindGateway();
            st.gatewayType = gatewayType;
            st.mac = mac;
            st.groupName = groupName;
            st.projectName = projectName;
            st.userName = userName;
            st.encryptionType = 1;
            st.homeId = ProjectTmp.homeId;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strBindGateWay, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                ProjectTmp.isBindGateway = true;
                GetGatewayListRespone clound = JsonConvert.DeserializeObject<GetGatewayListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
            }
            return CloundReceiveData;
        }

        /// <summary>
        /// Removes the door-station device from the home, identified by the gateway's uppercased
        /// device MAC; isBindDoorStation is cleared only when a response arrives with code 0.
        /// </summary>
        public static CloundReceiveDataNew DeleteMKSDJXMInHome(ProjectCommon ProjectTmp, GateWayCommon GateWayCommonTmp, AccountInfo AccountInfoTmp)
        {
            DeleteDoorStation st = new DeleteDoorStation();
            st.homeId = ProjectTmp.homeId;
            st.mac = GateWayCommonTmp.objects.device_mac.ToUpper();
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strDeleteDoorGatewayInHome, strTmp, true, AccountInfoTmp);
            if (
                CloundReceiveData != null &&
                CloundReceiveData.code == 0)
                GateWayCommonTmp.isBindDoorStation = false;
            return CloundReceiveData;
        }
        /// <summary>
        /// Lists the home's door stations. The request reuses the DeleteHome struct as a signed
        /// payload that carries only homeId. On any failure, including null or "{}" data, the
        /// method returns an empty list rather than null.
        /// </summary>
        public static List<GetDoorStationListRespone> GetGetDoorStationList(ProjectCommon ProjectTmp, AccountInfo AccountInfoTmp)
        {
            List<GetDoorStationListRespone> CloundTmp = new List<GetDoorStationListRespone>();
            DeleteHome st = new DeleteHome();
            st.homeId = ProjectTmp.homeId;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew uploadReceive = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetDoorStationInHome, strTmp, true, AccountInfoTmp);
            if (uploadReceive != null && uploadReceive.code == 0)
            {
                if (uploadReceive.data != null)
                {
                    if (uploadReceive.data.ToString() != "{}")
                    {
                        List<GetDoorStationListRespone> cc = JsonConvert.DeserializeObject<List<GetDoorStationListRespone>>(JsonConvert.SerializeObject(uploadReceive.data));
                        if (cc != null)
                        {
                            foreach (GetDoorStationListRespone aa in cc)
                            {
                                CloundTmp.Add(aa);
                            }
                        }
                    }
                }
            }
            return CloundTmp;
        }
        /// <summary>
        /// Registers the gateway as a door device in the home under the fixed "door.gate" spk
        /// value, using the uppercased MAC. A blank or whitespace-only device name is replaced by a
        /// localized default. On success the home id and the door-station flag are recorded on the
        /// gateway.
        /// </summary>
        public static CloundReceiveDataNew BindMKSDJXMToHome(ProjectCommon ProjectTmp, GateWayCommon GateWayCommonTmp, AccountInfo AccountInfoTmp)
        {
            BindDoorGateWayToHome st = new BindDoorGateWayToHome();
            st.homeId = ProjectTmp.homeId;
            st.mac = GateWayCommonTmp.objects.device_mac.ToUpper();
            st.deviceName = GateWayCommonTmp.objects.device_name;

            if (st.deviceName == null || st.deviceName.Trim() == "")
                st.deviceName = CommonUserControl.ControlCommonCscont.myLanguageList[1759].CurrentDisplay;
            st.spk = "door.gate";
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strAddDoorGateWayToHome, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                GateWayCommonTmp.homeIdTmp = ProjectTmp.homeId;
                GateWayCommonTmp.isBindDoorStation = true;
            }
            return CloundReceiveData;
        }
        /// <summary>
        /// Sends the same payload as BindMKSDJXMToHome, including the default name for a blank
        /// device name, but to the rename endpoint. It returns the raw response without changing
        /// any local state.
        /// </summary>
        public static CloundReceiveDataNew UpdateMKSDJXMName(ProjectCommon ProjectTmp, GateWayCommon GateWayCommonTmp, AccountInfo AccountInfoTmp)
        {
            BindDoorGateWayToHome st = new BindDoorGateWayToHome();
            st.homeId = ProjectTmp.homeId;
            st.mac = GateWayCommonTmp.objects.device_mac.ToUpper();
            st.deviceName = GateWayCommonTmp.objects.device_name;
            if (st.deviceName == null || st.deviceName.Trim() == "")
                st.deviceName = CommonUserControl.ControlCommonCscont.myLanguageList[1759].CurrentDisplay;
            st.spk = "door.gate";
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strUpdateDoorGateWayName, strTmp, true, AccountInfoTmp);
            return CloundReceiveData;
        }
        /// <summary>
        /// For hotel unbinding the hotel endpoint is used and mac is set to null before signing, so
        /// the signature is computed without it. The standard path keeps the given MAC.
        /// </summary>
        public static CloundReceiveDataNew UnBindGateWay(long HomeID, long gatewayid, string Mac, AccountInfo AccountInfoTmp, bool isHotelTmp = false)
        {
            UnBindGateWayToHome st = new UnBindGateWayToHome();
            st.homeId = HomeID;
            st.gatewayId = gatewayid;
            st.mac = Mac;
            st.appKey = CommonHttpHlper.APP_KEY;
            string strURL = strUnBindGateWay;
            if (isHotelTmp)
            {
                strURL = strUnBindHotelGateWay;
                st.mac = null;

            }
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // Ignoring nulls drops the cleared mac, and any other null field, from the JSON body
            // instead of sending it as null.
            settings.NullValueHandling = NullValueHandling.Ignore;
            string strTmp = JsonConvert.SerializeObject(st, Formatting.Indented, settings);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strURL, strTmp, true, AccountInfoTmp);
            return CloundReceiveData;
        }
        /// <summary>
        /// Fetches the home's rooms in two requests, first roomType ROOM and then FLOOR, each
        /// asking for page 1 with up to 200 entries, and appends the floor entries to the room
        /// list. For example, 3 rooms and 2 floors return one object with 5 entries, rooms first.
        /// </summary>
        public static GetRoomListRespone GetRoomListFromClound(long HomeID, AccountInfo AccountInfoTmp)
        {
            GetRoomListRespone CloundTmp = new GetRoomListRespone();
            GetRoomListRespone CloundTmp2 = new GetRoomListRespone();

            GetRoomListFromClounStrcut st = new GetRoomListFromClounStrcut();
            st.homeId = HomeID;
            st.roomType = "ROOM";
            st.pageSize = 200;
            st.pageNo = 1;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetRoomList, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0 && CloundReceiveData.data != null)
            {
                string a = CloundReceiveData.data.ToString();
                if (a != "{}")
                {
                    CloundTmp = JsonConvert.DeserializeObject<GetRoomListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                }
            }

            // A fresh struct and a new timestamp and sign are used for the second request, so the
            // signature covers only the FLOOR query.
            st = new GetRoomListFromClounStrcut();
            st.homeId = HomeID;
            st.roomType = "FLOOR";
            st.pageSize = 200;
            st.pageNo = 1;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetRoomList, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0 && CloundReceiveData.data != null)
            {
                string a = CloundReceiveData.data.ToString();
                if (a != "{}")
                {
                    CloundTmp2 = JsonConvert.DeserializeObject<GetRoomListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                    if (CloundTmp2 != null && CloundTmp2.list != null && CloundTmp2.list.Count > 0)
                    {
                        foreach (GetRoomListRoomStruct cc in CloundTmp2.list)
                        {
                            CloundTmp.list.Add(cc);
                        }
                    }
                }
            }
            return CloundTmp;
        }
        /// <summary>
        /// Returns the function list for one gateway in the home; when there is no response or the
        /// code is nonzero, an empty response object is returned instead of null.
        /// </summary>
        public static GetFunctionListRespone GetFunctionListFromClound(long HomeID, long GateWayID, AccountInfo AccountInfoTmp)
        {
            GetFunctionListRespone CloundTmp = new GetFunctionListRespone();

            GetFunctionList st = new GetFunctionList();
            st.homeId = HomeID;
            st.gatewayId = GateWayID;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");
            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFunctionList, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                string a = CloundReceiveData.data.ToString();
                if (a != "{}")
                {
                    CloundTmp = JsonConvert.DeserializeObject<GetFunctionListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                }
            }
            return CloundTmp;

        }
        /// <summary>
        /// Reuses the room-list request struct with homeId and paging (page 1, up to 200 entries)
        /// but no roomType, and posts it to the other-account function-list endpoint. A failed call
        /// returns an empty response object.
        /// </summary>
        public static GetFunctionListRespone GetFunctionListFromCloundByOtherAccout(long HomeID, AccountInfo AccountInfoTmp)
        {
            GetFunctionListRespone CloundTmp = new GetFunctionListRespone();

            GetRoomListFromClounStrcut st = new GetRoomListFromClounStrcut();
            st.homeId = HomeID;
            st.pageNo = 1;
            st.pageSize = 200;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");

            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strGetFunctionListByOtherAccount, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                string a = CloundReceiveData.data.ToString();
                if (a != "{}")
                {
                    CloundTmp = JsonConvert.DeserializeObject<GetFunctionListRespone>(JsonConvert.SerializeObject(CloundReceiveData.data));
                }
            }
            return CloundTmp;

        }

        /// <summary>
        /// Reports each of the gateway's scenes with a can-delete flag for the home and gateway.
        /// The result is true only when a response arrives with code 0. When SceneLists is null,
        /// the request is sent with no scenes added.
        /// </summary>
        public static bool SysSceneCanDeleteFunction(long HomeID, long GateWayID, GateWayCommon GateWayCommonTmp, AccountInfo AccountInfoTmp)
        {
            SysSceneCanDeleteStruct st = new SysSceneCanDeleteStruct();
            st.homeId = HomeID;
            st.gatewayId = GateWayID;
            st.appKey = CommonHttpHlper.APP_KEY;
            st.timestamp = CommonFunction.GetTimestampInt();
            st.sign = CommonFunction.GetLoginSign(st, "");

            if (GateWayCommonTmp.SceneLists != null)
            {
                foreach (GateWayCommon.sceneObj objTmp in GateWayCommonTmp.SceneLists.objects)
                {
                    if (objTmp != null)
                    {
                        // Only the exact string "false" marks a scene as not deletable; null,
                        // "true", "False" or any other value is sent as "true".
                        if (objTmp.can_delete != null && objTmp.can_delete == "false")
                        {
                            st.scenes.Add(new SysSceneCanDeleteObject()
                            {
                                sid = objTmp.sid,
                                can_delete = "false",
                            });
                        }
                        else
                        {
                            st.scenes.Add(new SysSceneCanDeleteObject()
                            {
                                sid = objTmp.sid,
                                can_delete = "true",
                            });
                        }
                    }
                }
            }

            string strTmp = JsonConvert.SerializeObject(st);
            CloundReceiveDataNew CloundReceiveData = CommonHttpHlper.GetObjectbyPostURLToCloundNew(strSceneCanDelete, strTmp, true, AccountInfoTmp);
            if (CloundReceiveData != null && CloundReceiveData.code == 0)
            {
                return true;
            }
            return false;
        }
    }
}
