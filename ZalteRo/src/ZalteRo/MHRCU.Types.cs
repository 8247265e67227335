using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// The parts of a mixed hotel RCU that MHRCU writes to the device: channels, areas, curtains,
    /// bus-to-RS232 commands, logic blocks and the HVAC settings.
    /// </summary>
    public partial class MHRCU
    {
        [Serializable]
        public class Channel
        {
            public int ID;
            public string Remark = "";
            public bool isSaveRemark;
            public int LoadType;
            public int PowerOnDelay;
            public int ProtectDealy;
            public int MaxLevel;
            public int MinValue;
            public int MaxValue;
            public bool stairsEnable;
            /// <summary>Auto-close time, sent as two bytes (high first).</summary>
            public int AutoClose;
            /// <summary>The area the channel belongs to.</summary>
            public int intBelongs;
        }

        [Serializable]
        public class Area
        {
            public byte ID;
            public string Remark = "";
            public bool isSaveRemark;
            /// <summary>Scene the area starts with; 255 = none.</summary>
            public byte bytDefaultSce = 255;
            public List<Scene> Scen;
        }

        /// <summary>
        /// 区域里的一个场景：场景号、备注、时间(两字节，高位在前)和各回路的亮度
        /// </summary>
        [Serializable]
        public class Scene
        {
            public byte ID;
            public string Remark = "";
            public bool isSaveRemark;
            public int Time;
            public List<byte> light;
            public bool isSaveLightValue;
        }

        [Serializable]
        public class Curtain
        {
            public bool Enable;
            public int StartDelay;
            public int CloseDelay;
            public int Runtime;
        }

        /// <summary>
        /// A bus command that makes the RCU send RS232/RS485 commands.
        /// </summary>
        [Serializable]
        public class BUS2RS
        {
            public int ID;
            public string Remark = "";
            public byte bytType;
            public byte bytParam1;
            public byte bytParam2;
            public List<Rs232ToBus.RS232Param> RS232CMD;
        }

        [Serializable]
        public class RCULogic
        {
            public byte ID;
            public string Remark = "";
            public byte Enable;
            public byte Relation;
            /// <summary>Condition enable bits, sent as two bytes (high first).</summary>
            public int ConditionEnable;
            public int TrueTime;
            public int FalseTime;
            public byte[] arayTime1;
            public byte[] arayTime2;
            public byte DryNum1;
            public byte Dry1;
            public byte DryNum2;
            public byte Dry2;
            public byte UV1;
            public byte UVCondition1;
            public byte UV2;
            public byte UVCondition2;
            public byte LogicNO;
            public byte LogicState;
        }

        [Serializable]
        public class MYHVAC
        {
            public byte[] arayHost;
            public byte[] arayProtect;
            public byte[] arayTest;
            public byte[] arayTime;
            public byte Interval;
            public byte bytTempType;
            public byte[] bytAryWindAndMode;
            public byte[] bytTempArea;
        }
    }

    /// <summary>
    /// An RS232/RS485 command received by the RCU and the bus targets it triggers.
    /// </summary>
    [Serializable]
    public class Rs232ToBus
    {
        public int ID;
        public string remark = "";
        public RS232Param rs232Param;
        public List<UVCMD.ControlTargets> busTargets;

        /// <summary>
        /// One RS232/RS485 command: its index, enable flag, type and the command bytes.
        /// </summary>
        [Serializable]
        public class RS232Param
        {
            public int Index;
            public byte enable;
            public byte type;
            public byte[] RSCMD;
        }
    }
}
