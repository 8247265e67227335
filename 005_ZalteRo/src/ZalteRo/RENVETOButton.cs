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
        public List<UVCMD.ControlTargets> KeyTargets;
    }
}
