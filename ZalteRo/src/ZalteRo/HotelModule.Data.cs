using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// The data of a hotel room controller (hotel host module) that HotelModule.cs reads and writes
    /// over the bus and the hotel forms show, and its network settings (read 0x2040 / write 0x2042,
    /// addressed by the module's 8-byte MAC).
    /// </summary>
    public partial class HotelModule
    {
        public int DIndex;
        public string Devname;
        public byte bSubNetId;
        public byte bDeviceId;
        public bool[] MyRead2UpFlags = new bool[20];

        #region 网络信息
        /// <summary>
        /// 8-byte MAC the module answers the hotel search with; network reads and writes carry it.
        /// </summary>
        public byte[] sMachineCode = new byte[8];
        public byte[] IpAddress = new byte[4];
        public byte[] RouteIp = new byte[4];
        public byte[] IpMac = new byte[6];
        public byte[] MaskIp = new byte[4];
        public string sRemark = "";
        public bool isReadNetworInfo;
        #endregion

        #region 负载与场景
        public List<AC> AcLists;
        public List<Fan> FanList;
        public Curtain[] ExistedCurtains;
        public List<Channel> ChnList;
        /// <summary>
        /// Light channels (1-based) that another load (curtain, fan) uses, left out of the scene lights.
        /// </summary>
        public List<byte> UsedChnByOtherLoadType = new List<byte>();
        public sceneInHost[] sceneLists;
        public List<RENVETOButton> LedTargetInfo;
        #endregion

        #region 房间设置
        public byte bStartAddress;
        public byte[] leaveDelay;
        public byte[] RestoreListWhenBackAgain;
        public byte[] DoorAlarmInformation;
        public byte[] CardReader;
        public byte[] DoorbellInformation;
        public HotelSleepMode myHotelSleepMode;
        public HotelCycleMode[] myHotelCycleMode;
        public GetElectriWithoutCard myGetElectriWithoutCard;
        public BalconyACECO myBalconyACECO;
        public ACSleepECOMode myACSleepECOMode;
        public List<ResortInfo> myResortList;
        public List<byte[]> panelControlList;
        public byte[] arayPanelControlEnable;
        #endregion

        #region 逻辑
        public List<HotelLogic> myHotelLogic;
        public byte[] bytLogicEnable;
        public bool isSaveLogicEnable;
        #endregion

        [Serializable]
        public class Channel
        {
            public int ID;
            public string Remark;
        }

        [Serializable]
        public class AC
        {
            public byte ID;
            public string Remark;
            /// <summary>
            /// 4 panels x (panel subnet, device, ...) as the module stores them: 9 bytes.
            /// </summary>
            public byte[] acPanelList;
            public byte bytACType;
            public byte bytControlACNum;
            public bool isSaveACType;
        }

        [Serializable]
        public class Fan
        {
            public string Remark;
            public byte[] FanDelay;
        }

        [Serializable]
        public class Curtain
        {
            public string Remark;
            public byte[] OnDelay;
            public byte[] OffDelay;
        }

        /// <summary>
        /// One scene of the module: 66 command slots (48 lights, 4 AC, 6 curtains, ..., 5 fans),
        /// the AC parameters (10 bytes per AC) and the panel button list.
        /// </summary>
        [Serializable]
        public class sceneInHost
        {
            public string Remark;
            public bool isSaveRemark;
            public bool enable;
            public List<UVCMD.ControlTargets> commandsGroup;
            public byte[] AcParams = new byte[40];
            public byte[] arayButtonList;
        }

        [Serializable]
        public class HotelLogic
        {
            public byte LogicID;
            public string LogicRemark;
            public bool isSaveRemark;
            public bool isSaveLogic;
            public byte bytLogicCondition1Type;
            public byte bytLogicCondition2Type;
            public byte bytLogicCondition3Type;
            public byte bytLogicCondition4Type;
            public byte bytLogicCondition5Type;
            public byte[] bytCondition1Value = new byte[4];
            public byte[] bytCondition2Value = new byte[4];
            public byte[] bytCondition3Value = new byte[4];
            public byte[] bytCondition4Value = new byte[4];
            public byte[] bytCondition5Value = new byte[4];
        }

        [Serializable]
        public class HotelSleepMode
        {
            public bool isSave;
            public byte bytSleepMode;
            public byte bytPanleBackLightCloseType;
            public int bytEnterSleepDelay;
            public byte bytBusSleepGroup;
            public byte bytCallSceneNumAll;
            public byte bytCallSceneNumSleep;
            public byte bytCallSceneNumWakeup;
            public byte bytKeyAll1;
            public byte bytKeyAll2;
            public byte bytKeyAll3;
            public byte bytKeyAll4;
            public byte bytKeyNight1;
            public byte bytKeyNight2;
            public byte bytKeyNight3;
            public byte bytKeyNight4;
            /// <summary>
            /// Panel keys whose backlight goes off in sleep mode (key numbers, 0 = free slot).
            /// </summary>
            public byte[] arayClosePanleKey = new byte[8];
        }

        public partial class HotelCycleMode
        {
            public byte Enable;
            private byte _bytCallScene1;
            private byte _bytCallScene2;
            private byte _bytCallScene3;
            private byte _bytCallScene4;
            private byte _bytCallScene5;

            public byte bytCallScene1
            {
                get => _bytCallScene1;
                set
                {
                    _bytCallScene1 = value;
                    if (_bytCallScene1 > 99)
                    {
                        _bytCallScene1 = 0;
                        isSave = true;
                    }
                }
            }

            public byte bytCallScene2
            {
                get => _bytCallScene2;
                set
                {
                    _bytCallScene2 = value;
                    if (_bytCallScene2 > 99)
                    {
                        _bytCallScene2 = 0;
                        isSave = true;
                    }
                }
            }
        }

        [Serializable]
        public class GetElectriWithoutCard
        {
            public bool isSave;
            public byte bytEnable;
            public byte bytSensorType;
            public byte bytCallScene;
            public byte bytKey1;
            public byte bytKey2;
            public byte bytDelayTime;
            public byte bytCallSceneDelay;
        }

        [Serializable]
        public class ACSleepECOMode
        {
            public bool isSaveECO;
            public byte bytACECOEnable;
            public byte bytStartH;
            public byte bytStartM;
            public byte bytEndH;
            public byte bytEndM;
            public byte CoolRiseTemp;
            public byte bytMaxCool;
            public byte HeatReduceTemp;
            public byte bytMinHeat;
        }

        /// <summary>
        /// One "restore when the guest comes back" entry; bytData[1] is its enable flag.
        /// </summary>
        [Serializable]
        public class ResortInfo
        {
            public bool isSave;
            public byte[] bytData;
        }
    }
}
