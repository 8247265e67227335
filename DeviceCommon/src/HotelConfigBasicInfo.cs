/*
 * Holds one device's hotel identity settings (an 8-byte name, building, floor, room number and
 * enable flag) and moves them to and from the device over HDLUDP. ReadHotelConfigBasicInfo and
 * SaveHotelConfigBasicInfo each choose an operation code from the device type: door bell types
 * have their own codes, and special door lock types carry only the room number. After a successful
 * exchange, both methods clear isSaveInfo. Every property setter raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Shared;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 酒店配置 => 酒店基本信息
    /// </summary>
    [Serializable]
    public class HotelConfigBasicInfo : INotifyPropertyChanged
    {
        private String _HotelName = "";//HotelName : String : Length = 8 : 酒店名称
        /// <summary>
        /// 酒店名称
        /// </summary>
        public String HotelName { get { return _HotelName; } set { _HotelName = value; NotifyPropertyChanged(); } }

        //BuildingID : UInt8 : 楼栋号
        private Byte _BuildingID;
        /// <summary>
        /// 楼栋号
        /// </summary>
        public Byte BuildingID { get { return _BuildingID; } set { _BuildingID = value; NotifyPropertyChanged(); } }

        //FloorID : UInt8 : 楼层号
        private Byte _FloorID;
        /// <summary>
        /// 楼层号
        /// </summary>
        public Byte FloorID { get { return _FloorID; } set { _FloorID = value; NotifyPropertyChanged(); } }

        //RoomID : UInt16 : 房间号
        private int _RoomID;
        /// <summary>
        /// 房间号
        /// </summary>
        public int RoomID { get { return _RoomID; } set { _RoomID = value; NotifyPropertyChanged(); } }

        //Enable : UInt8 : 是否启用
        [JsonProperty]
        private bool _Enable = false;
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enable { get { return _Enable; } set { _Enable = value; NotifyPropertyChanged(); } }

        public bool isSaveInfo { get; set; }//是否需要保存到设备

        /// <summary>
        /// 读取酒店配置 => 酒店基本信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadHotelConfigBasicInfo(DeviceBasic device)
        {
            Byte[] retBytes = null;
            // Default operation code. Door bell types are checked first, so a type that is in both
            // lists gets the door bell code.
            int pamOpCode = 0x20_14;
            //门铃
            if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3073.Contains(device.DeviceType))
                pamOpCode = 0x20_00;
            //门锁的房间号
            else if (HotelCardReaderDeviceTypeList.DoorLockSpecialDeviceType.Contains(device.DeviceType))
                pamOpCode = 0x63_00;

            // retBytes starts null, and the call fills it with the reply. The fields below are
            // read at fixed offsets up to 37, so a shorter reply throws.
            if (HDLUDP.AddBufToSndList(ref retBytes, pamOpCode, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,device))
            {
                if (HotelCardReaderDeviceTypeList.DoorLockSpecialDeviceType.Contains(device.DeviceType))
                {
                    // A door lock reply carries only the room number, big-endian: bytes 3 and 231
                    // give 3 * 256 + 231 = 999. The other fields keep their earlier values.
                    RoomID = retBytes[25] * 256 + retBytes[26];
                }
                else
                {
                    // Bytes 25-32 hold the name, 33 the building, 34 the floor and 35-36 the room.
                    // Byte 37 is the enable flag, where only the value 1 counts as enabled.
                    var nameBytes = new Byte[8];
                    Array.Copy(retBytes, 25, nameBytes, 0, 8);
                    this.HotelName = CommonFunction.Byte2String(nameBytes);
                    this.BuildingID = retBytes[33];
                    this.FloorID = retBytes[34];
                    this.RoomID = retBytes[35] * 256 + retBytes[36];
                    this.Enable = retBytes[37] == 1;
                }

                CommonFunction.TimeBetwnNext(10, device);
                isSaveInfo = false;
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 保存酒店配置 => 酒店基本信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public Boolean SaveHotelConfigBasicInfo(DeviceBasic device)
        {
            // Payload layout: bytes 0-7 name, 8 building, 9 floor, 10-11 room high/low, 12 enable.
            // The new array is zero-filled, so a name shorter than 8 bytes is padded with zeros
            // and a longer one is cut.
            var sndBytes = new Byte[13];
            var nameBytes = CommonFunction.StringToByte(HotelName);

            //名称
            if (nameBytes.Length <= 8)
                Array.Copy(nameBytes, 0, sndBytes, 0, nameBytes.Length);
            else
                Array.Copy(nameBytes, 0, sndBytes, 0, 8);

            //楼栋号,楼层,房间号(0-999)
            sndBytes[8] = this.BuildingID;
            sndBytes[9] = this.FloorID;
            // Convert.ToByte throws OverflowException for parts outside 0-255, so a RoomID outside
            // 0-65535 throws instead of returning false. A room of 999 gives 3 and 231.
            sndBytes[10] = Convert.ToByte(this.RoomID / 256);
            sndBytes[11] = Convert.ToByte(this.RoomID % 256);

            //启用
            if (this.Enable) sndBytes[12] = 1; else sndBytes[12] = 0;

            int pamOpCode = 0x20_16;
            if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3073.Contains(device.DeviceType))
            {
                pamOpCode = 0x20_02;
            }
            //门锁的房间号
            else if (HotelCardReaderDeviceTypeList.DoorLockSpecialDeviceType.Contains(device.DeviceType))
            {
                // Door locks get a separate 2-byte payload with only the room number, and the
                // 13-byte buffer is dropped.
                sndBytes = new Byte[2];
                sndBytes[0] = Convert.ToByte(this.RoomID / 256);
                sndBytes[1] = Convert.ToByte(this.RoomID % 256);
                pamOpCode = 0x63_02;
            }

            // If sending fails, the method returns false and isSaveInfo keeps its value.
            if (HDLUDP.AddBufToSndList(ref sndBytes, pamOpCode, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                isSaveInfo = false;
                CommonFunction.TimeBetwnNext(20, device);
            }
            else
                return false;
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // Every property reports the same name, "Config", so listeners cannot tell which
                // field changed.
                PropertyChanged(this, new PropertyChangedEventArgs("Config"));
            }
        }
    }
}
