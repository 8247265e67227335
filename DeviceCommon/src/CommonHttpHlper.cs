using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// HTTP calls to the cloud. The request URLs are the full addresses of UploadProjectInfoToClound
    /// (CsConst.strCloudApiHostHead + path). APP_KEY and SECRET_KEY are the application key and the
    /// signing secret that go with the chosen server; the program sets them.
    /// </summary>
    public static class CommonHttpHlper
    {
        public static string APP_KEY = "";
        public static string SECRET_KEY = "";

        /// <summary>
        /// Posts a JSON body (a signed request) and returns the reply envelope {code, data, message}.
        /// With isWithToken the account's Token goes in the Authorization header. Never returns
        /// null: a failed call gives code -1 with the error text as message.
        /// </summary>
        public static CloundStruct.CloundReceiveDataNew GetObjectbyPostURLToCloundNew(string strURL, string strParam, bool isWithToken, AccountInfo accountInfo)
        {
            CloundStruct.CloundReceiveDataNew cloundReceiveData = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
                request.Method = "POST";
                request.ContentType = "application/json";
                if (isWithToken && accountInfo != null && !string.IsNullOrEmpty(accountInfo.Token))
                    request.Headers.Add("Authorization", accountInfo.Token);
                WriteBody(request, Encoding.UTF8.GetBytes(strParam ?? ""));
                cloundReceiveData = JsonConvert.DeserializeObject<CloundStruct.CloundReceiveDataNew>(ReadResponse(request));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                cloundReceiveData = new CloundStruct.CloundReceiveDataNew { code = -1, message = ex.Message };
            }
            if (cloundReceiveData == null)
                cloundReceiveData = new CloundStruct.CloundReceiveDataNew { code = -1, message = "" };
            return cloundReceiveData;
        }

        /// <summary>
        /// Call to the location/authorisation service of the building platform. isFormUrlEncoded
        /// sends the pairs as a form (the OAuth token request), otherwise as a JSON object (no body
        /// when valuePair is null); isWithToken adds "Bearer altevo_token". Returns the reply text,
        /// or "" when the call fails.
        /// </summary>
        public static string AlteVoPostFunction(string strURL, Dictionary<string, string> valuePair, bool isFormUrlEncoded, bool isWithToken, AccountInfo accountInfo)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
                request.Method = "POST";
                if (isWithToken && accountInfo != null)
                    request.Headers.Add("Authorization", "Bearer " + accountInfo.altevo_token);
                byte[] body;
                if (isFormUrlEncoded)
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                    body = Encoding.UTF8.GetBytes(string.Join("&", (valuePair ?? new Dictionary<string, string>())
                        .Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value))));
                }
                else
                {
                    request.ContentType = "application/json";
                    body = valuePair == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(valuePair));
                }
                WriteBody(request, body);
                return ReadResponse(request);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// multipart/form-data upload of the form items (files and plain values). Returns the
        /// decoded reply, or null when the call fails.
        /// </summary>
        public static UploadProjectInfoToClound.UploadFileRespone PostForm(string url, List<FormItemModel> formItems, AccountInfo accountInfo, CookieContainer cookieContainer = null, string refererUrl = null, Encoding encoding = null)
        {
            try
            {
                encoding = encoding ?? Encoding.UTF8;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                if (cookieContainer != null) request.CookieContainer = cookieContainer;
                if (!string.IsNullOrEmpty(refererUrl)) request.Referer = refererUrl;
                if (accountInfo != null && !string.IsNullOrEmpty(accountInfo.Token))
                    request.Headers.Add("Authorization", accountInfo.Token);
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                using (var body = new MemoryStream())
                {
                    foreach (FormItemModel item in formItems)
                    {
                        string head = item.IsFile
                            ? $"--{boundary}\r\nContent-Disposition: form-data; name=\"{item.Key}\"; filename=\"{item.FileName}\"\r\nContent-Type: application/octet-stream\r\n\r\n"
                            : $"--{boundary}\r\nContent-Disposition: form-data; name=\"{item.Key}\"\r\n\r\n{item.Value}";
                        byte[] headBytes = encoding.GetBytes(head);
                        body.Write(headBytes, 0, headBytes.Length);
                        if (item.IsFile)
                        {
                            using (item.FileContent) item.FileContent.CopyTo(body);
                        }
                        byte[] lineEnd = encoding.GetBytes("\r\n");
                        body.Write(lineEnd, 0, lineEnd.Length);
                    }
                    byte[] tail = encoding.GetBytes($"--{boundary}--\r\n");
                    body.Write(tail, 0, tail.Length);
                    WriteBody(request, body.ToArray());
                }
                return JsonConvert.DeserializeObject<UploadProjectInfoToClound.UploadFileRespone>(ReadResponse(request));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return null;
            }
        }

        private static void WriteBody(HttpWebRequest request, byte[] body)
        {
            request.ContentLength = body.Length;
            using (Stream reqStream = request.GetRequestStream())
                reqStream.Write(body, 0, body.Length);
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (var streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return streamReader.ReadToEnd().Trim();
        }
    }

    /// <summary>One part of a multipart form: a plain value, or a file when FileContent is set.</summary>
    public class FormItemModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string FileName { get; set; }
        public Stream FileContent { get; set; }
        public bool IsFile => FileContent != null;
    }
}
