using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One scene of a wall-app project: its name, its 1-based id (the tree node's Tag as text)
    /// and the bus commands it sends.
    /// </summary>
    [Serializable]
    public class ControlTemplates
    {
        public string Name;
        public int ID;
        public bool isSelected;
        public List<UVCMD.ControlTargets> GpCMD;
    }
}
