/*
 * Holds what is known about one device: its address bytes, name, MAC, type, version, location,
 * network and router settings, upgrade details and duplicate markers. The class uses sequential
 * layout with 1-byte packing, and three of its strings are marshaled as fixed 30-character
 * buffers. Clone makes a shallow copy. Remark, strModel and strDescription are derived on each
 * read, from DevName and from a DeviceTypeList lookup on DeviceType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DeviceCommon;

namespace ZalteRo
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DevOnLine
    {
        public object Clone()
        {
            // MemberwiseClone copies fields one by one, so the clone and the original share the
            // same bytSimpleParam array and the same sMac and myEasyDesignChannelRemark lists;
            // changing one of these through either object shows in both.
            DevOnLine DuplicateDevice = (DevOnLine)this.MemberwiseClone();
            return (DuplicateDevice);
        }
        

        public Boolean isOnline;
        public byte bytSub;
        public byte bytDev;
        /// <summary>
        /// With ByValTStr and SizeConst 30, the string is marshaled inline as a fixed 30-character
        /// buffer, so longer names are cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string DevName;
        /// <summary>
        /// 设备备注
        /// </summary>
        public string Remark
        {
            get
            {
                    // Takes the segment after the first backslash. For example, "Light\Kitchen\A"
                    // splits into three parts and gives "Kitchen", and any text after a second
                    // backslash is dropped.
                    if (DevName.Contains("\\"))
                    {
                        return DevName.Split('\\')[1].ToString();
                    }
                    else
                    {
                        return "";
                    }
            }
        }


        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string MAC;
        public int DeviceType;
        public int intDIndex;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strVersion;

        public string strRoomNum;
        public int intBuilding;//楼栋数（1栋，2栋等）
        public int intStorey;//层（1楼，2楼等）

        public Boolean isHasSimpleDesign;

        public string strIP;
        /// <summary>
        /// Reads as "N/A" until a value is assigned.
        /// </summary>
        private string _strHardware = "N/A";
        public string strHardware
        {
            get
            {
                return _strHardware;
            }
            set
            {
                _strHardware = value;
            }
        }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string strModel
        {
            get
            {
                // Index 0 of the lookup result is the model and index 1 is the description, so
                // both properties depend on DeviceType being set first.
                return DeviceTypeList.GetDisplayInformationFromPublicModeGroup(this.DeviceType)[0].ToString();
            }
        }
        /// <summary>
        /// 型号描述
        /// </summary>
        public string strDescription
        {
            get
            {
                return DeviceTypeList.GetDisplayInformationFromPublicModeGroup(this.DeviceType)[1].ToString();
            }
        }

        public byte bytVoltage;
        public byte bytCurrent;
        public byte byTemperature;

        public byte bytChannel;
        public byte bytBand;
        public byte DMXChannel;
        public int intDMXPort;
        //控制码
        public string strPassword;//连接设备时用

        //路由器
        public byte bigType;
        public byte smallType;
        public byte[] bytSimpleParam;
        public string routerIP;
        public string IPMAC;
        public string strSubnetIP;
        public byte DHCP;
        public byte bytDHCPState;//dhcp server,0X00 no dhcp server；0x01 dhcp server；0x1d 通道冲突
        public byte DHDNS;//动态域名
        public string strDNS1 = "0.0.0.0";
        public string strDNS2 = "0.0.0.0";
        public int Port;
        public Boolean isHaveMarkIP;
        public Boolean isHaveDHCP;
        public Boolean isHaveDNS;
        public Boolean isReadNetworkInfo = false;

        //网关升级，网关及子设备
        public Boolean bIsNeedUpgrade;
        public string sUpgradeVersion;
        public string sPath;

        //Duplicate
        public int iDuplicateId = 0;    // 1:first duplicate device,2:second,3,3 dup 3 device...
        public bool bIsDuplicate = false;   // true: this device is a duplicate device. used to create a object at side of creating

        public byte bLockFlag = 0;      // when device lock, it's bit corresponding will be set. (bit 0: Address, bit 1: Var address)

        public List<string> sMac;

        public List<string[]> myEasyDesignChannelRemark;
    }
}
