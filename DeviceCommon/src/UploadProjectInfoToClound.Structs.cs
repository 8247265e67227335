using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Newtonsoft.Json;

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

        /// <summary>
        /// Envelope of every gateway topic message: message id and time stamp; a reply also
        /// carries a result code ("0"/"200" = success). The shapes derived from it report edits
        /// through PropertyChanged.
        /// </summary>
        [Serializable]
        public class TopicObj : INotifyPropertyChanged
        {
            public string id { get; set; }
            public string time_stamp { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string code { get; set; }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                PropertyChanged?.Invoke(property, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One attribute (function) of a gateway sid device: key, valid values, range, unit. Adding
        /// or removing values reports the attribute as changed.
        /// </summary>
        [Serializable]
        public class Function : INotifyPropertyChanged
        {
            /// <summary>功能属性功能名称</summary>
            public string key { get; set; }
            /// <summary>功能有效参数添加</summary>
            public ObservableCollection<string> value { get; set; } = new ObservableCollection<string>();
            public int max { get; set; }
            public int min { get; set; }
            public string data_type { get; set; }
            public string unit { get; set; }
            public string step { get; set; }
            public int minValue { get; set; }
            public int maxValue { get; set; }
            public ObservableCollection<enumerationsItem> enumerations { get; set; } = new ObservableCollection<enumerationsItem>();

            public Function()
            {
                value.CollectionChanged += (sender, e) => NotifyPropertyChanged("value");
            }

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>One of the named values an enumerated attribute accepts.</summary>
        [Serializable]
        public class enumerationsItem
        {
            public string value { get; set; }

            public enumerationsItem()
            {
            }

            public enumerationsItem(string value)
            {
                this.value = value;
            }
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
