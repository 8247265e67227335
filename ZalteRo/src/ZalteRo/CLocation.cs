/*
 * GetLocationEvent runs the whole lookup synchronously on the calling thread. It reads the service
 * URL from CloudSetting, downloads the reply, parses it, and raises LocationPrintEvent once with
 * latitude first and longitude second. Every exception is swallowed, so a caller learns of a
 * failure only because the event does not fire.
 */
using System;
using System.Net;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 由本机公网 IP 取经纬度：向定位服务(ini\Default.ini [Remote] sLocationServiceURL)发 GET，
    /// 从应答 JSON 的 lat/lon(或 latitude/longitude)取值后通过 LocationPrintEvent 交给调用者。
    /// 没有设置服务地址或取不到时不触发事件。
    /// </summary>
    public class CLocation
    {
        public delegate void GetLocationDelegate(double Latitude, double Longitude);

        public event GetLocationDelegate LocationPrintEvent;

        public void GetLocationEvent()
        {
            try
            {
                string strUrl = CloudSetting.Get("sLocationServiceURL", "");
                if (strUrl == "") return;
                string strReply;
                using (WebClient client = new WebClient())
                {
                    strReply = client.DownloadString(strUrl);
                }
                JObject obj = JObject.Parse(strReply);
                // The short names win when both forms are present, so a reply holding both lat and
                // latitude uses lat.
                JToken lat = obj["lat"] ?? obj["latitude"];
                JToken lon = obj["lon"] ?? obj["longitude"];
                if (lat == null || lon == null) return;
                // A value that cannot be read as a double throws here, and the catch below hides
                // it as well.
                LocationPrintEvent?.Invoke(lat.Value<double>(), lon.Value<double>());
            }
            catch (Exception)
            {
            }
        }
    }
}
