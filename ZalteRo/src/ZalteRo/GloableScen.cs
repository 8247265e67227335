using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace ZalteRo
{
    [Serializable]
    public class GloableScen
    {
        private byte _ZoneID;
        /// <summary>全局场景号(场景页里已有这个场景号的全局场景时，回路表不再列出回路)</summary>
        public int GloableSceneNumber;
        public List<ZoneRemarkList> myZoneRemarkList = new List<ZoneRemarkList>();
        public MyList<GloableSceneList> myGloableSceneList = new MyList<GloableSceneList>();
        public MyList<GloableScenChannelList> myGloableScenChannelList = new MyList<GloableScenChannelList>();
        public List<GloableScenSceneLevele> myGloableScenSceneLevele = new List<GloableScenSceneLevele>();
        public GloableScen()
        {
            this.myGloableSceneList.ListChanged += new ListChangedEventHandler<GloableSceneList>(this.myGloableSceneList_ListChanged);
            this.myGloableScenChannelList.ListChanged += new ListChangedEventHandler<GloableScenChannelList>(this.myGloableScenChannelList_ListChanged);
        }
        private void myGloableSceneList_ListChanged(object sender, object T)
        {
            try
            {
                if (((MyList<GloableSceneList>)sender).Action == "Add")
                {
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void myGloableScenChannelList_ListChanged(object sender, object T)
        {
            try
            {
                if (((MyList<GloableScenChannelList>)sender).Action == "Add")
                {
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary> 发送设置场景备注 </summary>
        /// <param name="temp">设备</param>
        public void SysSceneRemarkInzone(GloableScenChannelList temp)
        {
            // Any exception ends the loop, so the remaining scenes are not sent. The error only
            // goes to debug output.
            try
            {
                int intDeviceGroup = DeviceTypeList.GetMaxValueFromPublicModeGroup(temp.DeviceType);
                int intSceneCount = RENVETOSysPF.GetDeviceMaxSceneCount(temp.DeviceType);
                for (int intI = 0; intI < myGloableSceneList.Count; intI++)
                {
                    // Scenes numbered above the device's maximum scene count are skipped and never
                    // sent.
                    if (myGloableSceneList[intI].SceneID <= intSceneCount)
                    {
                        byte[] strTo = HDLUDP.StringToByte(myGloableSceneList[intI].SceneRemark);
                        byte[] buf = new byte[22];
                        // Normal frame layout is zone, one-byte scene number, then 20 remark
                        // bytes. A large DMX controller's scene above 255 is sent in its own
                        // frame below.
                        buf[0] = temp.ZoneID;
                        buf[1] = (byte)myGloableSceneList[intI].SceneID;
                        // Remarks are cut to 20 bytes. Shorter ones leave the rest of the frame as
                        // zeros.
                        if (strTo.Length <= 20)
                            strTo.CopyTo(buf, 2);
                        else
                            Array.Copy(strTo, 0, buf, 2, 20);
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType))
                        {
                            buf = new byte[23];
                            buf[0] = temp.ZoneID;
                            // Large DMX controllers take the scene number as two bytes, high byte
                            // first. For example, scene 300 is sent as 1, 44, which moves the
                            // remark to offset 3 in a 23-byte frame.
                            buf[1] = Convert.ToByte(myGloableSceneList[intI].SceneID / 256);
                            buf[2] = Convert.ToByte(myGloableSceneList[intI].SceneID % 256);
                            if (strTo.Length <= 20)
                                strTo.CopyTo(buf, 3);
                            else
                                Array.Copy(strTo, 0, buf, 3, 20);
                        }
                        CsConst.mySends.AddBufToSndList(buf, 61478, temp.SubnetID, temp.DeviceID, false, false, false, false, temp.DevicestrIP, 0);
                        strTo = null;
                        buf = null;
                        // Leaves a 50 ms gap before the next scene's frame is queued.
                        HDLUDP.TimeBetwnNext(50);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }


        public byte ZoneID
        {
            get
            {
                return this._ZoneID;
            }
            set
            {
                this._ZoneID = value;
            }
        }

        #region NotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion NotifyPropertyChanged

    }
}
