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
        public List<DimmerChannel> sumLightChns;

        protected override byte[] ChannelStatus(byte iChn)
        {
            if (sumLightChns == null || iChn < 1 || iChn > sumLightChns.Count) return null;
            return sumLightChns[iChn - 1].curStatus;
        }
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
        /// <summary>the icon of the channel (its text key in the language file is the index as five digits)</summary>
        public int ImageIndex;
        /// <summary>the channel drives a socket, not a light (the grid's load-type box index 1)</summary>
        public bool isSocket;
    }
}
