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
        }
    }
}
