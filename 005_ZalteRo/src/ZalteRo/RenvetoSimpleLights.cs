using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// A lighting device of a wall-app room: its channel count and one DimmerChannel per channel
    /// (KnxClasses.ReadKNXProjectFileToStruct gives each KNX building part one).
    /// </summary>
    [Serializable]
    public class RenvetoSimpleLights : RenvetoDevice
    {
        public byte sumChns;
        public List<DimmerChannel> sumLightChns;
    }

    /// <summary>
    /// One light channel: its 1-based number, its status bytes (as the other channel records,
    /// [0] the channel, [1] 248 remember / 245 not) and its remark.
    /// </summary>
    [Serializable]
    public class DimmerChannel
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
    }
}
