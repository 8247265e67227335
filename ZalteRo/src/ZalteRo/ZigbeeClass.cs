/*
 * Bundles, inside one outer class, a JSON helper, a symmetric DES text cipher, data classes that
 * mirror device, status, scene, login and response payloads, a static context holder, and a helper
 * that runs delegates on a Windows Forms control's thread. DESEncrypt and DESDecrypt are a matched
 * pair: text encrypted with a key decrypts only with the same key, passing through Base64 in
 * between. Util.Init must run before Util.Exec, because Exec invokes through the control that Init
 * stores. ObjectToJson and Exec report failures in a message box instead of throwing, so callers
 * get null or nothing rather than an exception.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;


namespace ZalteRo
{

    public class ZigbeeClass
    {
        /// <summary>
        /// JSON的变换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJson(Object obj)
        {
            // Any serialization failure, such as a self-referencing loop, is caught here, shown in
            // a blocking message box and turned into a null return, so callers must check for
            // null.
            try
            {
                JavaScriptSerializer jProvider = new JavaScriptSerializer();
                string jsonStr = JsonConvert.SerializeObject(obj);
                string jsonObj = jProvider.Serialize(obj);


                return jsonStr;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
                return null;
            }
        }

        /// <summary>
        /// 加密解密
        /// </summary>
        public class EncryptionService
        {
            /// <summary>
            /// Encrypts with DES in the provider's default CBC mode and PKCS7 padding, using the
            /// ASCII bytes of key as both key and IV, so key must be exactly eight ASCII
            /// characters. Padding always adds one to eight bytes: a five-byte input becomes one
            /// eight-byte block and twelve Base64 characters, while an eight-byte input becomes
            /// sixteen bytes and twenty-four characters.
            /// </summary>
            public static string DESEncrypt(string pToEncrypt, string key)
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                    des.Key = ASCIIEncoding.ASCII.GetBytes(key);
                    des.IV = ASCIIEncoding.ASCII.GetBytes(key);
                    MemoryStream ms = new MemoryStream();
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        // FlushFinalBlock writes the padded last block; without it ms would lack
                        // the final bytes and decryption of the result would fail.
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    // ToArray still returns the bytes even though closing the crypto stream also
                    // closed ms.
                    string str = Convert.ToBase64String(ms.ToArray());
                    ms.Close();
                    return str;
                }
            }


            /// <summary>
            /// Reverses DESEncrypt: the Base64 text is decoded, decrypted with the same
            /// eight-character key used as key and IV, and read back as UTF-8. Nothing here catches
            /// exceptions, so invalid Base64 throws before the provider is created, and a padding
            /// error from a wrong key or altered text surfaces from FlushFinalBlock to the caller.
            /// </summary>
            public static string DESDecrypt(string pToDecrypt, string key)
            {
                byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    des.Key = ASCIIEncoding.ASCII.GetBytes(key);
                    des.IV = ASCIIEncoding.ASCII.GetBytes(key);
                    MemoryStream ms = new MemoryStream();
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    string str = Encoding.UTF8.GetString(ms.ToArray());
                    ms.Close();
                    return str;
                }
            }
        }

        /// <summary>
        /// 终端设备
        /// </summary>
        public class ZigbeeDeviceInfo
        {
            public int Device_ID { get; set; }
            public string DeviceAddr { get; set; }
            public int Epoint { get; set; }
            public int Data_ID { get; set; }
            /// <summary>
            /// A public field rather than a property, which Newtonsoft still writes, under the
            /// lowercase name data.
            /// </summary>
            public Data data;
        }
        public class Data
        {
            public int TotalNum { get; set; }
            public int DeviceNum { get; set; }
            public int JoinTime { get; set; }
            public int ZigbeeType { get; set; }
            public int NwkAddr { get; set; }
            public int DeviceType { get; set; }
            public int Profile { get; set; }
            public string MACName { get; set; }
            public string DeviceName { get; set; }
            public int IsOnline { get; set; }
            /// <summary>
            /// These lists stay null unless a deserializer or caller fills them, so code walking
            /// clusters or attributes must allow for null.
            /// </summary>
            public List<InClusterList> inClusterList;
            public List<OutClusterList> outClusterList;
            public List<AttributeStatus> AttributeStatus;
        }

        public class InClusterList
        {
            public int InCluster { get; set; }
        }

        public class OutClusterList
        {
            public int OutCluster { get; set; }
        }
        public class AttributeStatus
        {
            public int ClusterId { get; set; }
            public int AttributeId { get; set; }
            public int AttributeData { get; set; }
            public int ReportTime { get; set; }
        }

        /// <summary>
        /// 反馈终端设备状态
        /// </summary>
        public class DeviceStatusReport
        {
            public int Device_ID { get; set; }
            public string DeviceAddr { get; set; }
            public int Epoint { get; set; }
            public int Data_ID { get; set; }
            public DeviceStatusReportData Data;
        }

        /// <summary>
        /// Has no members, so an instance serializes as an empty JSON object and deserializing a
        /// report fills none of its status.
        /// </summary>
        public class DeviceStatusReportData
        {

        }

        public class Util
        {
            private static System.Windows.Forms.Control control;
            /// <summary>
            /// Exec marshals onto this control's thread, and Control.Invoke requires that the
            /// control's window handle already exist.
            /// </summary>
            public static void Init(System.Windows.Forms.Control control)
            {
                Util.control = control;
            }
            /// <summary>
            /// Runs action synchronously on the stored control's thread through Invoke, blocking
            /// the caller until it finishes. If Init was never called, the null control makes the
            /// call throw, and that, like any exception from the action itself, is caught and shown
            /// in a message box instead of reaching the caller.
            /// </summary>
            public static void Exec(Action action)
            {
                try
                {
                    control.Invoke(action);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
            }
            public delegate void Action();
            public static string Version { get; private set; }

            /// <summary>
            /// A null stream gives an empty string rather than null; otherwise the remaining bytes
            /// are decoded as UTF-8.
            /// </summary>
            public static string toString(System.IO.Stream stream)
            {
                if (stream == null)
                    return "";
                return Encoding.UTF8.GetString(toByteArray(stream));
            }

            /// <summary>
            /// Copies from the stream's current position to its end in 8192-byte chunks, stopping
            /// when Read returns zero; a 20000-byte stream whose reads fill the buffer takes reads
            /// of 8192, 8192 and 3616 bytes. A null stream gives null.
            /// </summary>
            public static byte[] toByteArray(System.IO.Stream stream)
            {
                if (stream == null)
                    return null;
                MemoryStream ms = new System.IO.MemoryStream();
                int n = 0;
                byte[] buffer = new byte[8192];
                while ((n = stream.Read(buffer, 0, 8192)) > 0)
                {
                    ms.Write(buffer, 0, n);
                }
                return ms.ToArray();
            }
        }


        public class BaseNetFwResPackDto<ResDto>
        {

            public BaseNetFwResPackDto()
            {
                // Every new envelope starts as Success, so a response deserialized without a
                // StateCode also reads as Success; a failure must set StateCode explicitly.
                this.StateCode = OperatorConsts.SUCCESS;
            }


            public virtual string ResponseVersion { get; set; }


            public virtual string StateCode
            {
                get;
                set;
            }


            public virtual string ErrorInfo { get; set; }


            public virtual ResDto ResponseData { get; set; }

        }


        /// <summary>
        /// 操作常量类
        /// </summary>
        public sealed class OperatorConsts
        {
            public const string SUCCESS = "Success";
            public const string SUCCESS_UPPER = "SUCCESS";
            public const string PARAMETER_OR_EMPTY = "ParameterOrEmpty";
            public const string ZIGBEE_APP_UNDER_STARTS_WITH = "ZigbeeApp_";

            public const string ZIGBEE_APP_CONNECT_MQTT_BROKER_SUCCESS = "/ZigbeeAppConnectMqttBrokerSuccess";

            public const string ZIGBEE_APP_STARTS_WITH = "ZigbeeApp";
            /// <summary>
            /// 冒号
            /// </summary>
            public const char CAP_NUMBER = ':';
        }


        public sealed class LoginResDto
        {
            public string Token { get; set; }
            public int UserId { get; set; }


            public string MqttKey { get; set; }
        }

        /// <summary>
        /// 全局上下文
        /// </summary>
        public sealed class GlobalContext
        {

            public static LoginResDto LoginResDto { get; private set; }
            public static string ConnectCloudMqttBrokerClientId { get; private set; }
            public static string ConnectCloudMqttBrokerUserName { get; private set; }
            public static string ConnectCloudMqttBrokerPwd { get; private set; }

            /// <summary>
            /// One shared, publicly replaceable list that starts empty; every user of GlobalContext
            /// sees the same instance until someone assigns a new one.
            /// </summary>
            public static IList<string> CurrentReportTopicNameList { get; set; } = new List<string>();


        }

        public class ScenesListItem
        {
            public int ScenesId { get; set; }
            public string ScenesName { get; set; }
            public int IsOpen { get; set; }

        }

        public class ZigbeeGWData
        {
            public int ScenesSum { get; set; }
            public List<ScenesListItem> ScenesList { get; set; }
        }

        public class ZigbeeGWSceneInfo
        {
            public int Time { get; set; }
            public int Data_ID { get; set; }
            public ZigbeeGWData Data { get; set; }
        }



    }
}
