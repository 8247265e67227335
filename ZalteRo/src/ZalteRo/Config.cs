/*
 * Models a project as zones holding floors, floors holding rooms, and rooms holding devices; each
 * level raises PropertyChanged when its name or child list is replaced, and all three classes are
 * marked serializable. Each RoomInfo subscribes to its own device list when it is built. When a
 * device is added, it receives the lowest unused positive CurDIndex. When a device is removed, it
 * is unbound from every global scene in CsConst.myGloableSceneList. SortDeviceList orders a room's
 * devices by address, with untyped devices placed last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Web;
using System.Windows.Forms;
using Shared;
namespace ZalteRo
{
    /// <summary>
    /// Top of the hierarchy: a named zone that owns a list of floors.
    /// </summary>
    [Serializable]
    public class ZoneProperty : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region pro
        private string _strZoneName;
        public string strZoneName
        {
            get => _strZoneName;
            set
            {
                _strZoneName = value;
                RaisePropertyChangedEvent("strZoneName");
            }
        }
        /// <summary>
        /// Assigning a new list raises "FloorList", but adding to or removing from the existing
        /// list raises nothing here.
        /// </summary>
        public List<FloorInfo> FloorList
        {
            get => _FloorList;
            set
            {
                _FloorList = value;
                RaisePropertyChangedEvent("FloorList");
            }
        }
        #endregion

        /// <summary>
        /// Starts empty, so a fresh zone has no floors rather than a null list; the setter can
        /// still store null.
        /// </summary>
        private List<FloorInfo> _FloorList = new List<FloorInfo>();
        /// <summary>
        /// The null check lets property setters run when nothing is subscribed; the same helper is
        /// repeated in each class.
        /// </summary>
        private void RaisePropertyChangedEvent(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


    }
    [Serializable]
    public class FloorInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region pro
        private string _strFloorName;
        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same RoomList instance and the same
        /// PropertyChanged subscribers as the original.
        /// </summary>
        public object Clone()
        {
            var obj = this.MemberwiseClone();
            return obj;
        }
        public string strFloorName
        {
            get => _strFloorName;
            set
            {
                _strFloorName = value;
                RaisePropertyChangedEvent("strFloorName");
            }
        }
        public List<RoomInfo> RoomList
        {
            get => _RoomList;
            set
            {
                _RoomList = value;
                RaisePropertyChangedEvent("RoomList");
            }
        }
        #endregion
        private List<RoomInfo> _RoomList = new List<RoomInfo>();
        private void RaisePropertyChangedEvent(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


    } // End FloorInfo Class
    /// <summary>
    /// A named room holding its devices and a list of Shared.Common items; only the device list is
    /// watched for changes.
    /// </summary>
    [Serializable]
    public class RoomInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region pro
        private string _strRoomName;
        /// <summary>
        /// Shallow copy, so the clone shares myDeviceList, myCommon and the event subscribers with
        /// the original.
        /// </summary>
        public object Clone()
        {
            var obj = this.MemberwiseClone();
            return obj;
        }
        public string strRoomName
        {
            get => _strRoomName;
            set
            {
                _strRoomName = value;
                RaisePropertyChangedEvent("strRoomName");
            }
        }
        #endregion
        public MyList<DeviceForProject> myDeviceList = new MyList<DeviceForProject>();
        public MyList<Shared.Common> myCommon = new MyList<Shared.Common>();

        /// <summary>
        /// Only myDeviceList is hooked up, with T fixed to DeviceForProject; the handler's casts to
        /// MyList&lt;DeviceForProject&gt; depend on that.
        /// </summary>
        public RoomInfo()
        {
            myDeviceList.ListChanged += List_CollectionChanged<DeviceForProject>;
        }


        /// <summary>
        /// Any exception during sorting is swallowed, leaving the list in whatever order it
        /// reached.
        /// </summary>
        public void SortDeviceList()
        {
            try
            {
                if (myDeviceList != null && myDeviceList.Count > 0)
                {
                    myDeviceList.Sort(delegate (DeviceForProject p1, DeviceForProject p2)
                    {
                        int result = 0;
                        // Typed devices (DeviceType nonzero) are compared by SubnetID, then
                        // DeviceID, then Channel; for example (1,5,2) sorts before (1,5,3), which
                        // sorts before (2,1,1).
                        if (p1.DeviceType != 0 && p2.DeviceType != 0)
                        {
                            if (p1.SubnetID.CompareTo(p2.SubnetID)  < 0)
                                result = -1;
                            else if (p1.SubnetID.CompareTo(p2.SubnetID) > 0)
                                result = 1;
                            else
                            {
                                if (p1.DeviceID.CompareTo(p2.DeviceID) < 0)
                                    result = -1;
                                else if (p1.DeviceID.CompareTo(p2.DeviceID) > 0)
                                    result = 1;
                                else
                                {
                                    result = p1.Channel.CompareTo(p2.Channel);
                                }
                            }

                        }
                        else if (p1.DeviceType != 0 && p2.DeviceType == 0)
                        {
                            result = -1;
                        }
                        else if (p2.DeviceType != 0 && p1.DeviceType == 0)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                        }
                        return result;
                    });
                }
            }
            catch
            {

            }
        }

        private void RaisePropertyChangedEvent(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The list reports which change happened through its Action string; objectT is the
        /// affected item, used here only for removals.
        /// </summary>
        private void List_CollectionChanged<T>(object sender, object objectT)
        {
            try
            {
                // This treats the last element as the one just added and gives it the lowest
                // positive CurDIndex not already used by any device in the list.
                if (((MyList<T>)sender).Action == "Add")
                {
                    int intNewIndex = 0;
                    // The loop has no upper bound and stops at the first free index; for existing
                    // indexes 1, 2 and 4 it checks 1 and 2, finds 3 free and picks 3.
                    for (int intI =1; ;intI++)
                    {
                        if (((MyList<DeviceForProject>)sender).Where(P => P.CurDIndex == intI).ToList() != null && ((MyList<DeviceForProject>)sender).Where(P => P.CurDIndex == intI).ToList().Count >0)
                        {

                        }
                        else
                        {
                            intNewIndex = intI;
                            break;
                        }
                    }
                    ((MyList<DeviceForProject>)sender)[((MyList<DeviceForProject>)sender).Count - 1].CurDIndex = intNewIndex;
                }
                // A removed device must not stay bound in any global scene, so every scene's
                // BindedChannel list is scanned for it.
                if (((MyList<T>)sender).Action == "Remove")
                {
                    for(int intA = 0;intA< CsConst.myGloableSceneList.Count;intA++)
                    {
                        for(int intB =0;intB< ((GloableSceneList)CsConst.myGloableSceneList[intA]).BindedChannel.Count;intB++)
                        {
                            DeviceForProject deviceForProject = ((GloableSceneList)CsConst.myGloableSceneList[intA]).BindedChannel[intB];
                            // The operand is typed as object, so this compares references and
                            // matches only the very instance that was removed, not an equal copy.
                            if(deviceForProject == objectT)
                            {
                                ((GloableSceneList)CsConst.myGloableSceneList[intA]).BindedChannel.Remove(deviceForProject);
                                deviceForProject = null;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

    } // End RoomInfo Class

}
