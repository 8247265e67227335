/*
 * Base model for infrared sender devices. It adds a list of learned IR codes to DeviceBasic and
 * turns changes in that list, or in any code added to it, into the device's own property-change
 * notifications. Read and save defer to DeviceBasic.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DeviceCommon
{
     [Serializable]
    public class IRSenderBasic : DeviceBasic
    {
        //解决C# 不能多次继承导致的Betterjson 报错问题
         [JsonProperty]
        private string _IRSenderJsonMark = "IRSender";
        public ObservableCollection<IRCode> IRCodes = new ObservableCollection<IRCode>();//红外编码列表

        public IRSenderBasic()
            : base()
        {
            IRCodes.CollectionChanged += new NotifyCollectionChangedEventHandler(IRCodes_CollectionChanged);
        }

        /// <summary>
        /// Only Add actions hook each new IRCode's PropertyChanged. Every action, Add or not, then
        /// raises a notification with an empty property name.
        /// </summary>
        void IRCodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is IRCode)
                    {
                        (item as IRCode).PropertyChanged += IRCodes_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        void IRCodes_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Forwards an item change under a prefixed name, so a change to Name on a code is
            // reported as "IRCodes_Name".
            NotifyPropertyChanged(obj, "IRCodes_" + propertyname);
        }

        public string IRSenderJsonMark
        {
            get
            {
                return _IRSenderJsonMark;
            }
        }

        /// <summary>
        /// Fraction of the module's code storage in use; OneChannelIRSender sets it as used over
        /// total.
        /// </summary>
        public double CurrentUseSpace { get; set; }

        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            return base.ReadDeviceConfig(PageIndex);
        }

        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The base save runs first, and a failure there stops before progress is reported.
            if (!base.SaveDeviceConfig(PageIndex)) return false;

            OnProcess(1);

            

            return true;
        }
    }
}
