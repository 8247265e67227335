/*
 * Stores one icon's image bytes in two observable collections, along with the page, loop, type,
 * size and address data that goes with it. The constructor subscribes to both collections. Any
 * add, remove or reset on ImageData raises PropertyChanged named "Info", and any change to
 * arayImageSource raises it with an empty name. The plain auto-properties never raise
 * notifications themselves.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;


namespace DeviceCommon
{
    //图标数据信息类
    [Serializable]
    public class IconInfo : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// This is the only place the event is raised, and only the two collection handlers call
        /// it.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// These are public fields, so assigning a new collection replaces the instance the
        /// constructor subscribed to, and changes to the new collection raise no notification.
        /// </summary>
        public ObservableCollection<byte> ImageData = new ObservableCollection<byte>();
        public ObservableCollection<byte> arayImageSource = new ObservableCollection<byte>();

        public IconInfo()
        {
            // Both handlers are attached here because field initializers run before this body.
            // From construction on, every collection change is reported.
            ImageData.CollectionChanged += new NotifyCollectionChangedEventHandler(ImageData_CollectionChanged);
            arayImageSource.CollectionChanged += new NotifyCollectionChangedEventHandler(ArayImageSource_CollectionChanged);
            
        }


        void ArayImageSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            NotifyPropertyChanged("");
        }
        void ImageData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("Info");
        }

        /// <summary>
        /// 场景面板或者温控器并且isTVpage为1的LOOPID实际要乘以5
        /// </summary>
        public byte PageID { get; set; }


        /// <summary>
        /// LoopID is a long while PageID is a byte, so callers that send it in byte-sized frames
        /// must narrow it themselves.
        /// </summary>
        public long LoopID { get; set; }



        //INFO
        /// <summary>
        /// 图标类型 发送0c01命令时填充
        /// </summary>
        public byte IconType { get; set; }

        /// <summary>
        /// 图标索引 机番数据 发送0c01命令时填充
        /// </summary>
        public byte IconIndex { get; set; }

        public bool isTVPage { get; set; }



        //新增加的数据
        /// <summary>
        /// 标记该条数据是否需要保存
        /// </summary>
        public bool isSaveIcon { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public byte largeType { get; set; }
        public byte smallType { get; set; }
        public byte channelNo { get; set; }
        public byte AttributeID { get; set; }

        public byte ImgType { set; get; }

        public string strMd5 { set; get; }

        /// <summary>
        /// 图标在面板里的地址(面板图片编辑窗体按它找同一个图标)
        /// </summary>
        public long IconAddress { get; set; }

        /// <summary>
        /// 图标类别(面板图片编辑窗体新加的图标为 0)
        /// </summary>
        public byte bytType { get; set; }


    }
}
