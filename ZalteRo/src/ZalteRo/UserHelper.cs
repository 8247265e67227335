/*
 * Holds process-wide client state for talking to a GVP server, plus the helpers that state needs.
 * GetCurrentGVPVersion probes the server and sets isNewGVPVersion and isNeedcDecompressString.
 * UserLogin then uses those flags to pick the login endpoint and to decide whether
 * DecompressString unzips the reply, so the probe must run first or the defaults apply. Login
 * serializes the credentials to JSON, AES-encrypts them with AesKey, posts them, shows the
 * server's reply through HookMessageBoxShow, and stores Token_Value and Login_UserGuid. The
 * gzip/base64 and AES helpers are symmetric pairs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Windows.Forms;
using static DeviceCommon.GVP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 用户公共ZoneInfo数据
    /// </summary>
    public class UserHelper
    {
        /// <summary>
        /// Shared, process-wide cache of zones, read by Find_ZoneInfo_From_ZoneInfoList. Anything
        /// added here is visible to every caller.
        /// </summary>
        public static List<ZoneInfo> All_Zone_Info_List = new List<ZoneInfo>();

        /// <summary>
        /// Credentials that UserLogin sends. Change them before calling it to log in as another
        /// user.
        /// </summary>
        public static string Login_UserName = "admin";

        public static string Login_UserPassword = "admin";

        /// <summary>
        /// Empty until a successful UserLogin reply carries both UserGuid and Authorization.
        /// </summary>
        public static string Login_UserGuid = "";

        public static string Http_Url= CloudSetting.Get("sGvpServerURL", "192.168.1.100:31216");

        public static string AesKey = "YOUR_AES_KEY_PLACEHOLDER";

        /// <summary>
        /// Authorization value from the last successful login. It stays empty if the login reply
        /// lacks either field.
        /// </summary>
        public static string Token_Value = "";

        /// <summary>
        /// Set true by GetCurrentGVPVersion when the server reports a GVPServerVersion. UserLogin
        /// then posts to BUSAPPLogin instead of UserLogin.
        /// </summary>
        public static bool isNewGVPVersion = false;

        /// <summary>
        /// Defaults to true, so replies are treated as base64 gzip until GetCurrentGVPVersion finds
        /// a server version of at least 2.2.25.
        /// </summary>
        public static bool isNeedcDecompressString = true;

        public static ZoneInfo Find_ZoneInfo_From_ZoneInfoList(string zone_guid)
        {
            // Find returns the first entry whose ZoneGuid equals the argument. A null argument
            // matches an entry whose ZoneGuid is null.
            ZoneInfo zoneinfo = All_Zone_Info_List.Find(u => u.ZoneGuid == zone_guid);
            if(zoneinfo!=null)
            {
                // Returns a new ZoneInfo built by MapTo rather than the cached entry, so changing
                // the result does not replace the object held in All_Zone_Info_List.
                return zoneinfo.MapTo<ZoneInfo>();
            }
            return null;
        }

        /// <summary>
        /// Marked Serializable so saved user lists can be written and read back. isRemember is a
        /// public field, not a property.
        /// </summary>
        [Serializable]
        public class userObj
        {
            public string strUserName { get; set; }
            public string strPassword { get; set; }
            public bool isRemember = false;
        }

        [Serializable]
        public class myUsers
        {
            public string sCurrentUserName { get; set; } //当前使用者名称
            public List<userObj> myUserList { get; set; }
        }

        /// <summary>
        /// Shared instance. Its myUserList stays null until something assigns it.
        /// </summary>
        public static myUsers myUser = new myUsers();

        /// <summary>
        ///     获取AES密钥
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static byte[] GetAesKey(string key)
        {
            // An empty key throws rather than being padded into a key made only of fill
            // characters.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key", "AesKey can not is null");
            }
            // The key is normalized to exactly 32 characters: "abc" becomes "abc" followed by 29
            // '0' characters, and longer keys are cut to their first 32. For ASCII keys this gives
            // 32 bytes, the AES-256 key size.
            if (key.Length < 32)
            {
                key = key.PadRight(32, '0');
            }
            if (key.Length > 32)
            {
                key = key.Substring(0, 32);
            }
            return System.Text.Encoding.UTF8.GetBytes(key);
        }

        /// <summary>
        ///     AES加密
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string EncryptAes(string source, string key)
        {
            // Pipeline: UTF-8 bytes, then AES with PKCS7 padding under the normalized key, then
            // Base64 text. DecryptAes reverses each step with the same settings, so both must stay
            // in step.
            using (var rijndaelManaged = new System.Security.Cryptography.AesCryptoServiceProvider())
            {
                rijndaelManaged.Key = GetAesKey(key);
                rijndaelManaged.Mode = System.Security.Cryptography.CipherMode.ECB;
                rijndaelManaged.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                using (System.Security.Cryptography.ICryptoTransform iCryptoTransform = rijndaelManaged.CreateEncryptor())
                {
                    // A null source throws here, from the UTF-8 encoder.
                    byte[] inputBuffers = System.Text.Encoding.UTF8.GetBytes(source);
                    var str = iCryptoTransform.TransformFinalBlock(inputBuffers, 0, inputBuffers.Length);
                    rijndaelManaged.Clear();
                    rijndaelManaged.Dispose();
                    return Convert.ToBase64String(str, 0, str.Length);
                }
            }
        }

        /// <summary>
        ///     AES解密
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DecryptAes(string source, string key)
        {
            using (var rijndaelManaged = new System.Security.Cryptography.AesCryptoServiceProvider())
            {
                rijndaelManaged.Key = GetAesKey(key);
                rijndaelManaged.Mode = System.Security.Cryptography.CipherMode.ECB;
                rijndaelManaged.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                using (System.Security.Cryptography.ICryptoTransform iCryptoTransform = rijndaelManaged.CreateDecryptor())
                {
                    // The input must be Base64 produced by EncryptAes with the same key. A wrong
                    // key or damaged text usually fails at the padding check in
                    // TransformFinalBlock and throws.
                    byte[] inputBuffers = Convert.FromBase64String(source);
                    var str = iCryptoTransform.TransformFinalBlock(inputBuffers, 0, inputBuffers.Length);
                    rijndaelManaged.Clear();
                    return System.Text.Encoding.UTF8.GetString(str);
                }
            }
        }

        /// <summary>
        /// 获取当前GVP版本号
        /// </summary>
        public static void GetCurrentGVPVersion()
        {
            try
            {
                // Probes the CheckOnline endpoint with an empty POST body. Any network or JSON
                // error lands in the empty catch below, leaving both flags at their previous
                // values.
                var responestr = HttpHelper.requestJsonDataToServer("http://" + Http_Url + "/?RENVETORequest=CheckOnline", "", HttpHelper.HttpVerb.POST);
                var responeObject = JObject.Parse(responestr);

                if (responeObject != null && responeObject["ReplyObject"] != null && responeObject["ReplyObject"]["GVPServerVersion"] != null)
                {
                    // Only the presence of GVPServerVersion marks the server as new, even if the
                    // version text cannot be parsed below.
                    isNewGVPVersion = true;
                    var GVPServerVersionStr = responeObject["ReplyObject"]["GVPServerVersion"].ToString();

                    if (GVPServerVersionStr.Contains("v"))
                    {
                        // Every 'v' is removed, then exactly three dot-separated numbers are
                        // required. "v2.2.25" gives [2,2,25], which meets the 2.2.25 threshold and
                        // turns decompression off. "v2.1.40" gives minor 1, which falls to the
                        // else branch and keeps it on. A version without 'v', or without three
                        // parts, leaves the flag unchanged.
                        GVPServerVersionStr = GVPServerVersionStr.Replace("v", "");
                        var array = GVPServerVersionStr.Split('.');
                        if (array.Length == 3)
                        {
                            // A non-numeric part makes Convert.ToInt32 throw. The catch then
                            // swallows it, leaving isNewGVPVersion already true but
                            // isNeedcDecompressString unchanged.
                            if (Convert.ToInt32(array[0]) > 2)
                            {
                                isNeedcDecompressString = false;
                            }
                            else if (Convert.ToInt32(array[0]) == 2 && Convert.ToInt32(array[1]) > 2)
                            {
                                isNeedcDecompressString = false;
                            }
                            else if (Convert.ToInt32(array[0]) == 2 && Convert.ToInt32(array[1]) == 2 && Convert.ToInt32(array[2]) >= 25)
                            {
                                isNeedcDecompressString = false;
                            }
                            else
                            {
                                isNeedcDecompressString = true;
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
        /// 用户登录,每次登录自动更新Token过期时间
        /// </summary>
        public static void UserLogin()
        {
            var requestObj = new JObject
            {
                {"UserName",Login_UserName},
                {"UserPassword",Login_UserPassword},
            };
            var requestString = JsonConvert.SerializeObject(requestObj);
            // The credentials JSON is AES-encrypted and the Base64 ciphertext is sent as the whole
            // request body.
            requestString = EncryptAes(requestString, AesKey);
            var url = "http://" + Http_Url + "/?RENVETORequest=UserLogin";
            if (isNewGVPVersion)
                url = "http://" + Http_Url + "/?RENVETORequest=BUSAPPLogin";
            // This call sits outside the try, so failures in sending the request propagate to the
            // caller. Only the reply handling below is caught.
            var responestr = HttpHelper.requestJsonDataToServer(url, requestString, HttpHelper.HttpVerb.POST);
            try
            {
                // Unzips the reply only when the server is older than 2.2.25 or was never probed.
                // Otherwise the reply text is parsed as it arrives.
                responestr = DecompressString(responestr);
                var respone = JsonConvert.DeserializeObject<ResponeMessage>(responestr);
                if (respone != null)
                {

                    // The server's reply message is shown for every parsed reply, success or
                    // failure. The INI text replaces the OK button label, because
                    // HookMessageBoxShow also writes yesText onto button 1.
                    HookMessageBoxShow(respone.ReplyMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                       CsConst.mstrINIDefault.IniReadValue("NewIRDevice2", "00016", ""), "", "");
                    if (respone.ReplyObject != null)
                    {
                        var responeObject = JObject.Parse(respone.ReplyObject.ToString());
                        // The token and user GUID are stored only when both are present. A partial
                        // reply leaves any previous values in place.
                        if (responeObject != null && responeObject["Authorization"] != null &&
                            responeObject["UserGuid"] != null)
                        {
                            Token_Value = responeObject["Authorization"].ToString();
                            Login_UserGuid = responeObject["UserGuid"].ToString();
                        }
                    }

                }
            }
            catch (System.Threading.BarrierPostPhaseException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 劫持messageBox.show弹出框 修改消息框文本内容
        /// </summary>
        /// <param name="text">内容文本</param>
        /// <param name="caption">标题文本</param>
        /// <param name="buttons">按钮类型</param>
        /// <param name="icon">图标类型</param>
        /// <param name="yesText">YES文本</param>
        /// <param name="noText">NO文本</param>
        /// <param name="cancelText">CANCEL文本</param>
        /// <param name="handleResult">点击事件处理</param>
        public static void HookMessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.Asterisk, string yesText = "", string noText = "", string cancelText = "", Action<DialogResult> handleResult = null)
        {
            // The hook must be installed before MessageBox.Show so the callback runs while the
            // dialog is being created and its buttons can be renamed before they appear.
            var hook = new HookINCS.Hook();
            hook.OnMessageBoxShow += (s, mbe) =>
            {
                // Dialog button ids: 6 is Yes, 7 is No, 2 is Cancel, 1 is OK. Each label is set
                // only when its text is non-empty and GetDlgItem finds that button, so missing
                // buttons are skipped.
                IntPtr hChildWnd = mbe.hChildWnd;
                int ret;
                // 6就是前面我们找到yes按钮的id，7和2类似。OK、Cancel都是固定的是1和2。
                if (!string.IsNullOrEmpty(yesText) && HookINCS.Win32Api_Hook.GetDlgItem(hChildWnd, 6) != 0)
                {
                    ret = HookINCS.Win32Api_Hook.SetDlgItemTextA(hChildWnd, 6, string.Format("{0}", yesText));
                }
                if (!string.IsNullOrEmpty(noText) && HookINCS.Win32Api_Hook.GetDlgItem(hChildWnd, 7) != 0)
                {
                    ret = HookINCS.Win32Api_Hook.SetDlgItemTextA(hChildWnd, 7, string.Format("{0}", noText));
                }
                if (!string.IsNullOrEmpty(cancelText) && HookINCS.Win32Api_Hook.GetDlgItem(hChildWnd, 2) != 0)
                {
                    ret = HookINCS.Win32Api_Hook.SetDlgItemTextA(hChildWnd, 2, string.Format("{0}", cancelText));
                }
                // OK (id 1) also takes yesText, so a single-button OK box shows the caller's
                // yesText label.
                if (!string.IsNullOrEmpty(yesText) && HookINCS.Win32Api_Hook.GetDlgItem(hChildWnd, 1) != 0)
                {
                    ret = HookINCS.Win32Api_Hook.SetDlgItemTextA(hChildWnd, 1, string.Format("{0}", yesText));
                }
            };
            hook.InstallMessageBoxHook();
            // Show blocks until the user closes the dialog. handleResult then receives the
            // DialogResult, and the hook is removed only after that.
            var dialogResult = MessageBox.Show(text, caption, buttons, icon);
            handleResult?.Invoke(dialogResult);
            hook.UninstallMessageBoxHook();
        }

        /// <summary>
        /// 文件压缩
        /// </summary>
        /// <param name="str">文本</param>
        public static string CompressString(string str)
        {
            // Inverse of DecompressString's unzip branch: UTF-8 bytes, then gzip, then Base64. Its
            // output decodes only while isNeedcDecompressString is true.
            byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(str);
            byte[] datazip = Compress(data);
            string gzipstr = Convert.ToBase64String(datazip);
            return gzipstr;
        }
        /// <summary>
        /// 文件解压缩
        /// </summary>
        /// <param name="str">文本</param>
        public static string DecompressString(string str)
        {
            // When the flag is false, the text is returned untouched. A reply that is not Base64
            // while the flag is true throws a FormatException.
            if (isNeedcDecompressString)
            {
                byte[] datazip = Convert.FromBase64String(str);
                byte[] dataunzip = Decompress(datazip);
                string unzipSting = Encoding.GetEncoding("UTF-8").GetString(dataunzip);
                return unzipSting;
            }
            else
                return str;

        }

        /// <summary>
        /// 压缩字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Compress(byte[] data)
        {
            try
            {

                MemoryStream ms = new MemoryStream();
                // leaveOpen is true, so closing zipStream writes the gzip trailer into ms without
                // closing ms. Reading ms before that Close would return an incomplete archive.
                System.IO.Compression.GZipStream zipStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true);
                zipStream.Write(data, 0, data.Length);
                zipStream.Close();
                byte[] buffer = new byte[ms.Length];
                // The position is rewound to 0 because writing left it at the end. Without this,
                // Read would copy nothing into the buffer.
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// 解压字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Decompress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                System.IO.Compression.GZipStream zipStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, true);
                MemoryStream msreader = new MemoryStream();
                // Reads 4096-byte chunks until Read returns 0 at the end of the gzip data. Only
                // the bytes actually read are appended each pass, so a short final chunk adds no
                // stray zeros.
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int reader = zipStream.Read(buffer, 0, buffer.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, reader);
                }
                zipStream.Close();
                ms.Close();
                msreader.Position = 0;
                // ToArray copies the whole stream whatever its position, so the returned array
                // holds exactly the decompressed bytes. Empty gzip data gives an empty array.
                buffer = msreader.ToArray();
                msreader.Close();
                return buffer;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
