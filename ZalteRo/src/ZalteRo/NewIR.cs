using System;

namespace ZalteRo
{
    /// <summary>
    /// IR sender device data: the IR codes it holds.
    /// </summary>
    [Serializable]
    public partial class NewIR
    {
        /// <summary>
        /// One IR code: the key it belongs to, the device and code index, its length and the code
        /// itself as hex text, with a remark and the load (location) it is used for.
        /// </summary>
        [Serializable]
        public class NewIRCode
        {
            public int KeyID;
            public byte DevID;
            public int IRIndex;
            public int IRLength;
            public string Remark = "";
            public string Codes = "";
            public byte IRLoation;
        }
    }
}
