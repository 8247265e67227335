/*
 * Security-module settings are read and written page by page through the SecurityModule base, and
 * the history log is read and cleared. Every public call first parses the target address from the
 * "subnet-device\note" name, because all later commands use SubnetID and DeviceID. Reads mark
 * MyRead2UpFlags per page, but only when every step succeeds. Uploads write all the areas' data
 * whatever page is active. History is read one record per request until the device returns an
 * empty or invalid record.
 */
using System.Linq;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 安防模块(FrmSecurity 的设备)，读写用 DeviceCommon 的 SecurityModule/SecurityArea，窗体按自己的页(1~9)读写：
    /// 1 基本信息(时间、夏令时)，2 基本设置(区名、使能、延时、基本报警和提示音目标)，3 布撤防，4 报警命令，
    /// 5 假期(同布撤防一起读写)，6、7 旁路，8 自动拨号，9 高级(第 9、10 道防线)。MyRead2UpFlags[页-1] 为该页已读。
    /// </summary>
    public class Security : SecurityModule
    {
        /// <summary>
        /// Index is page minus 1; pages 3/5 and 6/7 share a read, so each pair is flagged together.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[9];
        public string DevicestrIP { get { return DeviceIP; } set { DeviceIP = value; } }

        /// <summary>
        /// 报警命令的类型数(窗体报警命令表的行数)
        /// </summary>
        public const byte AlarmCommandTypes = 13;

        /// <summary>
        /// 从设备读到 buffer，DevName 为 "子网-设备\备注"；每一步都成功时标出该页已读
        /// </summary>
        public bool DownloadSecurityInfosToBuffer(string DevName, int intDeviceType, int intActivePage)
        {
            // A DevName without "-" or with non-byte numbers makes byte.Parse throw before
            // anything is sent.
            SetDeviceAddress(DevName, intDeviceType);
            // Starts true, so a page outside 1..9 reads nothing and returns true, but sets no
            // flag.
            bool isDone = true;
            switch (intActivePage)
            {
                case 1: isDone = ReadDeviceConfig(DeviceReadPageDefine.SecurityBasic); break;
                case 2:
                    // The && chain and the isDone loop condition stop at the first failure; later
                    // areas are then not read.
                    isDone = ReadDeviceConfig(DeviceReadPageDefine.SecurityBasic) && ReadDeviceConfig(DeviceReadPageDefine.SecurityBasicAlarm);
                    // Beep-tone targets are read for types 0..4, only for areas already in the
                    // list, since this page calls no AddAreas.
                    for (int i = 0; isDone && i < mySecurityArea.Count; i++)
                        isDone = mySecurityArea[i].ReadTypeTargets(this, (int)CommondUDP.GetMessageId.READ_SECURITY_BEEPTONE_TARGET, new byte[] { 0, 1, 2, 3, 4 }, mySecurityArea[i].myBeepTone);
                    break;
                case 3:
                case 5: isDone = ReadDeviceConfig(DeviceReadPageDefine.SecurityArmingAndDisarming); break;
                case 4:
                    // This page reads no base config, so areas 1..intMaxValue are created first to
                    // give the loop something to read into.
                    AddAreas();
                    // Range(1, 13) gives types 1, 2, ..., 13, one per alarm-command row.
                    byte[] types = Enumerable.Range(1, AlarmCommandTypes).Select(p => (byte)p).ToArray();
                    for (int i = 0; isDone && i < mySecurityArea.Count; i++)
                        isDone = mySecurityArea[i].ReadTypeTargets(this, (int)CommondUDP.GetMessageId.READ_SECURITY_ALARMCOMMAND_TARGET, types, mySecurityArea[i].mySecurityAlarmingSetting);
                    break;
                case 6:
                case 7: isDone = ReadDeviceConfig(DeviceReadPageDefine.SecurityBypass); break;
                case 8:
                    AddAreas();
                    for (int i = 0; isDone && i < mySecurityArea.Count; i++)
                        isDone = mySecurityArea[i].ReadAutoDialOutParameters(this) && mySecurityArea[i].ReadTypeTargets(this, (int)CommondUDP.GetMessageId.READ_SECURITY_AUTODIALOUT_TARGET, mySecurityArea[i].myAutoDialOut);
                    break;
                case 9:
                    isDone = ReadDeviceConfig(DeviceReadPageDefine.SecurityAdvance);
                    for (int i = 0; isDone && i < mySecurityArea.Count; i++)
                        isDone = mySecurityArea[i].ReadAdvancedParameters(this);
                    break;
            }
            if (isDone && intActivePage >= 1 && intActivePage <= MyRead2UpFlags.Length)
            {
                MyRead2UpFlags[intActivePage - 1] = true;
                // 布撤防和假期是同一次读取
                if (intActivePage == 3 || intActivePage == 5) MyRead2UpFlags[2] = MyRead2UpFlags[4] = true;
                if (intActivePage == 6 || intActivePage == 7) MyRead2UpFlags[5] = MyRead2UpFlags[6] = true;
            }
            return isDone;
        }

        /// <summary>
        /// 把 buffer 写到设备(SecurityModule 只写改过的部分)
        /// </summary>
        public bool UploadSecurityInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            SetDeviceAddress(DevName, intDeviceType);
            // Short-circuiting means that after the first failed save no more saves are sent,
            // though the loops still finish iterating.
            bool isDone = SaveDeviceConfig(DeviceReadPageDefine.SecurityBasic);
            for (int i = 0; isDone && i < mySecurityArea.Count; i++)
            {
                SecurityArea area = mySecurityArea[i];
                foreach (SecurityArea.SecurityTypeTargets group in area.myBeepTone)
                    isDone = isDone && area.SaveTypeTargets(DeviceReadPageDefine.SecurityBasic, this, (int)CommondUDP.GetMessageId.WRITE_SECURITY_BEEPTONE_TARGET, group);
                foreach (SecurityArea.SecurityTypeTargets group in area.mySecurityAlarmingSetting)
                    isDone = isDone && area.SaveTypeTargets(DeviceReadPageDefine.SecurityBasic, this, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ALARMCOMMAND_TARGET, group);
                isDone = isDone && area.SaveTypeTargets(DeviceReadPageDefine.SecurityBasic, this, (int)CommondUDP.GetMessageId.WRITE_SECURITY_AUTODIALOUT_TARGET, area.myAutoDialOut)
                    && area.SaveAutoDialOutParameters(this) && area.SaveAdvancedParameters(this);
            }
            return isDone;
        }

        /// <summary>
        /// 历史记录最多的条数
        /// </summary>
        public const int MaxHistoryRecords = 255;

        /// <summary>
        /// 读取 dtFrom~dtTo 之间的历史记录：一条一个指令(序号高、低字节)，回复 27 起为年(2000 起)、月、日、时、分、秒、
        /// 子网、设备、通道、类型；月为 0 的记录是空的，读到它为止
        /// </summary>
        public System.Collections.Generic.List<SecurityHistoryRecord> ReadHistoryLog(System.DateTime dtFrom, System.DateTime dtTo)
        {
            System.Collections.Generic.List<SecurityHistoryRecord> records = new System.Collections.Generic.List<SecurityHistoryRecord>();
            // Index i goes as high/low bytes, e.g. i = 5 gives {0, 5}; with the cap at 255 the
            // high byte is always 0.
            for (int i = 1; i <= MaxHistoryRecords; i++)
            {
                byte[] sendbuf = { (byte)(i / 256), (byte)(i % 256) };
                // sendbuf is passed by ref and read afterwards as the reply, so the date fields
                // start at index 27.
                if (!HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_HISTORY, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, sendbuf[0], sendbuf[1]))
                    break;
                // Stops at a month outside 1..12 (such as an empty record's 0) or a day beyond
                // that month's length, which also keeps the DateTime constructor from throwing.
                if (sendbuf[28] < 1 || sendbuf[28] > 12 || sendbuf[29] < 1 || sendbuf[29] > System.DateTime.DaysInMonth(2000 + sendbuf[27], sendbuf[28]))
                    break;
                SecurityHistoryRecord record = new SecurityHistoryRecord();
                record.Index = i;
                // Hour, minute and second are reduced modulo, e.g. an hour byte of 25 becomes 1,
                // so bad bytes cannot throw.
                record.Time = new System.DateTime(2000 + sendbuf[27], sendbuf[28], sendbuf[29], sendbuf[30] % 24, sendbuf[31] % 60, sendbuf[32] % 60);
                record.SubnetID = sendbuf[33];
                record.DeviceID = sendbuf[34];
                record.Channel = sendbuf[35];
                record.Type = sendbuf[36];
                // dtFrom is inclusive and dtTo exclusive; records outside the range are skipped
                // but reading goes on.
                if (record.Time >= dtFrom && record.Time < dtTo)
                    records.Add(record);
                CommonFunction.TimeBetwnNext(10, this);
            }
            return records;
        }

        /// <summary>
        /// 清除历史记录(写入序号 0)
        /// </summary>
        public bool ClearHistoryLog()
        {
            // A payload of three zero bytes puts index 0 into the log, which clears it.
            byte[] sendbuf = { 0, 0, 0 };
            return HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_HISTORY, SubnetID, DeviceID, false, true, false, DeviceIP, this);
        }

        /// <summary>
        /// 区 1~intMaxValue 还没有的加上(同 ReadDeviceConfig)
        /// </summary>
        private void AddAreas()
        {
            // Areas whose LoopID is already present are kept as they are, so repeated calls add no
            // duplicates.
            for (int i = 1; i <= intMaxValue; i++)
            {
                if (mySecurityArea.Any(p => p.LoopID == i)) continue;
                SecurityArea area = new SecurityArea(DeviceGuid, ProjectGuid);
                area.LoopID = i;
                mySecurityArea.Add(area);
            }
        }

        private void SetDeviceAddress(string DevName, int intDeviceType)
        {
            // E.g. "1-20\Lobby" gives "1-20", so SubnetID 1 and DeviceID 20; with no backslash the
            // whole string is used.
            string strAddress = DevName.Split('\\')[0];
            SubnetID = byte.Parse(strAddress.Split('-')[0]);
            DeviceID = byte.Parse(strAddress.Split('-')[1]);
            DeviceType = intDeviceType;
        }
    }

    /// <summary>
    /// 安防模块的一条历史记录
    /// </summary>
    public class SecurityHistoryRecord
    {
        /// <summary>
        /// Index is the 1-based position in the device log at which the record was read.
        /// </summary>
        public int Index;
        public System.DateTime Time;
        public byte SubnetID;
        public byte DeviceID;
        public byte Channel;
        public byte Type;
    }
}
