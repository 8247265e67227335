/*
 * Sends HTTP requests with JSON bodies and returns the server's reply as text or as an unwrapped
 * payload, and downloads a URL to a local file. The two requestJsonDataToServer variants differ
 * only in how the Authorization header is chosen and in whether they set the TLS protocol list.
 * Both return every failure as a string instead of throwing. The two GetObjectbyPostURLToCloundNew
 * overloads POST to a path appended to RenvetoMqttG2.sTestRegionServerURL and report errors
 * through message boxes, so they need to run where Windows Forms dialogs can be shown.
 * ServicePointManager settings written here are process-wide and affect every later request in the
 * program.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Web.Script.Serialization;
using System.Net;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// Static-only helper with no state of its own; its methods read shared settings from
    /// UserHelper and RenvetoMqttG2 at call time.
    /// </summary>
    public class HttpHelper
    {

        /// <summary>
        /// The enum member's name is sent as the HTTP method, so each member must be spelled
        /// exactly as the method token.
        /// </summary>
        public enum HttpVerb
        {
            GET,
            POST,
            PUT,
            DELETE
        }

        /// <summary>
        /// Returns the raw response body on HTTP 200. Any WebException (DNS failure, timeout, or a
        /// 4xx/5xx status, since GetResponse throws for those) returns "Not_Found_Server", and any
        /// other exception returns its message. Callers must tell these cases apart by comparing
        /// the returned string.
        /// </summary>
        public static string requestJsonDataToServer(string postURL, string jsonData, HttpVerb httpVerb)
        {
            try
            {
                // These settings apply to every ServicePoint created afterwards, not just this
                // request. The token variant below never sets the TLS list and relies on whatever
                // value is already set process-wide.
                ServicePointManager.DefaultConnectionLimit = 512;
                ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(postURL);
                httpWebRequest.Method = httpVerb.ToString();
                // Starts at zero so that GET, DELETE, and POST or PUT with an empty body go out
                // with no payload; the branches below overwrite it with the real byte count.
                httpWebRequest.ContentLength = 0;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.KeepAlive = false;
                // The header is added only when UserHelper.isNewGVPVersion is true; otherwise the
                // request carries no Authorization header.
                if (UserHelper.isNewGVPVersion)
                    httpWebRequest.Headers["Authorization"] = "YOUR_GVP_AUTH_TOKEN";

                //Send the data.
                if (!string.IsNullOrEmpty(jsonData) && httpVerb == HttpVerb.POST)
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    // ContentLength must be the UTF-8 byte count, not the character count: for
                    // example, {"a":"é"} is 9 characters but 10 bytes.
                    byte[] postData_byte = Encoding.GetEncoding("UTF-8").GetBytes(jsonData);
                    httpWebRequest.ContentLength = postData_byte.Length;
                    // Disposing the request stream completes the body; GetResponse can only be
                    // called once exactly ContentLength bytes have been written.
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestStream.Write(postData_byte, 0, postData_byte.Length);
                    }
                }

                // PUT repeats the POST branch; for GET and DELETE, jsonData is never sent.
                if (!string.IsNullOrEmpty(jsonData) && httpVerb == HttpVerb.PUT)
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] postData_byte = Encoding.GetEncoding("UTF-8").GetBytes(jsonData);                 
                    httpWebRequest.ContentLength = postData_byte.Length;
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestStream.Write(postData_byte, 0, postData_byte.Length);
                    }
                }

                //Get Response
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    string jsonResponse = string.Empty;

                    // GetResponse already throws for 4xx and 5xx, so only other non-200 codes
                    // reach this check. For example, a 201 becomes "Request failed. Received HTTP
                    // Created", which the general catch then returns as the result.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        string message = String.Format("Request failed. Received HTTP {0}", response.StatusCode);
                        throw new ApplicationException(message);
                    }

                    //Process the response stream. (Could be JSON, XML or HTML etc.---Whatever the server returns)
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                            using (StreamReader reader = new StreamReader(responseStream))
                            {
                                jsonResponse = reader.ReadToEnd();
                            }
                    }
                    return jsonResponse;
                }
            }
            catch (WebException webEx)
            {
                // Every network failure and HTTP error status collapses to this one sentinel, so
                // neither the status code nor the server's error body reaches the caller.
                return "Not_Found_Server";
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Same flow and return values as requestJsonDataToServer, but always sends
        /// UserHelper.Token_Value as the Authorization header.
        /// </summary>
        public static string requestJsonDataToServer_WithToken(string postURL, string jsonData, HttpVerb httpVerb, string addToken)
        {
            try
            {
                ServicePointManager.DefaultConnectionLimit = 512;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(postURL);
                httpWebRequest.Method = httpVerb.ToString();
                httpWebRequest.ContentLength = 0;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.KeepAlive = false;

                // Read at call time, so a token updated in UserHelper applies to the next request
                // without any change here.
                httpWebRequest.Headers["Authorization"] = UserHelper.Token_Value;

                //Send the data.
                if (!string.IsNullOrEmpty(jsonData) && httpVerb == HttpVerb.POST)
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] postData_byte = Encoding.GetEncoding("UTF-8").GetBytes(jsonData);
                    httpWebRequest.ContentLength = postData_byte.Length;
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestStream.Write(postData_byte, 0, postData_byte.Length);
                    }
                }

                if (!string.IsNullOrEmpty(jsonData) && httpVerb == HttpVerb.PUT)
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] postData_byte = Encoding.GetEncoding("UTF-8").GetBytes(jsonData);
                    httpWebRequest.ContentLength = postData_byte.Length;
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestStream.Write(postData_byte, 0, postData_byte.Length);
                    }
                }

                //Get Response
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    string jsonResponse = string.Empty;

                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        string message = String.Format("Request failed. Received HTTP {0}", response.StatusCode);
                        throw new ApplicationException(message);
                    }

                    //Process the response stream. (Could be JSON, XML or HTML etc.---Whatever the server returns)
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                            using (StreamReader reader = new StreamReader(responseStream))
                            {
                                jsonResponse = reader.ReadToEnd();
                            }
                    }

                    // Returns an empty string when the response has no stream, the same result as
                    // an empty body.
                    return jsonResponse;
                }
            }
            catch (WebException webEx)
            {
                return "Not_Found_Server";
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// POSTs strParam to the configured server and unwraps the reply envelope, returning its
        /// data field only when code is 0 and null otherwise. A code of 200 returns null silently.
        /// Any other code shows the server's message in a dialog. Any exception shows the full
        /// exception text in a dialog before returning null.
        /// </summary>
        public static object GetObjectbyPostURLToCloundNew(string strURL, string strParam,AccountInfo accountInfo)
        {

            object returnobject = null;
            try
            {
                WebRequest request = WebRequest.Create(new Uri(RenvetoMqttG2.sTestRegionServerURL + strURL));
                request = (HttpWebRequest)WebRequest.Create(RenvetoMqttG2.sTestRegionServerURL + strURL);
                request.Method = "POST";
                request.ContentType = "application/json";
                // The header is left out for a null or empty token, so the same method also makes
                // unauthenticated calls.
                if (accountInfo.Token != null && accountInfo.Token != "")
                {
                    request.Headers.Add("Authorization", accountInfo.Token);
                }


                // A null strParam sends a POST with no body. An empty string is first serialized
                // to the JSON string literal "" (two quote characters), so the server receives a
                // 2-byte valid JSON value instead of nothing.
                if (strParam != null)
                {
                    if (strParam == "")
                    {
                        strParam = JsonConvert.SerializeObject(strParam);
                    }
                    byte[] bs = UTF8Encoding.UTF8.GetBytes(strParam);
                    request.ContentLength = bs.Length;

                    // The body stream is closed before GetResponse so the request is sent with the
                    // full declared length.
                    Stream reqStream = request.GetRequestStream();
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }
                string sResult = "";
                using (WebResponse response = request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    String line = "";
                    StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);

                    // Lines are joined without separators. For a JSON reply this only drops
                    // insignificant whitespace, since raw line breaks cannot appear inside JSON
                    // strings.
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        sResult += line;
                    }
                }
                request.Abort();
                sResult = sResult.Trim();
                CloundStruct.CloundReceiveDataNew cloundReceiveData = new CloundStruct.CloundReceiveDataNew();
                // The envelope supplies code, message and data; data is returned as Json.NET
                // produced it, without further conversion.
                cloundReceiveData = JsonConvert.DeserializeObject<CloundStruct.CloundReceiveDataNew>(sResult);
                if (cloundReceiveData != null && cloundReceiveData.code == 0)
                {
                    returnobject = cloundReceiveData.data;
                }
                else if (cloundReceiveData.code == 200)
                {

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(cloundReceiveData.message);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // MessageBox.Show blocks the calling thread until the dialog is dismissed, so the
                // null return only arrives after the user closes it.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return returnobject;
        }

        /// <summary>
        /// Overload taking a bare token that returns the trimmed reply text instead of unwrapping
        /// the envelope, leaving code checks and parsing to the caller. On any exception it shows a
        /// dialog and returns null.
        /// </summary>
        public static string GetObjectbyPostURLToCloundNew(string strURL, string strParam, string sToken)
        {

            string returnobject = null;
            try
            {
                WebRequest request = WebRequest.Create(new Uri(RenvetoMqttG2.sTestRegionServerURL + strURL));
                request = (HttpWebRequest)WebRequest.Create(RenvetoMqttG2.sTestRegionServerURL + strURL);
                request.Method = "POST";
                request.ContentType = "application/json";
                if (sToken != null && sToken != "")
                {
                    request.Headers.Add("Authorization", sToken);
                }


                if (strParam != null)
                {
                    if (strParam == "")
                    {
                        strParam = JsonConvert.SerializeObject(strParam);
                    }
                    byte[] bs = UTF8Encoding.UTF8.GetBytes(strParam);
                    request.ContentLength = bs.Length;

                    Stream reqStream = request.GetRequestStream();
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }
                string sResult = "";
                using (WebResponse response = request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    String line = "";
                    StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);

                    while ((line = streamReader.ReadLine()) != null)
                    {
                        sResult += line;
                    }
                }
                request.Abort();
                sResult = sResult.Trim();
                returnobject = sResult;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return returnobject;
        }

        // 函数实现：下载文件
        public static bool HttpDownload(string url, string path)
        {
            // Any existing file is deleted and an empty one created before the download starts. A
            // failed download therefore leaves an empty or partial file at path, not the previous
            // content. True is returned only after the whole body has been copied.
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
            System.IO.FileStream stream3 = new FileStream(path, FileMode.Create);
            stream3.Close();
            try
            {
                // FileShare.ReadWrite lets other code open the file while it is being written.
                System.IO.FileStream fs2 = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                Stream stream1 = httpWebResponse.GetResponseStream();
                byte[] tempbytes = new byte[1024 * 1024 * 100];//开辟一个缓冲，大小100M
                int getlength = stream1.Read(tempbytes, 0, tempbytes.Length);//将发送请求并获取相应回应数据返回的response写到 缓冲（buffer）内
                // Read returns 0 only at the end of the stream and may return fewer bytes than
                // requested before then, so each pass writes only getlength bytes.
                while (getlength > 0)
                {
                    fs2.Write(tempbytes, 0, getlength);
                    getlength = stream1.Read(tempbytes, 0, tempbytes.Length);         //变量length复用为 返回实际读取到的缓冲（buffer）内数据字节长度
                }

                fs2.Close();
                stream1.Close();
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // The error goes only to the debug output; the caller sees false with no reason.
                return false;
            }
        }
    }
}
