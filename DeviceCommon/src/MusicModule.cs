/*
 * Reads and writes a music module's settings over the bus. Each call takes the DeviceBasic whose
 * subnet, device ID and IP address the frame is sent to. Each one-byte enable pairs a property,
 * whose setter marks it for saving, with a Read that loads the reply byte without marking it and a
 * Save that sends the current byte. Both Read and Save clear the flag only when the bus call
 * succeeds. Group, host, FTP, path and radio settings are kept as raw reply bytes and written back
 * unchanged. Three private helpers build every frame and pause after it, and the KNX object
 * definitions load from the local database into a shared static list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using CommonUserControl;

namespace DeviceCommon
{
    /// <summary>
    /// 背景音乐模块(Music)的功能：音源和外设使能、广播分组和主机、FTP 和收音机列表、KNX 物理地址
    /// 和对象的组地址。Music 读写时按页调用这里的 ReadXxx/SaveXxx。
    /// </summary>
    [Serializable]
    public class MusicModule : MusicBasicFunction
    {
        /// <summary>
        /// Bus commands of the music module's settings, a read and a write for each. The values are
        /// not known from the code: no file sends these operations with a literal code. They come from
        /// a block (0xF500..) the code uses nowhere: each read X has its write at X + 2 (as the stand-in
        /// bus device pairs them), pairs four apart, so no reply X + 1 meets another; they differ from
        /// any real device.
        /// </summary>
        enum MusicModuleCommand
        {
            ReadSDEnable = 0xF500,
            SaveSDEnable = 0xF502,
            ReadFTPEnable = 0xF504,
            SaveFTPEnable = 0xF506,
            ReadFMEnable = 0xF508,
            SaveFMEnable = 0xF50A,
            ReadAudioInEnable = 0xF50C,
            SaveAudioInEnable = 0xF50E,
            ReadSPDIFEnable = 0xF510,
            SaveSPDIFEnable = 0xF512,
            ReadBlueToothEnable = 0xF514,
            SaveBlueToothEnable = 0xF516,
            ReadTouchEnable = 0xF518,
            SaveTouchEnable = 0xF51A,
            ReadBuzzEnable = 0xF51C,
            SaveBuzzEnable = 0xF51E,
            ReadDryContactOutputEnable = 0xF520,
            SaveDryContactOutputEnable = 0xF522,
            ReadPAGroupInfo = 0xF524,
            SavePAGroupInfo = 0xF526,
            ReadPAMasterInfo = 0xF528,
            SavePAMasterInfo = 0xF52A,
            ReadFTPInfo = 0xF52C,
            SaveFTPInfo = 0xF52E,
            ReadFTPFilePathInfo = 0xF530,
            SaveFTPFilePathInfo = 0xF532,
            ReadFMListInfo = 0xF534,
            SaveFMListInfo = 0xF536,
        }

        /// <summary>
        /// This constructor leaves Type unset; only the (Guid, Guid) constructor sets it to
        /// MusicModel.
        /// </summary>
        public MusicModule() { }

        public MusicModule(Guid guid, Guid project)
            : base(guid, project)
        {
            Type = CommonEnum.FunctionList.MusicModel;
        }

        private byte _SDCardEnable;
        /// <summary>
        /// SD 卡使能
        /// </summary>
        public byte SDCardEnable
        {
            get { return _SDCardEnable; }
            // Any assignment, even of the same value, sets the save flag and notifies.
            set { _SDCardEnable = value; isSaveSDCardEnable = true; NotifyPropertyChanged(_SDCardEnable, "SDCardEnable"); }
        }
        public bool isSaveSDCardEnable { get; set; }
        /// <summary>
        /// If the read fails, the stored value and its save flag are left as they were.
        /// </summary>
        public bool ReadSDEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadSDEnable, out value)) return false;
            // This writes the backing field instead of the property, so the setter does not mark
            // the value for saving. The notification is therefore raised here by hand.
            _SDCardEnable = value;
            NotifyPropertyChanged(_SDCardEnable, "SDCardEnable");
            isSaveSDCardEnable = false;
            return true;
        }
        public bool SaveSDEnable(DeviceBasic device)
        {
            // The current value goes out as a single data byte. A failed save keeps the flag set,
            // so the value stays pending.
            if (!SendBytes(device, MusicModuleCommand.SaveSDEnable, new byte[] { SDCardEnable })) return false;
            isSaveSDCardEnable = false;
            return true;
        }

        private byte _FTPEnable;
        /// <summary>
        /// FTP使能
        /// </summary>
        public byte FTPEnable
        {
            get { return _FTPEnable; }
            set { _FTPEnable = value; isSaveFTPEnable = true; NotifyPropertyChanged(_FTPEnable, "FTPEnable"); }
        }
        public bool isSaveFTPEnable { get; set; }
        public bool ReadFTPEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadFTPEnable, out value)) return false;
            _FTPEnable = value;
            NotifyPropertyChanged(_FTPEnable, "FTPEnable");
            isSaveFTPEnable = false;
            return true;
        }
        public bool SaveFTPEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveFTPEnable, new byte[] { FTPEnable })) return false;
            isSaveFTPEnable = false;
            return true;
        }

        private byte _FMEnable;
        /// <summary>
        /// 收音机使能
        /// </summary>
        public byte FMEnable
        {
            get { return _FMEnable; }
            set { _FMEnable = value; isSaveFMEnable = true; NotifyPropertyChanged(_FMEnable, "FMEnable"); }
        }
        public bool isSaveFMEnable { get; set; }
        public bool ReadFMEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadFMEnable, out value)) return false;
            _FMEnable = value;
            NotifyPropertyChanged(_FMEnable, "FMEnable");
            isSaveFMEnable = false;
            return true;
        }
        public bool SaveFMEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveFMEnable, new byte[] { FMEnable })) return false;
            isSaveFMEnable = false;
            return true;
        }

        private byte _AudioInEnable;
        /// <summary>
        /// 音频输入使能
        /// </summary>
        public byte AudioInEnable
        {
            get { return _AudioInEnable; }
            set { _AudioInEnable = value; isSaveAudioInEnable = true; NotifyPropertyChanged(_AudioInEnable, "AudioInEnable"); }
        }
        public bool isSaveAudioInEnable { get; set; }
        public bool ReadAudioInEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadAudioInEnable, out value)) return false;
            _AudioInEnable = value;
            NotifyPropertyChanged(_AudioInEnable, "AudioInEnable");
            isSaveAudioInEnable = false;
            return true;
        }
        public bool SaveAudioInEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveAudioInEnable, new byte[] { AudioInEnable })) return false;
            isSaveAudioInEnable = false;
            return true;
        }

        private byte _SPDIFEnable;
        /// <summary>
        /// SPDIF使能
        /// </summary>
        public byte SPDIFEnable
        {
            get { return _SPDIFEnable; }
            set { _SPDIFEnable = value; isSaveSPDIFEnable = true; NotifyPropertyChanged(_SPDIFEnable, "SPDIFEnable"); }
        }
        public bool isSaveSPDIFEnable { get; set; }
        public bool ReadSPDIFEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadSPDIFEnable, out value)) return false;
            _SPDIFEnable = value;
            NotifyPropertyChanged(_SPDIFEnable, "SPDIFEnable");
            isSaveSPDIFEnable = false;
            return true;
        }
        public bool SaveSPDIFEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveSPDIFEnable, new byte[] { SPDIFEnable })) return false;
            isSaveSPDIFEnable = false;
            return true;
        }

        private byte _BlueToothEnable;
        /// <summary>
        /// 蓝牙使能
        /// </summary>
        public byte BlueToothEnable
        {
            get { return _BlueToothEnable; }
            set { _BlueToothEnable = value; isSaveBlueToothEnable = true; NotifyPropertyChanged(_BlueToothEnable, "BlueToothEnable"); }
        }
        public bool isSaveBlueToothEnable { get; set; }
        public bool ReadBlueToothEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadBlueToothEnable, out value)) return false;
            _BlueToothEnable = value;
            NotifyPropertyChanged(_BlueToothEnable, "BlueToothEnable");
            isSaveBlueToothEnable = false;
            return true;
        }
        public bool SaveBlueToothEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveBlueToothEnable, new byte[] { BlueToothEnable })) return false;
            isSaveBlueToothEnable = false;
            return true;
        }

        private byte _TouchEnable;
        /// <summary>
        /// 触摸使能
        /// </summary>
        public byte TouchEnable
        {
            get { return _TouchEnable; }
            set { _TouchEnable = value; isSaveTouchEnable = true; NotifyPropertyChanged(_TouchEnable, "TouchEnable"); }
        }
        public bool isSaveTouchEnable { get; set; }
        public bool ReadTouchEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadTouchEnable, out value)) return false;
            _TouchEnable = value;
            NotifyPropertyChanged(_TouchEnable, "TouchEnable");
            isSaveTouchEnable = false;
            return true;
        }
        public bool SaveTouchEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveTouchEnable, new byte[] { TouchEnable })) return false;
            isSaveTouchEnable = false;
            return true;
        }

        private byte _BuzzEnable;
        /// <summary>
        /// 蜂鸣器使能
        /// </summary>
        public byte BuzzEnable
        {
            get { return _BuzzEnable; }
            set { _BuzzEnable = value; isSaveBuzzEnable = true; NotifyPropertyChanged(_BuzzEnable, "BuzzEnable"); }
        }
        public bool isSaveBuzzEnable { get; set; }
        public bool ReadBuzzEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadBuzzEnable, out value)) return false;
            _BuzzEnable = value;
            NotifyPropertyChanged(_BuzzEnable, "BuzzEnable");
            isSaveBuzzEnable = false;
            return true;
        }
        public bool SaveBuzzEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveBuzzEnable, new byte[] { BuzzEnable })) return false;
            isSaveBuzzEnable = false;
            return true;
        }

        private byte _DryContactOutputEnable;
        /// <summary>
        /// 干接点输出使能
        /// </summary>
        public byte DryContactOutputEnable
        {
            get { return _DryContactOutputEnable; }
            set { _DryContactOutputEnable = value; isSaveDryContactOutputEnable = true; NotifyPropertyChanged(_DryContactOutputEnable, "DryContactOutputEnable"); }
        }
        public bool isSaveDryContactOutputEnable { get; set; }
        public bool ReadDryContactOutputEnable(DeviceBasic device)
        {
            byte value;
            if (!ReadOneByte(device, MusicModuleCommand.ReadDryContactOutputEnable, out value)) return false;
            _DryContactOutputEnable = value;
            NotifyPropertyChanged(_DryContactOutputEnable, "DryContactOutputEnable");
            isSaveDryContactOutputEnable = false;
            return true;
        }
        public bool SaveDryContactOutputEnable(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveDryContactOutputEnable, new byte[] { DryContactOutputEnable })) return false;
            isSaveDryContactOutputEnable = false;
            return true;
        }

        /// <summary>
        /// 广播分组和广播主机设置(设备回复的原样字节)
        /// </summary>
        [Serializable]
        public class PAInfo
        {
            /// <summary>
            /// Read replaces these lists' contents with the reply bytes, and Save sends them back
            /// as they are; no field inside is decoded.
            /// </summary>
            public List<byte> PAGroupData = new List<byte>();
            public List<byte> PAMasterData = new List<byte>();
            public bool isSavePAGroupInfo { get; set; }
            public bool isSavePAMasterInfo { get; set; }
        }
        /// <summary>
        /// All PA reads and saves work on this object's lists; if another PAInfo is assigned here,
        /// later reads and saves use its lists.
        /// </summary>
        public PAInfo myPAInfo = new PAInfo();

        /// <summary>
        /// FTP 服务器设置和文件路径(设备回复的原样字节)
        /// </summary>
        [Serializable]
        public class FTPInfo
        {
            public List<byte> FTPData = new List<byte>();
            public List<byte> FilePathData = new List<byte>();
            public bool isSaveFTPInfo { get; set; }
            public bool isSaveFilePathInfo { get; set; }
        }
        /// <summary>
        /// FTP server data and path data are read and saved separately, each with its own flag.
        /// </summary>
        public FTPInfo myFTPInfo = new FTPInfo();

        /// <summary>
        /// 收音机频道列表(设备回复的原样字节)
        /// </summary>
        public List<byte> FMListData = new List<byte>();
        /// <summary>
        /// Cleared by a successful read or save of the radio list.
        /// </summary>
        public bool isSaveFMListInfo { get; set; }

        public bool ReadPAGroupInfo(DeviceBasic device)
        {
            // ReadBytes refills the existing list in place, so anything that holds a reference to
            // PAGroupData sees the new bytes.
            if (!ReadBytes(device, MusicModuleCommand.ReadPAGroupInfo, myPAInfo.PAGroupData)) return false;
            myPAInfo.isSavePAGroupInfo = false;
            return true;
        }
        public bool SavePAGroupInfo(DeviceBasic device)
        {
            // ToArray gives the send its own array to take by ref, so the list itself is never
            // altered by the call.
            if (!SendBytes(device, MusicModuleCommand.SavePAGroupInfo, myPAInfo.PAGroupData.ToArray())) return false;
            myPAInfo.isSavePAGroupInfo = false;
            return true;
        }
        public bool ReadPAMasterInfo(DeviceBasic device)
        {
            if (!ReadBytes(device, MusicModuleCommand.ReadPAMasterInfo, myPAInfo.PAMasterData)) return false;
            myPAInfo.isSavePAMasterInfo = false;
            return true;
        }
        public bool SavePAMasterInfo(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SavePAMasterInfo, myPAInfo.PAMasterData.ToArray())) return false;
            myPAInfo.isSavePAMasterInfo = false;
            return true;
        }
        public bool ReadFTPInfo(DeviceBasic device)
        {
            if (!ReadBytes(device, MusicModuleCommand.ReadFTPInfo, myFTPInfo.FTPData)) return false;
            myFTPInfo.isSaveFTPInfo = false;
            return true;
        }
        public bool SaveFTPInfo(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveFTPInfo, myFTPInfo.FTPData.ToArray())) return false;
            myFTPInfo.isSaveFTPInfo = false;
            return true;
        }
        public bool ReadFTPFilePathInfo(DeviceBasic device)
        {
            if (!ReadBytes(device, MusicModuleCommand.ReadFTPFilePathInfo, myFTPInfo.FilePathData)) return false;
            myFTPInfo.isSaveFilePathInfo = false;
            return true;
        }
        public bool SaveFTPFilePathInfo(DeviceBasic device)
        {
            if (!SendBytes(device, MusicModuleCommand.SaveFTPFilePathInfo, myFTPInfo.FilePathData.ToArray())) return false;
            myFTPInfo.isSaveFilePathInfo = false;
            return true;
        }
        public bool ReadFMListInfo(DeviceBasic device)
        {
            if (!ReadBytes(device, MusicModuleCommand.ReadFMListInfo, FMListData)) return false;
            isSaveFMListInfo = false;
            return true;
        }
        /// <summary>
        /// The list is written on a full save or when it was changed (Music hands every save here).
        /// </summary>
        public bool SaveFMListInfo(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // A page save other than AllInfo with nothing pending returns true without sending;
            // for example, a save of another page with isSaveFMListInfo false does no bus traffic.
            if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && !isSaveFMListInfo) return true;
            if (!SendBytes(device, MusicModuleCommand.SaveFMListInfo, FMListData.ToArray())) return false;
            isSaveFMListInfo = false;
            return true;
        }

        /// <summary>
        /// Sends a read with no data and takes the first parameter byte of the reply.
        /// </summary>
        private bool ReadOneByte(DeviceBasic device, MusicModuleCommand command, out byte value)
        {
            // The out value must be set on every path, so a failed read hands back 0; the callers
            // ignore it when false is returned.
            value = 0;
            // The buffer starts null; on success the call returns the reply through the ref
            // argument, and only then is it indexed.
            byte[] AckBuf = null;
            // The seventh argument is true only for device types listed in
            // CsConst.minAllWirelessDeviceType; this rule is the same in all three helpers.
            if (HDLUDP.AddBufToSndList(ref AckBuf, (int)command, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                value = AckBuf[25];
                // Reads pause with 10 before the next frame, and writes with 20.
                CommonFunction.TimeBetwnNext(10, device);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a read with no data and keeps every parameter byte of the reply (the data length is
        /// the length byte less its 11 head bytes).
        /// </summary>
        private bool ReadBytes(DeviceBasic device, MusicModuleCommand command, List<byte> data)
        {
            byte[] AckBuf = null;
            if (HDLUDP.AddBufToSndList(ref AckBuf, (int)command, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // The list is cleared only after a reply arrives, so a failed read keeps the old
                // bytes.
                data.Clear();
                // The data length is the reply's byte 16 minus 11; for example, 15 gives 4 bytes,
                // taken from offsets 25 to 28. A value below 11 gives a negative count, and the
                // list stays empty.
                int count = AckBuf[16] - 11;
                // The length check stops at the end of the buffer when the reply is shorter than
                // its length byte says.
                for (int i = 0; i < count && 25 + i < AckBuf.Length; i++)
                    data.Add(AckBuf[25 + i]);
                // Every list read raises the same "Info" notification, whichever list was filled.
                NotifyPropertyChanged(data, "Info");
                CommonFunction.TimeBetwnNext(10, device);
                return true;
            }
            return false;
        }

        private bool SendBytes(DeviceBasic device, MusicModuleCommand command, byte[] data)
        {
            // The data array is passed by ref; for the enables it is a fresh one-byte array, and
            // for the lists it is a ToArray copy.
            if (HDLUDP.AddBufToSndList(ref data, (int)command, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(20, device);
                return true;
            }
            return false;
        }

        #region KNX
        /// <summary>
        /// KNX 物理地址 "区.线.设备"
        /// </summary>
        public string PhysicalAddress { get; set; } = "1.1.1";
        /// <summary>
        /// 每个 KNX 对象和它关联的组地址
        /// </summary>
        public List<KNXInfo> myKNXInfoList = new List<KNXInfo>();
        /// <summary>
        /// Nothing in this class sets or clears this flag.
        /// </summary>
        public bool isSaveKNXInfo { get; set; }

        /// <summary>
        /// 一个 KNX 对象：编号(从 1 起)、中英文说明、长度、数据类型和关联的组地址
        /// </summary>
        [Serializable]
        public class KNXInfo
        {
            public int ID { get; set; }
            public string NoteInChn { get; set; }
            public string NoteInEng { get; set; }
            public string Length { get; set; }
            public string DataType { get; set; }
            /// <summary>
            /// Each entry is one group address linked to the object; the list starts empty.
            /// </summary>
            public List<string> GroupList = new List<string>();

            /// <summary>
            /// Loads the object definitions into CsConst.myMusicKNXInfo from the local database, as
            /// TargetControlType loads its list (columns named as the properties). The table name is
            /// not known from the code; it is named after the list.
            /// </summary>
            public static void LoadListFromDatabase()
            {
                // Resetting the list first means a failed query leaves an empty list, not the
                // previous one or null.
                CsConst.myMusicKNXInfo = new List<KNXInfo>();
                try
                {
                    DataSet ds = DataModule.SearchResultsSQLDB("select * from defMusicKNXInfo order by ID");
                    // A result with no tables makes Tables[0] throw, and that exception is caught
                    // below like a query error.
                    CsConst.myMusicKNXInfo = ds.Tables[0].ToDataList<KNXInfo>();
                }
                catch (Exception ex)
                {
                    // Errors go only to debug output; this method never passes an exception to its
                    // caller.
                    Debug.WriteLine(ex.ToString());
                }
            }
        }
        #endregion
    }

    public static partial class CsConst
    {
        /// <summary>
        /// 音乐模块的 KNX 对象定义(从数据库读一次)
        /// </summary>
        public static List<MusicModule.KNXInfo> myMusicKNXInfo = new List<MusicModule.KNXInfo>();
    }
}
