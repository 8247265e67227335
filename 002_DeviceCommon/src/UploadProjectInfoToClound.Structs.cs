using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    public partial class UploadProjectInfoToClound
    {
        /// <summary>
        /// Signature fields of a signed cloud request: appKey and timestamp are set first, then
        /// sign = CommonFunction.GetLoginSign(request) over all other non-empty fields.
        /// </summary>
        [Serializable]
        public class SignAutograph
        {
            public string appKey { get; set; }
            public long timestamp { get; set; }
            public string sign { get; set; }
        }

        /// <summary>Envelope of every gateway topic message: message id and time stamp.</summary>
        [Serializable]
        public class TopicObj
        {
            public string id { get; set; }
            public string time_stamp { get; set; }
        }

        /// <summary>One attribute (function) of a gateway sid device.</summary>
        [Serializable]
        public class Function
        {
            /// <summary>功能属性功能名称</summary>
            public string key { get; set; }
            /// <summary>功能有效参数添加</summary>
            public ObservableCollection<string> value { get; set; } = new ObservableCollection<string>();
            public int max { get; set; }
            public int min { get; set; }
            public string data_type { get; set; }
        }
    
        /// <summary>Reply of the file upload: data.url is where the uploaded file now lies.</summary>
        public class UploadFileRespone
        {
            public int code { get; set; }
            public UploadFileData data { get; set; }
            public string message { get; set; }
        }

        public class UploadFileData
        {
            public string url { get; set; }
        }
    }
}
