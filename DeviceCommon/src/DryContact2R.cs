/*
 * Reads and writes the configuration of a relay dry-contact device. Each Read or Save first runs
 * the base DryContact step, then exchanges one UDP command per setting through
 * HDLUDP.AddBufToSndList, and stops with false at the first command that fails. Lists in
 * DryContactDeviceType decide which steps apply to the current DeviceType. The isSave flags and
 * isRestoreWhenPoweron mark values still to be written. Reads clear them, and a save with a
 * non-zero page index writes only the flagged values. Progress goes out through OnProcess, from 50
 * up to 100.
 */
namespace DeviceCommon
{
    using Shared;
    using System;
    using System.Linq;

    [Serializable]
    public class DryContact2R : DryContact
    {
        /// <summary>
        /// Json.NET serializes this private field because of the attribute. Its value is always
        /// "DryContact2R", and the read-only property below exposes it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _DryContact2RJsonMark = "DryContact2R";

        public DryContact2R()
            : base()
        {

        }
        public string DryContact2RJsonMark
        {
            get
            {
                return _DryContact2RJsonMark;
            }
        }

        /// <summary>
        /// 恢复默认配置
        /// </summary>
        public void ReadDryContact2RDefaulConfig()
        {
            // Re-reads every page, including targets, through the override below. The bool result
            // is discarded, so a failed read leaves no trace here.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);
        }
        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="isReadTarget"></param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            byte[] buf = null;
            // The shared DryContact part is read first. If it fails, no relay-specific command is
            // sent.
            if (!base.ReadDeviceConfig(PageIndex, isReadTarget)) return false;
            OnProcess(50);
            // A zero page index pulls in this relay section along with the explicit relay channel
            // page.
            if (PageIndex == 0 || PageIndex == DeviceReadPageDefine.WirelessRelayChannel)
            {
                // Channel objects are still created for types in RelayNoReadRemark; only the name
                // request is skipped for them.
                if (!ReadDryContact2RChannelInfo(!DryContactDeviceType.RelayNoReadRemark.Contains(DeviceType))) return false;
                if (!DryContactDeviceType.RelayNoReadOnDelay.Contains(DeviceType))
                {
                    if (!ReadOnDelay())
                    {
                        return false;
                    }
                }
                OnProcess(60);
                if (!DryContactDeviceType.RelayNoReadProtectDealy.Contains(DeviceType))
                {
                    if (!ReadProtectDelay())
                    {
                        return false;
                    }
                }
                OnProcess(61);
                // RelayWioutoffDelay lists types that skip the off delay, while
                // RelayWithoffProtectDealy below lists the only types that read the off protect
                // delay, so the two checks have opposite sense.
                if (!DryContactDeviceType.RelayWioutoffDelay.Contains(DeviceType))
                {
                    if (!ReadOFFDelay())
                    {
                        return false;
                    }
                }
                if (DryContactDeviceType.RelayWithoffProtectDealy.Contains(DeviceType))
                {
                    if (!ReadOFFProtectDelay())
                    {
                        return false;
                    }
                }
                OnProcess(62);

                if (!DryContactDeviceType.RelayWithoutPoweron.Contains(DeviceType))  //干接点类型设备
                {
                    buf = null;
                    // Command 61527 is sent with no payload. Byte 25 of the reply buffer is taken
                    // as the power-on restore setting. The wireless argument is true when
                    // DeviceType is in CsConst.minAllWirelessDeviceType.
                    if (HDLUDP.AddBufToSndList(ref buf, 61527, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        RestoreWhenPoweron = buf[25];

                        if (isReadDefaultConfig) RestoreWhenPoweron = 1;      //由于配置文件中的项目没有读回来，先采用手动恢复默认值的方法解决。
                        // The value now matches what was read, so it is no longer pending a save.
                        isRestoreWhenPoweron = false;
                    }
                    else return false;
                }
                OnProcess(63);
                if (DryContactDeviceType.MS04withStairLight.Contains(DeviceType))
                {
                    if (!ReadStairEnable()) return false;//读楼梯灯使能
                    OnProcess(64);

                    if (!ReadStairRuntime()) return false;//读楼梯灯的自动关机时间
                    OnProcess(65);
                }
            }
            // Scene data is read for scene-capable types whatever the page. The total area is
            // fetched only for AllInfo, the relay channel page or GloadScene.
            if (DryContactDeviceType.DryContactWithLightSceneDeviceType.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.WirelessRelayChannel || PageIndex == DeviceReadPageDefine.GloadScene)
                {
                    if (!ReadTotalArea()) return false;
                }
                if (!ReadSceneInfo(PageIndex, 65)) return false;
            }

            // Remarks and page bookkeeping come last. Their failure still fails the whole read,
            // even though every setting above is already stored.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;
            OnProcess(100);
            buf = null;
            return true;
        }

