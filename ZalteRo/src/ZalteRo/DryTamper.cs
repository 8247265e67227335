/*
 * Holds the settings of one dry-contact tamper input and exchanges them with a device through the
 * send queue in CsConst.mySends. Reading sends command 0x1364 and fills the enable flag and
 * voltages from fixed offsets in CsConst.myReceiveTmp.myRevBuf; during backup it then reads alarm
 * targets 1 to 8 with 0x1368. Writing sends the settings with 0x1366 and, during restore, writes
 * the stored targets back with 0x136A. Each successful send is followed by a short pause through
 * HDLUDP.TimeBetwnNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    [Serializable]
    public class DryTamper
    {
        /// <summary>
        /// Dry Contact ID
        /// </summary>
        public byte bDryId;

        /// <summary>
        /// Allow the device to detect
        /// </summary>
        public bool bEnable;

        /// <summary>
        /// Input On Voltage
        /// </summary>
        public int iOnVoltage;

        /// <summary>
        /// Input Off Voltage
        /// </summary>
        public int iOffVoltage;

        /// <summary>
        /// Filled by ReadDryContactCMDFromDevice with one entry per command index, and sent back by
        /// ModifyDryContactCMDFromDevice; while null, the modify method sends nothing.
        /// </summary>
        public List<UVCMD.ControlTargets> alarmTargets;

        #region Dry Contact

        /// <summary>
        /// Modify Dry Contact TamperSetup Information to device
        /// </summary>
        public bool ModifyDryContactTamperSetupInformation(byte SubNetID, byte DeviceID, int wdDeviceType, string strIP)
        {
            bool blnReturn = true;
            try
            {
                // Six-byte payload: bytes 4 and 5 stay zero, and byte 1 stays zero when the input
                // is disabled.
                byte[] bText = new byte[6 + 0];
                bText[0] = this.bDryId;
                if (this.bEnable) bText[1] = 1;
                // The casts keep only the low 8 bits, so an iOnVoltage of 300 is sent as 44.
                bText[2] = (byte)this.iOnVoltage;
                bText[3] = (byte)this.iOffVoltage;
                // A failed send returns false at once; otherwise the result stays true.
                if (!CsConst.mySends.AddBufToSndList(bText, 0x1366, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), strIP)) return false;
                HDLUDP.TimeBetwnNext(20);
                // During restore the stored alarm targets are written right after the settings.
                if (CsConst.isRestore)
                    this.ModifyDryContactCMDFromDevice(SubNetID, DeviceID, wdDeviceType, strIP);
            }
            catch { }
            return blnReturn;
        }

        /// <summary>
        /// Read Dry Contact TamperSetup Information from device
        /// </summary>
        public bool ReadDryContactTamperSetupInformation(byte SubNetID, byte DeviceID, int wdDeviceType, string strIP)
        {
            bool blnReturn = true;

            // The reply fields are read only when the send succeeds; bytes 26, 27 and 28 hold the
            // enable flag, on voltage and off voltage.
            if (CsConst.mySends.AddBufToSndList(new byte[] { this.bDryId}, 0x1364, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), strIP))
            {
                this.bEnable = (CsConst.myReceiveTmp.myRevBuf[26] == 1);
                this.iOnVoltage = CsConst.myReceiveTmp.myRevBuf[27];
                this.iOffVoltage = CsConst.myReceiveTmp.myRevBuf[28];
                HDLUDP.TimeBetwnNext(20);
            }
            else
                return false;
            
            // During backup, targets 1 through 8 are also read, and a failed target read fails the
            // whole read.
            if (CsConst.isBackUp)   
                if (!this.ReadDryContactCMDFromDevice(SubNetID, DeviceID, wdDeviceType, false, 0x01, 0x08, strIP))
                    return false;
            return blnReturn;
        }

        /// <summary>
        /// Read Dry Contact CMD from device
        /// </summary>
        public bool ReadDryContactCMDFromDevice(byte SubNetID, byte DeviceID, int DeviceType, bool blnIsSupportE474, byte bStartCmd, byte bToCmd, string strIP)
        {
            try
            {
                if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains( DeviceType)) blnIsSupportE474 = true;
                byte e474PackageDifferent = 0;
                this.alarmTargets = new List<UVCMD.ControlTargets>();
                // The range is inclusive, so a start of 1 and an end of 8 gives eight entries.
                for (byte i = bStartCmd; i <= bToCmd; i++)
                {
                    bool blnIsSupport = true;
                    // This Type 0 entry is kept when the send fails, so the list still gets one
                    // entry per index.
                    UVCMD.ControlTargets _tmp = new UVCMD.ControlTargets();
                    _tmp.ID = i;
                    _tmp.Type = 0;
                    if (blnIsSupport)
                    {
                        byte[] bText2 = new byte[2 + e474PackageDifferent];
                        bText2[0] = this.bDryId;
                        // The device numbers targets from zero, so ID 1 is sent as 0.
                        bText2[1] = (byte)(i - 1);
                        if (CsConst.mySends.AddBufToSndList(bText2, 0x1368, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                        {
                            _tmp = new UVCMD.ControlTargets();
                            _tmp.ID = i;
                            // Reply bytes 27 to 33 hold the type, subnet, device and four
                            // parameters, in that order.
                            _tmp.Type = CsConst.myReceiveTmp.myRevBuf[27];
                            _tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                            _tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                            _tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                            _tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                            _tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                            _tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    this.alarmTargets.Add(_tmp);
                }
            }
            catch { return false; }
            return true;
        }

        public void ModifyDryContactCMDFromDevice(byte SubNetID, byte DeviceID, int DeviceType, string strIP)
        {
            byte e474PackageDifferent = 0;
            if (this.alarmTargets != null)
            {
                foreach (UVCMD.ControlTargets item in this.alarmTargets)
                {
                    // Entries with Type 0 or 0xFF count as empty and are not written.
                    if (item.Type != 0 && item.Type != 0xFF)
                    {
                        byte[] bText = new byte[9 + e474PackageDifferent];
                        bText[0] = this.bDryId;
                        // Turns the one-based ID back into the device's zero-based index, so ID 3
                        // becomes 2.
                        bText[1] = byte.Parse((item.ID - 1).ToString());
                        bText[2] = item.Type;
                        bText[3] = item.SubnetID;
                        bText[4] = item.DeviceID;
                        bText[5] = item.Param1;
                        bText[6] = item.Param2;
                        bText[7] = item.Param3;
                        bText[8] = item.Param4;
                        // The first failed send stops the loop, so later targets are not written;
                        // successful writes wait 50 ms.
                        if (!CsConst.mySends.AddBufToSndList(bText, 0x136A, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return;
                        HDLUDP.TimeBetwnNext(50);
                    }
                }
            }
        }
        #endregion

    }

}
