/*
 * Keeps older member names working by forwarding them to the channel list, the scene list and the
 * channel and scene read and write methods of the main LightDeviceBasic part. The channel lookup
 * and the scene lookup each add a missing entry before reading or writing. Passing an unknown
 * LoopID, or an unknown zone and scene pair, therefore grows the list by one.
 */
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 有回路的设备的旧名字(全局场景窗口用的)：读过的回路(按回路号)、各回路所在区域、一个回路备注的读、一个场景的读和场景备注的写
    /// </summary>
    public partial class LightDeviceBasic
    {
        /// <summary>读过的回路(按回路号)</summary>
        public List<LightBasic> Chans
        {
            // Returns a new sorted list, so adding to it or removing from it leaves
            // myLightDimmerList unchanged. The channels are shared, so edits to a channel itself
            // are seen by both lists.
            get { return myLightDimmerList.OrderBy(P => P.LoopID).ToList(); }
            set
            {
                // Clearing first still lets the Chans result be passed back, because that result
                // is a separate list and survives the Clear.
                myLightDimmerList.Clear();
                foreach (LightBasic oChannel in value) myLightDimmerList.Add(oChannel);
            }
        }

        public List<LightBasic> ChnList
        {
            get { return Chans; }
            set { Chans = value; }
        }

        /// <summary>各回路所在区域(按回路号)；没读过区域时为空</summary>
        public byte[] arayZoneChnInfo
        {
            // Example: LoopID 2 in zone 3 and LoopID 1 in zone 4 give {4, 3}.
            get { return myLightDimmerList.Count == 0 ? null : myLightDimmerList.OrderBy(P => P.LoopID).Select(P => P.ZoneID).ToArray(); }
        }

        /// <summary>读一个回路的备注(回路没有时先加上)</summary>
        public bool readChannelRemark(bool isShowMessage, bool isReadLoad, int intChannelID)
        {
            // isReadLoad is not used, so both overloads read the same fields.
            return readChannelRemark(isShowMessage, intChannelID);
        }

        public bool readChannelRemark(bool isShowMessage, int intChannelID)
        {
            LightBasic oChannel = myLightDimmerList.FirstOrDefault(P => P.LoopID == intChannelID);
            if (oChannel == null)
            {
                oChannel = new LightBasic { LoopID = intChannelID };
                myLightDimmerList.Add(oChannel);
            }
            return ReadChannelRemark(oChannel);
        }

        /// <summary>读区 bytZoneID 的场景 intSceneID(亮度、运行时间)</summary>
        public bool ReadOneSceneInfo(byte bytSubnetID, byte bytDeviceID, int wdDeviceType, byte bytZoneID, int intSceneID)
        {
            return ReadOnesceneConfig(SceneOf(bytZoneID, intSceneID));
        }

        /// <summary>区 bytZoneID 的场景 intSceneID 的备注写到设备</summary>
        public bool SysSceneRemark(byte bytSubnetID, byte bytDeviceID, int wdDeviceType, byte bytZoneID, int intSceneID, string strRemark)
        {
            LightSceneClass oScene = SceneOf(bytZoneID, intSceneID);
            oScene.Name = strRemark;
            oScene.isSaveName = true;
            // SaveSceneInfo writes every flagged scene and restore setting, not just this one.
            return SaveSceneInfo(DeviceReadPageDefine.Scene, 0);
        }

        /// <summary>区 bytZoneID 的场景 intSceneID(没有时先加上)</summary>
        LightSceneClass SceneOf(byte bytZoneID, int intSceneID)
        {
            LightSceneClass oScene = myLightSceneClass.FirstOrDefault(P => P.ZoneID == bytZoneID && P.LoopID == intSceneID);
            if (oScene == null)
            {
                oScene = new LightSceneClass { ZoneID = bytZoneID, LoopID = intSceneID };
                myLightSceneClass.Add(oScene);
            }
            return oScene;
        }
    }
}
