/*
 * Plain data classes hold a panel upload: the panel's own settings in rcuinfo, and a list of
 * object groups. Each group keeps per-kind lists of devices, music sources, scenes and rooms.
 * Devices and rooms both carry a roomguid string, and scenes keep their targets as seven-byte
 * records. Image uploads carry a type code and a list of Base64 images with their width and
 * height. Base64Helper turns one such Base64 string back into a System.Drawing.Image.
 */
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// AD 触摸屏上传用的数据(AdTouchPanle.saveAdTouchPanleInfo 把它转成 JSON 发到面板的 6001 端口，defined nowhere，按调用写)：
    /// 面板信息和对象表(灯、风机、空调、窗帘、音乐、情景、房间)，字段名就是 JSON 的名字
    /// </summary>
    public class AdTouchPanleForUpload
    {
        public RucInfoForUpload rcuinfo;
        public List<ParamObjectForUpload> objects;

        public class RucInfoForUpload
        {
            public byte subnetid;
            public byte deviceid;
            public string ip;
            public int port;
            public string remark;
            public List<byte> services;
            public string lockPassword;
            public string lockScene;
            public byte language;
            public bool enableFaceDetect;
            public bool enableDoorBell;
            public string activeCode;
            public int timeZone;
            public string time;
            public bool isReboot;
        }

        public class ParamObjectForUpload
        {
            public List<DeviceParamForUpload> light;
            public List<DeviceParamForUpload> fan;
            public List<DeviceParamForUpload> ac;
            public List<DeviceParamForUpload> curtain;
            public List<MusicParamForUpload> music;
            public List<SceneParamForUpload> scene;
            public List<RoomParamForUpload> room;
        }

        public class DeviceParamForUpload
        {
            public byte subnetid;
            public byte deviceid;
            public int channel;
            public string remark;
            public string englishremark;
            public byte type;
            public byte imageIndex;
            public string roomguid;
        }

        /// <summary>
        /// A music entry has all eight device fields plus ip.
        /// </summary>
        public class MusicParamForUpload : DeviceParamForUpload
        {
            public string ip;
        }

        public class SceneParamForUpload
        {
            public string remark;
            public string SceneEnglishremark;
            public byte SceneImageIndex;
            /// <summary>
            /// Each array element is a separate list of target records. Nothing here fixes the
            /// array's length or gives any index a meaning.
            /// </summary>
            public List<SceneTargetParamForUpload>[] targets;
        }

        public class SceneTargetParamForUpload
        {
            public byte SubnetID;
            public byte DeviceID;
            public byte Type;
            public byte Param1;
            public byte Param2;
            public byte Param3;
            public byte Param4;
        }

        public class RoomParamForUpload
        {
            public string remark;
            public string roomguid;
            public byte roomOrderIndex;
        }
    }

    /// <summary>
    /// 上传的背景或 Logo 图片：0 标准、1 自定义，和图片表
    /// </summary>
    public class BackgroundImageForUpload
    {
        public int type;
        public List<ImageInfoForUpload> imagelist;
    }

    /// <summary>
    /// 一张图片：Base64 的图片数据和宽、高
    /// </summary>
    public class ImageInfoForUpload
    {
        public string image;
        public int width;
        public int height;
    }

    /// <summary>
    /// Base64 文字和图片的转换(AdTouchPanle 的图片，defined nowhere，按调用写)
    /// </summary>
    public static class Base64Helper
    {
        public static System.Drawing.Image Base64StringToImage(string strBase64)
        {
            // FromBase64String throws FormatException on text that is not Base64, and
            // Image.FromStream throws ArgumentException on bytes that are not an image. The
            // MemoryStream is not disposed, which Image.FromStream needs because the returned
            // image may read from the stream later.
            return System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(strBase64)));
        }
    }
}
