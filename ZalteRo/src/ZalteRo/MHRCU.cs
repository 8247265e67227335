/*
 * Holds one device's settings (channels, areas, curtains, serial and bus bridge tables, filters,
 * logic, keys, HVAC) as serializable state for backup and restore. ReadDefaultInfo first ensures
 * the collections exist. When CsConst.MyEditMode is 0, it looks up the device type in the shared
 * offline data by DIndex. If a type is found, it downloads the device's data and registers this
 * object with the public backup buffer. It then resets the key target lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public partial class MHRCU : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Key used to find this device's entry in CsConst.myOFFlineData, by matching
        /// intOFFlineDeviceIndex.
        /// </summary>
        public int DIndex;

        public bool isOutput = false;

        public string Devname;

        public byte dimmerLow;

        public int WaitDelay;

        public byte bytMode = 0;

        public bool isHavebytMode = false;

        public bool isHave232Port = false;

        public bool isHave485Port = false;

        public byte[] arayZoneChnInfo;

        public byte[] arayBroadcastChannel;

        public byte[] arayRCUInfoFor628;

        public List<MHRCU.Channel> ChnList;

        public List<MHRCU.Area> Areas;

        public List<MHRCU.Curtain> Curtains;

        public List<Rs232ToBus> myRS2BUS;

        public List<MHRCU.BUS2RS> myBUS2RS;

        public List<Rs232ToBus> my4852BUS;

        public List<MHRCU.BUS2RS> myBUS2485;

        public List<byte[]> myFilter;

        public List<MHRCU.RCULogic> myLogic;

        public List<Doorbell> PanelKey;

        public byte[] arayCombinationLimit;

        public HotelSeasonTemperatureSetting.SeasonTemperatureSetting mySeasonTemperatureSetting;

        public List<MS04Key> MSKeys;

        public List<UVCMD.SecurityInfo> myKeySeu;

        public MHRCU.MYHVAC myHVAC;

        /// <summary>
        /// Creates empty containers only for null lists and leaves existing ones untouched, so
        /// calling it again keeps loaded data. PanelKey and the byte arrays are not created here,
        /// which is why PanelKey is null-checked later.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (this.ChnList == null)
            {
                this.ChnList = new List<MHRCU.Channel>();
            }
            if (this.Areas == null)
            {
                this.Areas = new List<MHRCU.Area>();
            }
            if (this.Curtains == null)
            {
                this.Curtains = new List<MHRCU.Curtain>();
            }
            if (this.MSKeys == null)
            {
                this.MSKeys = new List<MS04Key>();
            }
            if (this.myKeySeu == null)
            {
                this.myKeySeu = new List<UVCMD.SecurityInfo>();
            }
            if (this.myHVAC == null)
            {
                this.myHVAC = new MHRCU.MYHVAC();
            }
            if (this.myRS2BUS == null)
            {
                this.myRS2BUS = new List<Rs232ToBus>();
            }
            if (this.myBUS2RS == null)
            {
                this.myBUS2RS = new List<MHRCU.BUS2RS>();
            }
            if (this.my4852BUS == null)
            {
                this.my4852BUS = new List<Rs232ToBus>();
            }
            if (this.myBUS2485 == null)
            {
                this.myBUS2485 = new List<MHRCU.BUS2RS>();
            }
            if (this.myFilter == null)
            {
                this.myFilter = new List<byte[]>();
            }
            if (this.myLogic == null)
            {
                this.myLogic = new List<MHRCU.RCULogic>();
            }
            // In any other edit mode the method stops after creating the containers.
            if (CsConst.MyEditMode == 0)
            {
                int intDeviceType = 0;
                // Linear scan where the first matching entry wins. If nothing matches,
                // intDeviceType stays 0.
                int num = 0;
                while (num < CsConst.myOFFlineData.Count)
                {
                    if (CsConst.myOFFlineData[num].intOFFlineDeviceIndex != this.DIndex)
                    {
                        num++;
                    }
                    else
                    {
                        intDeviceType = CsConst.myOFFlineData[num].intDeviceType;
                        break;
                    }
                }
                // Zero covers both no matching entry and an entry whose type is 0; in either case
                // nothing is downloaded or registered.
                if (intDeviceType != 0)
                {
                    // Shared static flag set before the download and not cleared by this method.
                    CsConst.isBackUp = true;
                    this.DownloadMHRCUInforsFrmDevice(this.Devname, intDeviceType, 0, 0, 0);
                    // Runs after the download so the registered object already holds the
                    // downloaded data, tagged with the same device type.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.Devname, this.DIndex, true, false, false, intDeviceType);
                }
                // Replaces each key's on and off target lists with new empty lists, discarding any
                // targets they held, whether or not a download ran.
                for (int i = 0; i < this.MSKeys.Count; i++)
                {
                    this.MSKeys[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    this.MSKeys[i].KeyOffTargets = new List<UVCMD.ControlTargets>();
                }
                // PanelKey is only touched when it already exists, because nothing above creates
                // it.
                if (this.PanelKey != null)
                {
                    for (int j = 0; j < this.PanelKey.Count; j++)
                    {
                        this.PanelKey[j].KeyTargets = new List<UVCMD.ControlTargets>();
                    }
                }
            }
        }
    }
}
