using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One key (button, LED, dry contact input) of a device with the control targets it sends.
    /// </summary>
    [Serializable]
    public partial class RENVETOButton
    {
        public byte ID;
        public string Remark = "";
        public bool isSaveRemark;
        /// <summary>Key mode (single, toggle, ...), as the device stores it.</summary>
        public byte Mode;
        /// <summary>Key delay in seconds, sent as two bytes (high first).</summary>
        public int Delay;
        public List<UVCMD.ControlTargets> KeyTargets;
        /// <summary>dimming flag and dimming memory flag of the key (one byte each, as the device stores them)</summary>
        public byte IsDimmer;
        public byte SaveDimmer;
    }
}
