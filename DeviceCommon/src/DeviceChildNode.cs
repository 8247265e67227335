/*
 * Serializable node in a device tree with a name, layout rectangles, UI flags, a GUID used for
 * matching and a catalogue list. Only members without JsonIgnore survive JSON, so a round trip
 * resets the flags, the rectangles and DeviceCatalogList to their defaults. A Name change raises
 * PropertyChanged with the node's GUID appended to the property name, which lets one handler tell
 * nodes apart.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class DeviceChildNode : INotifyPropertyChanged
    {
        private string _Name = ControlCommonCscont.myLanguageList[1440].CurrentDisplay;//"未分配"
        [JsonIgnore]
        public bool isExtend { get; set; }
        [JsonIgnore]
        public bool isSelected { get; set; }
        [JsonIgnore]
        public bool isModify { get; set; }
        [JsonIgnore]
        public bool isNewAdd { get; set; }
        [JsonIgnore]
        public Rectangle CurrentRectangele { get; set; }
        [JsonIgnore]
        public Rectangle ExtendRectangleF { get; set; }

        //专门给新的点子节点，用于匹配的GUID
        public Guid DeviceChildNodeGuid { get; set; }

        //不能被保存在全局区，要不然Catalog的更新，会引起guid错误
        [JsonIgnore]
        public List<DeviceCatalog> DeviceCatalogList = new List<DeviceCatalog>();

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
                // CallerMemberName fills in "Name", so listeners receive "Name_" followed by this
                // node's GUID; the value argument is not passed on to them.
                NotifyPropertyChanged(_Name);
            }
        }

        public DeviceChildNode()
        {

        }

        public DeviceChildNode Clone()
        {
            // Clone is a JSON round trip: the copy keeps Name and DeviceChildNodeGuid, while the
            // ignored members, including DeviceCatalogList, start fresh as in a new instance.
            var tmp = JsonConvert.SerializeObject(this);
            DeviceChildNode child = JsonConvert.DeserializeObject<DeviceChildNode>(tmp);
            return child;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(object proertyValue, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName + "_" + DeviceChildNodeGuid.ToString()));
            }
        }
    }

    /// <summary>One device catalogue shown under a node; isSelected marks the chosen one.</summary>
    [Serializable]
    public class DeviceCatalog
    {
        public bool isSelected { get; set; }
    }
}