        /// <summary>
        /// 保存设备
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] buf = null;
            // The base save runs first, and its failure stops the relay settings from being
            // written.
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(50);
            // The name is written when the whole device is saved (page index 0) or the channel's
            // name is flagged. The 21-byte payload is the loop ID in byte 0 and the name in bytes
            // 1–20.
            foreach (LightRelay mylight in myLightDimmerList)
            {
                if ((PageIndex == 0 || mylight.isSaveName))
                {
                    buf = new byte[21];
                    string mystr = mylight.Name;
                    byte[] tmpbyte = CommonFunction.StringToByte(mystr);

                    buf[0] = (byte)mylight.LoopID;
                    CommonFunction.CopyRemarkBufferToSendBuffer(tmpbyte, buf, 1, 20);
                    int cmd = 13080;
                    // Types in WirelessMS04WithRelayWithNewCMD use 61456 instead of 13080,
                    // matching the 61454/13082 pair used to read names.
                    if (DryContactDeviceType.WirelessMS04WithRelayWithNewCMD.Contains(DeviceType))
                    {
                        cmd = 61456;
                    }
                    if (HDLUDP.AddBufToSndList(ref buf, cmd, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//save name
                    {
                        mylight.isSaveName = false;
                        // Called after every successful send in these methods, before the next
                        // command goes out.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;

                   
                    // Progress tracks the loop number, e.g. loop 2 reports 52.
                    OnProcess(50 + mylight.LoopID);
                }
            }
           
            if (!DryContactDeviceType.RelayWioutoffDelay.Contains(DeviceType))
            {
                if (PageIndex == 0 || this.isSaveOFFDelay)
                {
                    if (!SaveOFFDelay()) return false;
                }
            }
            OnProcess(60);
            // Unlike the read path, the on delay and protect delay saves are not filtered by the
            // device type lists.
            if (PageIndex == 0 || this.isSaveOnDelay)
            {
                if (!SaveOnDelay()) return false;
            }
            OnProcess(61);
            if (PageIndex == 0 || this.isSaveProtectDelay)
            {
                if (!SaveProtectDelay()) return false;
            }
            OnProcess(62);
            if (!DryContactDeviceType.RelayWithoutPoweron.Contains(DeviceType))
            {
                if (PageIndex == 0 || this.isRestoreWhenPoweron)  //干接点类型设备
                {
                    // The whole payload for command 61523 is the single RestoreWhenPoweron byte.
                    buf = new byte[] { this.RestoreWhenPoweron };
                    if (HDLUDP.AddBufToSndList(ref buf, 61523, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isRestoreWhenPoweron = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
            }
            OnProcess(63);
            if (DryContactDeviceType.MS04withStairLight.Contains(DeviceType))
            {
                if (PageIndex == 0 || this.isSaveStairEnable)
                {
                    if (!SaveStairEnable()) return false;//存楼梯灯使能
                }
                OnProcess(64);
                if (PageIndex == 0 || this.isSaveStairAutoOFFDelay)
                {
                    if (!SaveStairRuntime()) return false;//存楼梯灯的自动关机时间
                }
                OnProcess(65);
            }
            if (DryContactDeviceType.DryContactWithLightSceneDeviceType.Contains(DeviceType))
            {
                // SaveTotalArea gets the page index, so it decides for itself whether to write.
                if (!SaveTotalArea(PageIndex)) return false;
                if (!SaveSceneInfo(PageIndex, 65)) return false;
                OnProcess(80);
            }
            buf = null;
            // Cleared only after every step has succeeded, so any early false leaves the device
            // marked as changed.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 读取干节电的回路信息
        /// </summary>
        /// <param name="isReadRemark">是否读取回路名称</param>
        /// <returns></returns>
        public bool ReadDryContact2RChannelInfo(Boolean isReadRemark = true)
        {
            byte[] buf = null;
            // Makes sure myLightDimmerList holds one LightRelay per loop from 1 to
            // MaxChannelCount. Existing entries are reused and missing ones are created and added.
            // Each entry found is cast to LightRelay.
            for (byte i = 1; i <= MaxChannelCount; i++)
            {
                LightRelay mylight;

                if (myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault() != null)
                {
                    mylight = (LightRelay)myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    mylight = new LightRelay(DeviceGuid, ProjectGuid);
                    mylight.LoopID = i;
                    myLightDimmerList.Add(mylight);
                }
                // When names are not read, the loop only ensures the channel objects exist and
                // reports progress.
                if (isReadRemark)
                {
                    buf = new byte[1];
                    buf[0] = i;
                    int cmd = 13082;
                    if (DryContactDeviceType.WirelessMS04WithRelayWithNewCMD.Contains(DeviceType)) cmd = 61454;
                    // The payload is the loop number. The loop number is also passed again in the
                    // final argument.
                    if (HDLUDP.AddBufToSndList(ref buf, cmd, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0]))
                    {
                        byte[] tmpbyte = new byte[20];
                        // The 20-byte channel name starts at offset 26 of the reply, right after
                        // the echoed loop number at 25.
                        Array.Copy(buf, 26, tmpbyte, 0, tmpbyte.Length);
                        mylight.Name = CommonFunction.Byte2String(tmpbyte);
                        mylight.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
                OnProcess(50 + i);
            }
            return true;
        }

    }
}
