using System;

namespace ZalteRo
{
    /// <summary>
    /// Bus command records shared by the device classes: one control target of a key, scene or
    /// logic slot as the device stores it (target type, subnet, device, four parameters).
    /// </summary>
    public partial class UVCMD
    {
        [Serializable]
        public class ControlTargets
        {
            public byte ID;
            public byte Type;
            public byte SubnetID;
            public byte DeviceID;
            public byte Param1;
            public byte Param2;
            public byte Param3;
            public byte Param4;
            /// <summary>Changed in the form and not yet written to the device.</summary>
            public bool isSave;
            /// <summary>Fifth parameter (a motion sensor's preset targets keep a number 0-255 here).</summary>
            public byte Param5;
            /// <summary>The target is in force (ON/OFF column of a motion sensor's targets); isSaveValid: changed, not yet written.</summary>
            public bool IsValid;
            public bool isSaveValid;

            /// <summary>A copy of this target (the AD touch panel's scene copies).</summary>
            public ControlTargets Clone()
            {
                return (ControlTargets)MemberwiseClone();
            }
        }

        /// <summary>
        /// One learned IR key: the key number, its remark, the AC list it belongs to and its codes
        /// (hex text, several joined by ';').
        /// </summary>
        [Serializable]
        public class IRCode
        {
            public int KeyID;
            public string Remark1 = "";
            public bool isSaveRemark;
            public int iAcListNum;
            public string Codes = "";
        }

        /// <summary>
        /// One security target of a key: security ID, terms, target subnet/device and area.
        /// </summary>
        [Serializable]
        public class SecurityInfo
        {
            public byte bytSeuID;
            public byte bytTerms;
            public byte bytSubID;
            public byte bytDevID;
            public byte bytArea;
        }
    }
}
