/*
 * Holds one group of LED panels as a map from device index to lists of panel byte IDs, with an
 * optional main key panel that must be one of them. A new instance takes the smallest group number
 * not yet used in CsConst.myGloableSysLedPanelList, and the main-key flag re-checks itself against
 * the map each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using DeviceCommon;

namespace ZalteRo
{
    [Serializable]
    public class GloableSysLedPanelList : INotifyPropertyChanged
    {
        public int MainKeyDeviceIndex;
        public byte MainKeyID;
        private bool _isSetMainKey = false;
        /// <summary>
        /// Reading this clears the flag for good once the main key is missing, e.g. mySysList {3:
        /// [1,2]} with MainKeyDeviceIndex 3 and MainKeyID 5 returns false and stays false.
        /// </summary>
        public bool isSetMainKey
        {
            get
            {
                if (_isSetMainKey)
                {
                    if (mySysList.Keys.Contains(MainKeyDeviceIndex))
                    {
                        List<byte> pList = new List<byte>();
                        mySysList.TryGetValue(MainKeyDeviceIndex, out pList);
                        if (!pList.Contains(MainKeyID))
                        {
                            _isSetMainKey = false;
                        }
                    }
                    else
                    {
                        _isSetMainKey = false;
                    }
                }
                return _isSetMainKey;
            }
            set
            {
                _isSetMainKey = value;
            }
        }



        public int GroupIndex = 0;
        public string Remark = "";
        public int ControLedType = 0;
        public SerializableDictionary<int, List<byte>> mySysList = new SerializableDictionary<int, List<byte>>();

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone uses the same mySysList
            // dictionary and lists as this instance.
            GloableSysLedPanelList g = (GloableSysLedPanelList)this.MemberwiseClone();
            return g;
        }

        public GloableSysLedPanelList()
        {
            int intMaxGroupIndex = 0;
            // Counts up from 1 to the first unused number; with existing groups 1, 2 and 4 the new
            // group gets 3.
            for (int intI = 1; ; intI++)
            {
                if (CsConst.myGloableSysLedPanelList.Where(P => P.GroupIndex == intI).ToList() == null || CsConst.myGloableSysLedPanelList.Where(P => P.GroupIndex == intI).ToList().Count == 0)
                {
                    intMaxGroupIndex = intI;
                    break;
                }
            }
            this.GroupIndex = intMaxGroupIndex;
        }

        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChangedEvent(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        void List_CollectionChanged<T>(object sender, object objectT)
        {
        }
    }
}
