using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Requests to the account service of the cloud (register, account check, SMS code, the
    /// cloud window's houses, gateways, devices, scenes and rooms). The answer is {stateCode,
    /// errorInfo, responseData}; stateCode "SUCCESS" means done. The calls of a signed-in account
    /// carry it (Basic authorization: e-mail and password).
    /// </summary>
    public static partial class HTTPTransfer
    {
        /// <summary>
        /// The accounts signed in through the cloud login window, each with its houses
        /// (CsConst.myCloundInfo is this list).
        /// </summary>
        public static List<RENVETOCloud.CloudInfo> myCloundInfo = new List<RENVETOCloud.CloudInfo>();

        /// <summary>
        /// Posts the JSON and tells whether the service answered SUCCESS. With isShowError a
        /// refusal shows the service's state code.
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, string param, bool isShowError)
        {
            return PostMothsRENVETOCound(url, param, isShowError, null, out JToken data);
        }

        /// <summary>
        /// The same for a signed-in account.
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, string param, bool isShowError, RENVETOCloud.CloudInfo cloud)
        {
            return PostMothsRENVETOCound(url, param, isShowError, cloud, out JToken data);
        }

        /// <summary>
        /// Adds a gateway to a house (upload of its device information).
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, RENVETOCloud.Devices devices, RENVETOCloud.CloudInfo cloud)
        {
            return PostMothsRENVETOCound(url, JsonConvert.SerializeObject(devices), true, cloud, out JToken data);
        }

        /// <summary>
        /// Saves a changed gateway (its password).
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, RENVETOCloud.Gateway gateway, RENVETOCloud.CloudInfo cloud)
        {
            return PostMothsRENVETOCound(url, JsonConvert.SerializeObject(gateway), true, cloud, out JToken data);
        }

        /// <summary>
        /// Signs in; on SUCCESS the account, with the houses the answer lists, stands in
        /// myCloundInfo (an entry of the same e-mail and password is replaced).
        /// </summary>
        public static bool PostMothsRENVETOCound(bool isShowError, string url, string param, string email, string password)
        {
            if (!PostMothsRENVETOCound(url, param, isShowError, null, out JToken data))
                return false;
            RENVETOCloud.CloudInfo cloud = new RENVETOCloud.CloudInfo();
            cloud.strEmail = email;
            cloud.strPassword = password;
            if (data != null && data["Homes"] != null)
                cloud.myZoneInfo = data["Homes"].ToObject<List<RENVETOCloud.ZoneInfo>>();
            myCloundInfo.RemoveAll(p => p.strEmail == email && p.strPassword == password);
            myCloundInfo.Add(cloud);
            return true;
        }

        /// <summary>
        /// Reads the account's houses again.
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, RENVETOCloud.CloudInfo cloud, bool isShowError)
        {
            if (!PostMothsRENVETOCound(url, "{}", isShowError, cloud, out JToken data))
                return false;
            cloud.myZoneInfo = data.ToObject<List<RENVETOCloud.ZoneInfo>>();
            return true;
        }

        /// <summary>
        /// Reads one list of the house at zoneIndex, chosen by the flag set: its gateways, devices,
        /// scenes, the devices bound to its scene at sceneIndex, or its rooms.
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, RENVETOCloud.CloudInfo cloud, bool isGateway, bool isDevice, bool isScene,
            bool isSceneObject, bool isRoom, int zoneIndex, int sceneIndex)
        {
            RENVETOCloud.ZoneInfo zone = cloud.myZoneInfo[zoneIndex];
            string param = isSceneObject ? JsonConvert.SerializeObject(new { SceneID = zone.mySceneList[sceneIndex].Id })
                : JsonConvert.SerializeObject(new { zone.RegionID });
            if (!PostMothsRENVETOCound(url, param, false, cloud, out JToken data))
                return false;
            if (isGateway) zone.myGatewayList = data.ToObject<List<RENVETOCloud.Gateway>>();
            if (isDevice) zone.myDeviceList = data.ToObject<List<RENVETOCloud.Device>>();
            if (isScene) zone.mySceneList = data.ToObject<List<RENVETOCloud.Scenes>>();
            if (isSceneObject) zone.mySceneList[sceneIndex].myObjectList = data.ToObject<List<RENVETOCloud.SceneObjectiveRes>>();
            if (isRoom) zone.myRoomList = data.ToObject<List<RENVETOCloud.RoomInfoRes>>();
            return true;
        }

        private static bool PostMothsRENVETOCound(string url, string param, bool isShowError, RENVETOCloud.CloudInfo cloud, out JToken data)
        {
            data = null;
            try
            {
                string sReceiveValue;
                using (HttpWebResponse response = send(url, param, cloud))
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    sReceiveValue = reader.ReadToEnd().Trim();
                }
                JObject receiveData = JObject.Parse(sReceiveValue);
                string stateCode = (string)receiveData["stateCode"] ?? "";
                data = receiveData["responseData"];
                if (stateCode.ToUpper() == "SUCCESS")
                    return true;
                if (isShowError)
                    MessageBox.Show(stateCode, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return false;
        }
    }
}
