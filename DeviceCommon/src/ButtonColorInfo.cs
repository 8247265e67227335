/*
 * Holds the on, off and back-channel colours of one button loop and raises PropertyChanged
 * whenever any of the three colours or ColorMode or ColorType is set through its property. PageID,
 * LoopID and isSaveColor are plain properties that never notify. PanelBasic.SaveDeviceConfig reads
 * LoopID, the on and off colours and isSaveColor when it sends local colours to a panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DeviceCommon
{
    [Serializable]
    public class ButtonColorInfo : INotifyPropertyChanged
    {
        private byte _ColorMode, _ColorType;
        /// <summary>
        /// All three colours start as White. These backing fields are public, so writing them
        /// directly skips the notification that the matching properties raise.
        /// </summary>
        public System.Drawing.Color _ONColor = System.Drawing.Color.White;
        public System.Drawing.Color _OFFColor = System.Drawing.Color.White;
        public System.Drawing.Color _BackChannelColor = System.Drawing.Color.White;


        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ButtonColorInfo() 
        {
           
        }

        public byte PageID { get; set; }
        public byte LoopID { get; set; }
        public System.Drawing.Color ONColor { get { return _ONColor; } set { _ONColor = value; NotifyPropertyChanged("ONColor"); } }
        public System.Drawing.Color OFFColor { get { return _OFFColor; } set { _OFFColor = value; NotifyPropertyChanged("OFFColor"); } }
        public byte ColorMode { get { return _ColorMode; } set { _ColorMode = value; NotifyPropertyChanged("ColorMode"); } }
        public byte ColorType { get { return _ColorType; } set { _ColorType = value; NotifyPropertyChanged("ColorType"); } }
        public System.Drawing.Color BackChannelColor { get { return _BackChannelColor; } set { _BackChannelColor = value; NotifyPropertyChanged("BackChannelColor"); } }

        /// <summary>
        /// SaveDeviceConfig sends this entry's colours when this is set or when it saves all info,
        /// and clears it only after the send succeeds.
        /// </summary>
        public bool isSaveColor { get; set; }
    }
}
