/*
 * Holds scene data for a lighting function: per-channel brightness, colour temperature and RGB
 * lists, run times and save flags. Both constructors call SetEvent, so adding, removing or
 * replacing items in any of the three observable lists raises a property change under that list's
 * name through FunctionBasic. TestChannel toggles a grid cell and queues a two-byte packet of zone
 * and scene for the device. It uses LoopID as the scene number and, for HotelSceneInfo instances,
 * as the zone as well.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// Controles Scene[0xFF]
    /// </summary>
    [Serializable]
    public class LightSceneClass : FunctionBasic
    {
        [JsonProperty]
        private string _LightSceneClassJsonMask = "LightSceneClass";

        //场景亮度，长度是最大通道数，数值为通道数个
        public ObservableCollection<byte> SceneBrightnessList = new ObservableCollection<byte>();
        //场景色温
        public ObservableCollection<int> SceneColorTemperatureList = new ObservableCollection<int>();

        /// <summary>
        /// One channel's colour entry: chnid, a type byte and its own int list. Changes inside
        /// colorRGBList are not hooked, so only adding or removing whole entries in
        /// SceneColorRGBList raises a notification.
        /// </summary>
        [Serializable]
        public class ColorRGBListObj
        {
            public int chnid { get; set; }
            public byte bytType { get; set; }
            public ObservableCollection<int> colorRGBList = new ObservableCollection<int>();
        }
        public ObservableCollection<ColorRGBListObj> SceneColorRGBList = new ObservableCollection<ColorRGBListObj>();

        private int _SceneRunTime = 0;    //场景运行时间

        private byte _DALIRunTime = 0; //DALI 场景时间

        private bool _isSaveSceneRunningTime = false;
        private bool _isSaveSceneLightBrightness = false;
        private bool _isSaveSceneColorTemperature = false;

        public LightSceneClass()
        {
            SetEvent();
        }

        public LightSceneClass(Guid devive, Guid project)
            : base(devive, project)
        {
            SetEvent();
        }
        public string LightSceneClassJsonMask
        {
            get { return _LightSceneClassJsonMask; }
        }

        /// <summary>
        /// Hooks the list objects created by the field initializers. A list assigned to one of
        /// these public fields later has no handler attached by this class.
        /// </summary>
        private void SetEvent()
        {
            SceneBrightnessList.CollectionChanged += new NotifyCollectionChangedEventHandler(ScenBrightnessList_CollectionChanged);
            SceneColorTemperatureList.CollectionChanged += new NotifyCollectionChangedEventHandler(SceneColorTemperatureList_CollectionChanged);
            SceneColorRGBList.CollectionChanged += new NotifyCollectionChangedEventHandler(SceneColorRGBList_CollectionChanged);
        }

        private void SceneColorRGBList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(SceneColorRGBList, "SceneColorRGBList");
        }

        private void SceneColorTemperatureList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(SceneColorTemperatureList, "SceneColorTemperatureList");
        }

        private void ScenBrightnessList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(SceneBrightnessList, "SceneBrightnessList");
        }

        public byte ZoneID { get; set; }

        /// <summary>
        /// It notifies twice, first under SceneBrightnessList and then under its own name, so
        /// listeners on the brightness list also refresh. DALIRunTime below notifies only under
        /// SceneBrightnessList.
        /// </summary>
        public int SceneRunTime
        {
            get { return _SceneRunTime; }
            set
            {
                _SceneRunTime = value;
                NotifyPropertyChanged(SceneRunTime, "SceneBrightnessList");
                NotifyPropertyChanged(SceneRunTime, "SceneRunTime");
            }
        }

        public byte DALIRunTime
        {
            get { return _DALIRunTime; }
            set
            {
                _DALIRunTime = value;
                NotifyPropertyChanged(DALIRunTime, "SceneBrightnessList");
            }
        }

        /// <summary>
        /// The three save flags are plain stored values and raise no change notification.
        /// </summary>
        public bool isSaveSceneRunningTime
        {
            get { return _isSaveSceneRunningTime; }
            set
            {
                _isSaveSceneRunningTime = value;
            }
        }

        public bool isSaveSceneLightBrightness
        {
            get { return _isSaveSceneLightBrightness; }
            set
            {
                _isSaveSceneLightBrightness = value;
            }
        }

        public bool isSaveSceneColorTemperature
        {
            get { return _isSaveSceneColorTemperature; }
            set
            {
                _isSaveSceneColorTemperature = value;
            }
        }

        /// <summary>
        /// The zone byte is ZoneID, except for HotelSceneInfo instances, where LoopID is used
        /// instead. A null Tag or a Tag of 0 switches on, sending LoopID as the scene number and
        /// setting Tag 1. Any other Tag sends 0 and sets Tag 0. For example, LoopID 4 and ZoneID 1
        /// switching on gives {1, 4}.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            //test控制
            byte i = 0;
            byte ZoneID1 = ZoneID;
            if (this is HotelHost.HotelSceneInfo)
            {
                ZoneID1 = (byte)LoopID;
            }
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                i = (byte)LoopID;
                cell.Tag = (byte)1;
                cell.Value = Resources.ON;
            }
            else
            {
                i = 0x00;
                cell.Tag = (byte)0x00;
                cell.Value = Resources.OFF;
            }
            // The buffer is built before i is reused as the loop counter, so the loop does not
            // change the scene byte being sent.
            byte[] bufsnd = new byte[2] { ZoneID1, i };
            for (i = 1; i <= 2; i++)
            {
                // The same packet is queued twice under code 0x0002.
                HDLUDP.AddBufToSndList(ref bufsnd, 0x0002, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
            }
        }
    }
}
