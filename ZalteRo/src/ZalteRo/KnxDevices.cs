/*
 * Plain data holders for KNX devices: a list of per-channel entries with IDs, type names and
 * address strings, and a separate list of name and group-address pairs, neither with any logic.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    // Der spezielle Knx Datentyp eine Liste mit allen Knx Devices.
    [Serializable]
    public class KnxDevices
    {
       
        /// <summary>
        /// Starts empty and is a public field, so callers add entries directly.
        /// </summary>
        public List<KnxDevicesInfo> myKnxDevices = new List<KnxDevicesInfo>();

        public KnxDevices ()

        {
       

        }
    }
    [Serializable]
    public class KnxDevicesInfo
    {
        public string Remarks { get; set; }
        /// <summary>
        /// Byte-typed IDs limit each of these three values to 0–255.
        /// </summary>
        public byte SubnetID { get; set; }
        public byte DeviceID { get; set; }
        public byte ChannelID { get; set; }
        public string Type { get; set; }
        public string LargeType { get; set; }
        public string SmallType { get; set; }
        /// <summary>
        /// Addresses are kept as unchecked strings.
        /// </summary>
        public string GroupAddress { get; set; }
        public string ReadAddress { get; set; }
    }

    [Serializable]
    public class AddKNXtmpDevicesList
    {
        /// <summary>
        /// Starts empty; callers fill it directly.
        /// </summary>
        public List<AddKNXtmpSingleDevices> myAddknxtmpdeviceslist = new List<AddKNXtmpSingleDevices>();

        public AddKNXtmpDevicesList()
        {


        }
    }

    public class AddKNXtmpSingleDevices
    {

        public string sDeviceName { get; set; }
        public string sGroupAddress { get; set; }

    }
}
