using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// A curtain module of a wall-app room: its channels (one BasicCurtain each).
    /// </summary>
    [Serializable]
    public class RenvetoSimpleCurtains : RenvetoDevice
    {
        public List<BasicCurtain> sumCurtainChns;

        protected override byte[] ChannelStatus(byte iChn)
        {
            if (sumCurtainChns == null || iChn < 1 || iChn > sumCurtainChns.Count) return null;
            return sumCurtainChns[iChn - 1].curStatus;
        }
    }

    /// <summary>
    /// An air-conditioning module of a wall-app room: its AC channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleHVAC : RenvetoDevice
    {
        public List<ACChannel> sumACChnnels;

        protected override byte[] ChannelStatus(byte iChn)
        {
            if (sumACChnnels == null || iChn < 1 || iChn > sumACChnnels.Count) return null;
            return sumACChnnels[iChn - 1].curStatus;
        }
    }

    /// <summary>
    /// A floor-heating device of a wall-app room: its heating channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleFloorHeating : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFloorHeating> sumFloorHeatings;

        protected override byte[] ChannelStatus(byte iChn)
        {
            if (sumFloorHeatings == null || iChn < 1 || iChn > sumFloorHeatings.Count) return null;
            return sumFloorHeatings[iChn - 1].curStatus;
        }
    }

    /// <summary>
    /// A colour-temperature light device of a wall-app room: its CCT channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleCCTLightDevice : RenvetoDevice
    {
        public List<BasicRenvetoCCTLight> sumCCTLightDevice;
    }

    /// <summary>
    /// An RGB light device of a wall-app room: its RGB channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleRGBLightDevice : RenvetoDevice
    {
        public List<BasicRenvetoRGBLight> sumRGBLightDevice;
    }

    /// <summary>
    /// The network (one-port / cloud) module of a wall-app project: its server, account, MAC and channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleIPModel : RenvetoDevice
    {
        public List<BasicRenvetoSimpleIPModel> sumIPModels;
        public string GroupName;
        public string ProjectName;
        public string UserName;
        public string Password;
        public string LocalPassword;
        public string IP1;
        public string IP1_Port;
        public string MAC;
        public bool isAllowToModifyMAC;
    }

    /// <summary>
    /// An infrared emitter of a wall-app room: its IR channels.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleIR : RenvetoDevice
    {
        public List<BasicRenvetoSimpleIR> sumIRs;
    }

    /// <summary>
    /// A music device of a wall-app room: its music zones.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleMusicModel : RenvetoDevice
    {
        public List<BasicRenvetoSimpleMusicModel> sumMusicModels;
    }

    /// <summary>
    /// A security module of a wall-app room: its areas, each with its dry contacts.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleSecurityModel : RenvetoDevice
    {
        public List<BasicRenvetoSimpleSecurityModel> sumSecurityModels;
    }

    /// <summary>
    /// A sensor device of a wall-app room: its sensors.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleSensors : RenvetoDevice
    {
        public List<BasicRenvetoSensor> sumSensors;
    }

    /// <summary>
    /// A fan module of a wall-app room: its fans.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleFan : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFan> sumFans;
    }

    /// <summary>
    /// A fresh-air device of a wall-app room: its units, each with its own bus address.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleFreshAir : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFloorHeating> sumFreshAirs;
    }

    /// <summary>
    /// A thermostatic mixer of a wall-app room: its units, each with its own bus address.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleThermostaticMixer : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFloorHeating> sumThermostaticMixer;
    }

    /// <summary>
    /// A universal-switch device of a wall-app room: its switches.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleUniversalDevice : RenvetoDevice
    {
        public List<BasicRenvetoSimpleUniversal> sumUniversalDevice;
    }

    /// <summary>
    /// A control panel of a wall-app room: its keys and dry contacts.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleButtons : RenvetoDevice
    {
        public List<RENVETOButton> sumButtonDrys;
    }

    /// <summary>
    /// A set-top box / TV of a wall-app room: the IR device it is reached through.
    /// </summary>
    [Serializable]
    public class RenvetoSimpleSTBDevice : RenvetoDevice
    {
        public Shared.InfraredMode sumDevice;
        public byte[] curStatus = new byte[2];
    }

    /// <summary>
    /// The Longxi air-conditioning gateway of a wall-app room: its AC units.
    /// </summary>
    [Serializable]
    public class LongxiSpecial : RenvetoDevice
    {
        public List<BasicRenvetoSimpleSpecialLongxi> Longxi;
    }

    /// <summary>
    /// A relay-driven door lock of a wall-app room: its locks (relay loop and status loop).
    /// </summary>
    [Serializable]
    public class RelayDoorLock : RenvetoDevice
    {
        public List<Shared.LightDoorLock> sumChannel;
    }

    /// <summary>
    /// A Yale door lock gateway of a wall-app room: its locks.
    /// </summary>
    [Serializable]
    [XmlType("WallAppYaleDoorLock")]
    public class YaleDoorLock : RenvetoDevice
    {
        public List<Shared.YaleDoorLock> sumChannel;
    }

    /// <summary>
    /// A Hutlon door lock gateway of a wall-app room: its locks (kept as the Yale locks are: address, loop and name; the Hutlon lock record holds a dictionary the project file cannot store).
    /// </summary>
    [Serializable]
    [XmlType("WallAppHutlonDoorLock")]
    public class HutlonDoorLock : RenvetoDevice
    {
        public List<Shared.YaleDoorLock> sumChannel;
    }

    /// <summary>
    /// A scene of one wall-app room: its icon and the bus commands it sends.
    /// </summary>
    [Serializable]
    public class RoomScene : RenvetoDevice
    {
        public int SceneImageIndex;
        public List<UVCMD.ControlTargets> CMD;
    }

    /// <summary>
    /// A special scene of a wall-app room: the bus commands it sends.
    /// </summary>
    [Serializable]
    public class SpecialScene : RenvetoDevice
    {
        public List<UVCMD.ControlTargets> CMD;
    }

    /// <summary>
    /// One curtain channel: number, status bytes, remark, run time (seconds) and icon type.
    /// </summary>
    [Serializable]
    public class BasicCurtain
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public int runTime;
        public byte bytIconType;
    }

    /// <summary>
    /// One AC channel: number, status bytes and remark.
    /// </summary>
    [Serializable]
    public class ACChannel
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
    }

    /// <summary>
    /// One channel with its own bus address (floor heating, fresh air, thermostatic mixer): number, address, status bytes and remark.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleFloorHeating
    {
        public int id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public byte subnetID;
        public byte deviceID;
    }

    /// <summary>
    /// One CCT light channel: number, status bytes and its light.
    /// </summary>
    [Serializable]
    public class BasicRenvetoCCTLight
    {
        public int id;
        public byte[] curStatus = new byte[2];
        public Shared.LightDALI myCCTLightDevice;
    }

    /// <summary>
    /// One RGB light channel: number, status bytes and its light.
    /// </summary>
    [Serializable]
    public class BasicRenvetoRGBLight
    {
        public int id;
        public byte[] curStatus = new byte[2];
        public Shared.LightLogic myRGBLightDevice;
    }

    /// <summary>
    /// One sensor: number, address, status bytes and remark.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSensor
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public byte subnetID;
        public byte deviceID;
    }

    /// <summary>
    /// One fan: number, status bytes, remark and gear count.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleFan
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public byte GearsCount;
    }

    /// <summary>
    /// One channel of the network module: number, status bytes and remark.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleIPModel
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
    }

    /// <summary>
    /// One IR channel: number, status bytes and remark.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleIR
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
    }

    /// <summary>
    /// One music zone: number, status bytes, remark and music type.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleMusicModel
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public byte bytMusicType;
    }

    /// <summary>
    /// One security area: number, status bytes, remark and its dry contacts.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleSecurityModel
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public string remark;
        public List<BasicRenvetoSimpleSecurityModelDrycontact> DryContact;
    }

    /// <summary>
    /// One dry contact of a security area: status bytes and its contact.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleSecurityModelDrycontact
    {
        public byte[] curStatus = new byte[2];
        public Shared.ScurityDryContact myDryContact;
    }

    /// <summary>
    /// One Longxi AC unit: number, status bytes and its AC.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleSpecialLongxi
    {
        public byte id;
        public byte[] curStatus = new byte[2];
        public Shared.LongXiAC myLongxi;
    }

    /// <summary>
    /// One universal switch: number, status bytes and its device.
    /// </summary>
    [Serializable]
    public class BasicRenvetoSimpleUniversal
    {
        public int id;
        public byte[] curStatus = new byte[2];
        public Shared.UniversalDevice myUniversalDevice;
    }
}
