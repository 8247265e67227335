/*
 * Holds data classes nested in EnergyModule: an alarm target for a channel, a serializable energy
 * reading with byte-sized timestamp fields and a raw four-byte energy value shown as text, and
 * static lists of device type numbers.
 */
using Newtonsoft.Json.Linq;
using System;

namespace ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        #region
        public partial class ChannelInfo
        {
            /// <summary>
            /// 报警类型目标
            /// </summary>
            public partial class AlarmTarget
            {
                public byte bytAlarmType { get; set; }                      //报警类型
                public byte bytTargetNo { get; set; }                       //目标编号
                /// <summary>
                /// Set at construction, so a new AlarmTarget starts with an empty target object
                /// instead of null.
                /// </summary>
                public UVCMD.ControlTargets cmdTarget =                     //报警发送的目标
                    new UVCMD.ControlTargets();
            }
        }
        #endregion

        #region Energy
        [Serializable]
        public class EnergyValue
        {
            #region
            public byte bytLargeType { get; set; }
            public byte bytSmallType { get; set; }
            public byte bytChannel { get; set; }
            public int iReserve { get; set; }
            public byte bytYear { get; set; }
            public byte bytMonth { get; set; }
            public byte bytDay { get; set; }
            public byte bytHour { get; set; }
            public byte bytMinute { get; set; }
            public byte bytSecond { get; set; }
            public byte bytUnit { get; set; }
            public string strEnergyFloat
            {
                get
                {
                    if (arayEnergy != null && arayEnergy.Length == 4)
                    {
                        // Reversed so that, on little-endian hosts, arayEnergy[0] is read as the
                        // most significant byte; for example {0x00,0x00,0x04,0xD2} gives 1234,
                        // which is shown as "1.23".
                        byte[] b = new byte[] { arayEnergy[3], arayEnergy[2], arayEnergy[1], arayEnergy[0] };
                        double dEnergy = BitConverter.ToUInt32(b, 0);
                        return Math.Round(dEnergy / 1000d, 2).ToString();
                    }
                    // A null array or one not exactly four bytes long falls back to this fixed
                    // text.
                    return "0.0";
                }
            }
            public byte[] arayEnergy { get; set; }
            #endregion
        }
        #endregion
    }
    class EnergyModuleDeviceType
    {
        public EnergyModuleDeviceType() { }
        public static int[] minEnergyModuleDeviceType = new int[]
        {
            4700,
            4701,
        }; //电能模块从4700开始并上
        /// <summary>
        /// 4701 is also in the list above.
        /// </summary>
        public static int[] WithTransforRatio = new int[]
        {
            4701,
        }; //带互感器变比的模块
    }
}
