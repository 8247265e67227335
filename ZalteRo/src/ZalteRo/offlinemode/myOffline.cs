/*
 * Builds the JSON command text for two message shapes, a write that sets one numeric value on an
 * sid and a music event carrying a command name and a block of command data, and parses such text
 * back into objects. sendWriteJson and sendEventJson each assemble Root, then Device, then a list
 * holding exactly one ObjectsItem, and hand the tree to ObjectToJson, which uses
 * DataContractJsonSerializer. Property names become JSON keys verbatim, so renaming, adding or
 * removing a serialized property changes the text a device receives. Failures while writing return
 * null after a message box.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Text;
using System.Runtime.Serialization;

namespace ZalteRo.offlinemode
{
    /// <summary>
    /// JSON格式一定要对应一致
    /// </summary>
    [DataContract]
    class JsonOfEvent             //读参数
    {

        /// <summary>
        /// All members are written even when unset, as null for strings and arrays, 0 for ints and
        /// false for bools, so every event message carries the full set of keys.
        /// </summary>
        [DataContract]
        public class CmdData
        {
            /// <summary>
            /// 静音
            /// </summary>
            [DataMember]
            public string muted { get; set; }
            /// <summary>
            /// 音量调节
            /// </summary>
            [DataMember]
            public int volumeDelta { get; set; }
            /// <summary>
            /// 订阅某一个内容
            /// </summary>
            [DataMember]
            public bool isSubscribe { get; set; }
            /// <summary>
            /// 播放器ID
            /// </summary>
            [DataMember]
            public string playerldToAdd { get; set; }
            /// <summary>
            /// 移除播放器
            /// </summary>
            [DataMember]
            public string playldToRemove { get; set; }
            /// <summary>
            /// 设备Ip地址
            /// </summary>
            [DataMember]
            public string ipAddress { get; set; }
            /// <summary>
            /// 播放器播放内容 ms
            /// </summary>
            [DataMember]
            public int positionMillis { get; set; }
            /// <summary>
            /// 播放器调整播放 ms
            /// </summary>
            [DataMember]
            public int deltaMillis { get; set; }
            /// <summary>
            /// 外部id列表
            /// </summary>
            [DataMember]
            public string[] playerIds { get; set; }

            [DataMember]
            public string[] playerIdToAdd { get; set; }
            [DataMember]
            public string[] playerIdToRemove { get; set; }
            //设置设备音量
            [DataMember]
            public int volume { get; set; }
            /// <summary>
            /// 是否开关
            /// </summary>
            [DataMember]
            public bool isOn { get; set; }
            /// <summary>
            /// 语言背景音乐的ID
            /// </summary>
            [DataMember]
            public string language { get; set; }

            [DataMember]
            public int listId { get; set; }
            /// <summary>
            /// 播放器音源ID
            /// </summary>
            [DataMember]
            public int id { get; set; }
        }

        /// <summary>
        /// Each nested class repeats DataContract because marking JsonOfEvent does not carry over
        /// to nested types; with the attribute present the serializer writes only DataMember
        /// members, so a new property without that attribute never reaches the JSON.
        /// </summary>
        [DataContract]
        public class Event
        {
            /// <summary>
            /// //music
            /// </summary>
            [DataMember]
            public string type { get; set; }
            /// <summary>
            /// // audio.mute/... 播放器控制状态改变接口
            /// </summary>
            [DataMember]
            public string cmd { get; set; }
            [DataMember]
            public CmdData cmdData { get; set; }
        }

        /// <summary>
        /// The @ prefix only lets the C# keyword event serve as a property name; the JSON key is
        /// written as event.
        /// </summary>
        [DataContract]
        public class ObjectsItem
        {
            [DataMember]
            public string sid { get; set; }
            /// <summary>
            /// 这个是当前设备的名必须Event这样写，和JsonOfRead内容一样
            /// </summary>
            [DataMember]
            public Event @event { get; set; }
        }

        /// <summary>
        /// objects is a list, but both builders here always put exactly one item in it.
        /// </summary>
        [DataContract]
        public class Device
        {
            //返回一个device属性，objects是个列表
            [DataMember]
            public List<ObjectsItem> objects { get; set; }
        }

        [DataContract]
        public class Root
        {
            /// <summary>
            /// 命令
            /// </summary>
            [DataMember]
            public string cmd { get; set; }
            /// <summary>
            /// 说明的服务的设备名字
            /// </summary>
            [DataMember]
            public Device device { get; set; }


        }
    }

    /// <summary>
    /// 对应JSON
    /// </summary>
    public class JsonOfWrite
    {
        /// <summary>
        /// These classes carry no DataContract attributes, so the serializer falls back to writing
        /// every public read-write property, such as sid and value, under its declared name.
        /// </summary>
        public class ObjectsItem
        {
            public string sid { get; set; }
            public int value { get; set; }
        }

        public class Device
        {
            public List<ObjectsItem> objects { get; set; }
        }

        public class Root
        {
            /// <summary>
            /// 命令
            /// </summary>
            public string cmd { get; set; }
            /// <summary>
            /// /说明的服务的设备名字
            /// </summary>
            public Device device { get; set; }
        }
    }

    public class RunJSON
    {
        #region 将Json转换为对象
        /// <summary>
        /// Parses jsonString into a new instance of obj's runtime type; obj only supplies the type
        /// and is neither filled nor returned, so passing null throws and callers must cast the
        /// result. The text is read as UTF-8, and malformed JSON or a mismatched shape throws from
        /// ReadObject, since nothing here catches it.
        /// </summary>
        public static object JsonToObject(string jsonString, Object obj)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return serializer.ReadObject(ms);
        }
        #endregion

        #region 将obj转换为json字符串
        /// <summary>
        /// 将对象转换为json字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJson(Object obj)
        {
            try
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
                MemoryStream mStream = new MemoryStream();
                serializer.WriteObject(mStream, obj);

                byte[] dataBytes = new byte[mStream.Length];
                // WriteObject leaves the stream at its end, so it is rewound before copying; a
                // MemoryStream returns all Length bytes in this single Read.
                mStream.Position = 0;
                mStream.Read(dataBytes, 0, (int)mStream.Length);
                return Encoding.UTF8.GetString(dataBytes);
            }
            catch (Exception exc)
            {
                // Any failure, for example a type the serializer cannot handle, shows a blocking
                // message box and yields null, which sendWriteJson and sendEventJson pass straight
                // on to their callers.
                MessageBox.Show(exc.ToString());
                return null;
            }
        }
        #endregion



        //写JSON数据传送
        public string sendWriteJson(string sid, int value)
        {
            // Builds one write command; for example sid "a1" with value 5 gives
            // {"cmd":"write","device":{"objects":[{"sid":"a1","value":5}]}}.
            JsonOfWrite.Root root = new JsonOfWrite.Root();
            JsonOfWrite.Device device = new JsonOfWrite.Device();
            List<JsonOfWrite.ObjectsItem> list = new List<JsonOfWrite.ObjectsItem>();
            JsonOfWrite.ObjectsItem item = new JsonOfWrite.ObjectsItem();
            item.sid = sid;
            item.value = value;

            list.Add(item);
            device.objects = list;
            root.cmd = "write";
            root.device = device;
            string jsonStrWrite = ObjectToJson(root);
            return jsonStrWrite;
        }

        //事件JSON数据传送
        public string sendEventJson(int intProperty, string sid, int value, string eventcmd, string eventtype)
        {
            // Only intProperty values 10, 11 and 21 change cmdData, copying value into
            // positionMillis, deltaMillis or volume; any other value leaves cmdData at its
            // defaults, so the command itself is carried by eventcmd. For example intProperty 21
            // with value 40 writes "volume":40 while positionMillis and deltaMillis stay 0.
            JsonOfEvent.Root root = new JsonOfEvent.Root();
            JsonOfEvent.Device device = new JsonOfEvent.Device();
            List<JsonOfEvent.ObjectsItem> list = new List<JsonOfEvent.ObjectsItem>();
            JsonOfEvent.ObjectsItem item = new JsonOfEvent.ObjectsItem();
            JsonOfEvent.Event eventdata = new JsonOfEvent.Event();
            JsonOfEvent.CmdData cmdData = new JsonOfEvent.CmdData();

            if (intProperty == 7)
            {
                //开关
            }
            if (intProperty == 8)
            {
                //nextTrack
            }
            if (intProperty == 9)
            {
                //previousTrack
            }

            if (intProperty == 10)
            {
                cmdData.positionMillis = value;
            }
            if (intProperty == 11)
            {
                cmdData.deltaMillis = value;
            }
            if (intProperty == 12)
            {
                //addPlayers
            }
            if (intProperty == 13)
            {
                //removePlayers
            }
            if (intProperty == 14)
            {
                //forward
            }
            if (intProperty == 15)
            {
                //replay
            }
            if (intProperty == 16)
            {
                //replayAll
            }
            if (intProperty == 17)
            {
                //next
            }
            if (intProperty == 18)
            {
                //previous
            }
            if (intProperty == 19)
            {
                //setPlayerList
            }
            if (intProperty == 20)
            {
                //setTrackList
            }

            if (intProperty == 21)
            {
                cmdData.volume = value;
            }
            if (intProperty == 22)
            {
                //发声
            }
            if (intProperty == 23)
            {
                //静音
            }
            if (intProperty == 24)
            {
                //是否是主管
            }
            if (intProperty == 25)
            {
                //1声道开
            }
            if (intProperty == 26)
            {
                //1声道关
            }
            if (intProperty == 27)
            {
                //2声道开
            }
            if (intProperty == 28)
            {
                //2声道关
            }
            if (intProperty == 29)
            {
                //开机自动播放开
            }
            if (intProperty == 30)
            {
                //开机自动播放关
            }
            if (intProperty == 31)
            {
                //静音模式
            }
            if (intProperty == 32)
            {
                //设置多指令
            }
            if (intProperty == 33)
            {
                //设置NFC烧录
            }
            if (intProperty == 34)
            {
                //设置RFID烧录
            }
            // The inner cmd comes straight from eventcmd and type is fixed to music, whatever
            // intProperty was.
            eventdata.cmd = eventcmd;
            eventdata.cmdData = cmdData;
            eventdata.type = "music";

            item.sid = sid;
            item.@event = eventdata;

            list.Add(item);
            device.objects = list;
            // The outer cmd is always event, separate from eventdata.cmd, so each message carries
            // two cmd keys at different levels.
            root.cmd = "event";
            root.device = device;

            // The result is null if serialization failed, after ObjectToJson has already shown its
            // message box.
            string jsonStr = ObjectToJson(root);
            return jsonStr;
        }
    }
}
