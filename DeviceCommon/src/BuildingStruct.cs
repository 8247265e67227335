/*
 * Holds one zone of a tree of zones linked by Guid. Each node keeps its own BuildingGuid and its
 * parent's ParentGuid, and the static helpers walk that tree through a flat myBuildingList (or
 * myBuildingStruct) owned by one of several project types. Setters of Room, RoomImage, roomType
 * and isLocalZoneForDevice raise PropertyChanged with the new value and the property name; the
 * other properties are plain storage. The helpers climb the parent chain to expand ancestors or
 * build a hyphen-joined path name, and they descend depth-first to list or test descendants. Clone
 * copies through a JSON round trip, so properties marked JsonIgnore come back at their defaults.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class BuildingStruct
    {
        private Image _RoomImage;
        /// <summary>
        /// The default name is read from the language table's current display text when the object
        /// is created, so it reflects the language active at that moment and does not follow later
        /// language changes.
        /// </summary>
        private string _Room = ControlCommonCscont.myLanguageList[76].CurrentDisplay;//未命名房间
        /// <summary>
        /// Defaults to RoomType.ROOM until a caller sets roomType.
        /// </summary>
        RoomType roomTypeTmp = RoomType.ROOM;

        bool _isLocalZoneForDevice = false;


        /// <summary>
        /// Handlers receive the sender, the new value and the property's name as a string, so they
        /// must compare names to tell which property changed.
        /// </summary>
        public delegate void PropertyChangeDelegate(object obj, object propervalue, string propertyname);
        public event PropertyChangeDelegate PropertyChanged;

        public BuildingStruct()
        {
        }

        public string Room
        {
            get { return _Room; }
            set
            {
                _Room = value;
                // Raises PropertyChanged on every assignment, even when the new value equals the
                // old one.
                this.NotifyPropertyChanged(_Room, "Room");
            }
        }

        public Image RoomImage
        {
            get { return _RoomImage; }
            set
            {
                _RoomImage = value;
                this.NotifyPropertyChanged(_RoomImage, "RoomImage");
            }
        }

        /// <summary>
        /// ParentGuid holds the BuildingGuid of the parent zone. Guid.Empty marks a top-level zone,
        /// and several helpers below test for it to stop climbing.
        /// </summary>
        public Guid ParentGuid { get; set; }
        public Guid BuildingGuid { get; set; }

        public RoomType roomType
        {
            get { return roomTypeTmp; }
            set
            {
                roomTypeTmp = value;
                this.NotifyPropertyChanged(roomTypeTmp, "roomType");
            }
        }

        public bool isLocalZoneForDevice
        {
            get { return _isLocalZoneForDevice; }
            set
            {
                _isLocalZoneForDevice = value;
                this.NotifyPropertyChanged(_isLocalZoneForDevice, "isLocalZoneForDevice");
            }
        }

        /// <summary>
        /// Properties marked JsonIgnore are dropped by JSON serialization, so they are reset to
        /// defaults in any copy made by Clone.
        /// </summary>
        [JsonIgnore]
        public Rectangle CurrentRectangle { get; set; }

        [JsonIgnore]
        public bool isExtended { get; set; }

        [JsonIgnore]
        public bool isSelected { get; set; }

        /// <summary>
        /// isDelet and isNewAdd are serialized, unlike isModify, so they survive Clone.
        /// </summary>
        public bool isDelet { get; set; }
        [JsonIgnore]
        public bool isModify { get; set; }

        public bool isNewAdd { get; set; }

        public int Level { get; set; }

        [JsonIgnore]
        public int FunctionCountInRoom { get; set; }

        [JsonIgnore]
        public String buildNo { get; set; }
        [JsonIgnore]
        public String unitNo { get; set; }
        [JsonIgnore]
        public String floorNo { get; set; }
        [JsonIgnore]
        public String houseNo { get; set; }

        [JsonIgnore]
        public bool isDragOver { get; set; }

        [JsonIgnore]
        public ProjectStruct ProjectStructTmp { get; set; }

        /// <summary>
        /// Deep copy by JSON round trip. The copy gets new instances of serialized reference
        /// members and has no PropertyChanged subscribers. Every JsonIgnore property, including
        /// ProjectStructTmp and CurrentRectangle, is back at its default.
        /// </summary>
        public BuildingStruct Clone()
        {
            string jsonData = JsonConvert.SerializeObject(this);
            BuildingStruct temp = JsonConvert.DeserializeObject<BuildingStruct>(jsonData);
            return temp;
        }

        /// <summary>
        /// Walks up from Building through Project.myBuildingList and sets isExtended on each
        /// ancestor it finds, nearest first. It stops when the parent Guid matches no building or
        /// an ancestor has an empty ParentGuid; Building itself is left unchanged.
        /// </summary>
        public static void SetAllParentZoneSelected(BuildingStruct Building, BusWallapp Project)
        {
            BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
            if (temp != null)
            {
                temp.isExtended = true;
                if (temp.ParentGuid != Guid.Empty)
                {
                    SetAllParentZoneSelected(temp, Project);
                }
            }
        }
 
        /// <summary>
        /// Appends every ancestor of Building to list, nearest parent first, until a ParentGuid
        /// matches no building. For Room under Floor under Site, the list gains Floor and then
        /// Site. Entries already in list are kept.
        /// </summary>
        public static void GetAllParentZoneSelected(BuildingStruct Building, GVP Project,List<BuildingStruct> list)
        {
            BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
            if (temp != null)
            {
                list.Add(temp);
                GetAllParentZoneSelected(temp, Project,list);
            }
        }

        /// <summary>
        /// Same climb as the BusWallapp overload, but over the GVP building list.
        /// </summary>
        public static void SetAllParentZoneSelected(BuildingStruct Building, GVP Project)
        {
            BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
            if (temp != null)
            {
                temp.isExtended = true;
                if (temp.ParentGuid != Guid.Empty)
                {
                    SetAllParentZoneSelected(temp, Project);
                }
            }
        }

        /// <summary>
        /// Same climb over ProjectCommon's building list.
        /// </summary>
        public static void SetAllParentZoneSelected(BuildingStruct Building, ProjectCommon Project)
        {
            BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
            if (temp != null)
            {
                temp.isExtended = true;
                if (temp.ParentGuid != Guid.Empty)
                {
                    SetAllParentZoneSelected(temp, Project);
                }
            }
        }

        /// <summary>
        /// CompanyProject keeps its zones in myBuildingStruct rather than myBuildingList; otherwise
        /// the climb is identical.
        /// </summary>
        public static void SetAllParentZoneSelected(BuildingStruct Building, CompanyProject Project)
        {
            BuildingStruct temp = Project.myBuildingStruct.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
            if (temp != null)
            {
                temp.isExtended = true;
                if (temp.ParentGuid != Guid.Empty)
                {
                    SetAllParentZoneSelected(temp, Project);
                }
            }
        }


        /// <summary>
        /// Builds the full name root-first, joined by hyphens. Trace: Room3 under Floor2 under
        /// top-level Site1 makes GetZoneAllName(Floor2) return "Site1-Floor2", giving
        /// "Site1-Floor2-Room3". If a parent Guid matches no building, the path is cut there, so a
        /// missing Floor2 parent yields "Floor2-Room3".
        /// </summary>
        public static string GetZoneAllName(BuildingStruct Building, GVP Project)
        {
            string name = Building.Room;
            if (Building.ParentGuid != Guid.Empty)
            {
                BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
                if (temp != null)
                {
                    if (temp.ParentGuid != Guid.Empty)
                    {
                        name = GetZoneAllName(temp, Project) + "-" + name;
                    }
                    else
                    {
                        name = temp.Room  + "-" + name;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Returns only the immediate parent's Room. A top-level zone, or a parent that is not
        /// found, gives an empty string. It does not climb further.
        /// </summary>
        public static string GetZoneFloorName(BuildingStruct Building, ProjectCommon Project)
        {
            string name = string.Empty;
            if (Building.ParentGuid != Guid.Empty)
            {
                BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
                if (temp != null)
                {
                    name = temp.Room;
               }
            }
            return name;
        }

        /// <summary>
        /// ProjectCommon version of the hyphen-joined path name, with the same recursion and
        /// cut-off rules.
        /// </summary>
        public static string GetZoneAllName(BuildingStruct Building, ProjectCommon Project)
        {
            string name = Building.Room;
            if (Building.ParentGuid != Guid.Empty)
            {
                BuildingStruct temp = Project.myBuildingList.Where(p => p.BuildingGuid == Building.ParentGuid).FirstOrDefault();
                if (temp != null)
                {
                    if (temp.ParentGuid != Guid.Empty)
                    {
                        name = GetZoneAllName(temp, Project) + "-" + name;
                    }
                    else
                    {
                        name = temp.Room + "-" + name;
                    }
                }
            }
            return name;
        }


        /// <summary>
        /// Checks only the direct children of the zone SelectGuid, so a grandchild, or SelectGuid
        /// itself, yields false. The overloads below behave differently.
        /// </summary>
        public static bool CheckChildZoneContainFunctionGuid(Guid SelectGuid, Guid CheckGuid, BusWallapp Project)
        {
            bool status = false;
            status = Project.myBuildingList.Where(p => p.ParentGuid == SelectGuid).Select(p => p.BuildingGuid).Contains(CheckGuid);
            return status;
        }

        /// <summary>
        /// True when FunctionRoomGuid is temp itself or any descendant at any depth, found through
        /// the full recursive Guid list.
        /// </summary>
        public static bool CheckChildZoneContainFunctionGuid(BuildingStruct temp, Guid FunctionRoomGuid, GVP Project)
        {
            List<Guid> childGuidList = GetChildGuidList(temp, Project);
            return (temp.BuildingGuid == FunctionRoomGuid || childGuidList.Contains(FunctionRoomGuid));
        }

        public static bool CheckChildZoneContainFunctionGuid(BuildingStruct temp, Guid FunctionRoomGuid, ProjectCommon Project)
        {
            List<Guid> childGuidList = GetChildGuidList(temp, Project);
            return (temp.BuildingGuid == FunctionRoomGuid || childGuidList.Contains(FunctionRoomGuid));
        }
        /// <summary>
        /// Collects all descendants depth-first: each child is followed by its own subtree before
        /// the next sibling. Children A (with child A1) and B give A, A1, B. Building itself is not
        /// included, and a leaf yields an empty list.
        /// </summary>
        public static List<BuildingStruct> GetChildList(BuildingStruct Building, BusWallapp Project)
        {
            List<BuildingStruct> buildingList = new List<BuildingStruct>();
            List<BuildingStruct> tmp = Project.myBuildingList.Where(p => p.ParentGuid == Building.BuildingGuid).ToList();
            foreach (var item in tmp)
            {
                buildingList.Add(item);
                buildingList.AddRange(GetChildList(item, Project));
            }
            return buildingList;
        }


        /// <summary>
        /// Same depth-first collection over GVP's building list.
        /// </summary>
        public static List<BuildingStruct> GetChildList(BuildingStruct Building, GVP Project)
        {
            List<BuildingStruct> buildingList = new List<BuildingStruct>();
            List<BuildingStruct> tmp = Project.myBuildingList.Where(p => p.ParentGuid == Building.BuildingGuid).ToList();
            foreach (var item in tmp)
            {
                buildingList.Add(item);
                buildingList.AddRange(GetChildList(item, Project));
            }
            return buildingList;
        }

        public static List<BuildingStruct> GetChildList(BuildingStruct Building, ProjectCommon Project)
        {
            List<BuildingStruct> buildingList = new List<BuildingStruct>();
            List<BuildingStruct> tmp = Project.myBuildingList.Where(p => p.ParentGuid == Building.BuildingGuid).ToList();
            foreach (var item in tmp)
            {
                buildingList.Add(item);
                buildingList.AddRange(GetChildList(item, Project));
            }
            return buildingList;
        }

        /// <summary>
        /// Guid-only form of GetChildList, in the same depth-first order, feeding
        /// CheckChildZoneContainFunctionGuid.
        /// </summary>
        private static List<Guid> GetChildGuidList(BuildingStruct Building, GVP Project)
        {
            List<Guid> buildingList = new List<Guid>();
            List<BuildingStruct> tmp = Project.myBuildingList.Where(p => p.ParentGuid == Building.BuildingGuid).ToList();
            foreach (var item in tmp)
            {
                buildingList.Add(item.BuildingGuid);
                buildingList.AddRange(GetChildGuidList(item, Project));
            }
            return buildingList;
        }

        private static List<Guid> GetChildGuidList(BuildingStruct Building, ProjectCommon Project)
        {
            List<Guid> buildingList = new List<Guid>();
            List<BuildingStruct> tmp = Project.myBuildingList.Where(p => p.ParentGuid == Building.BuildingGuid).ToList();
            foreach (var item in tmp)
            {
                buildingList.Add(item.BuildingGuid);
                buildingList.AddRange(GetChildGuidList(item, Project));
            }
            return buildingList;
        }

        /// <summary>
        /// The setters call this form, which passes this object as the sender.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            this.NotifyPropertyChanged(this, property, propertyName);
        }

        protected virtual void NotifyPropertyChanged(object sender, object property, string propertyName)
        {
            // Without this null check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(sender, property, propertyName);
            }
        }
    }
}
