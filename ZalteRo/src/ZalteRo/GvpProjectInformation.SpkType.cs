// Moved out of GvpProjectInformation.cs: repeats of DeviceCommon.GVP.SpkTypeReplyObj / SpkTypeReply, which the program uses; left out of the build (ZalteRo.csproj).
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    public partial class GvpProjectInformation
    {
        /// <summary>
        /// One speaker type entry holding a name, a value text and a numeric type; it is
        /// Serializable so it can travel inside a serialized reply.
        /// </summary>
        [Serializable]
        public class SpkTypeReplyObj
        {
            public string Id { get; set; }
            public string spkName { get; set; }
            public string spkValue { get; set; }
            public int spkType { get; set; }

        }
        /// <summary>
        /// Envelope of a speaker type reply, with a status code and message, paging counts, and the
        /// entries in ReplyObject.
        /// </summary>
        [Serializable]
        public class SpkTypeReply
        {
            public string ReplyCode { get; set; }
            public string ReplyMessage { get; set; }
            public int ReplyDataType { get; set; }
            public int TotalRowCount { get; set; }
            public int AlarmCount { get; set; }
            public int PageCount { get; set; }
            /// <summary>
            /// Starts as an empty list, so a newly built reply can be enumerated without a null
            /// check.
            /// </summary>
            public List<SpkTypeReplyObj> ReplyObject = new List<SpkTypeReplyObj>();
        }
    }
}
