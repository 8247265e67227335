/*
 * Pushes scene settings from the global scene tables in CsConst.myGloableScene out to the matching
 * online devices. Two toolbar handlers each ask for confirmation, then show a FrmDownloadShow
 * dialog whose TaskEvent runs one of two sync routines: scene remarks, or scene levels with run
 * and DALI times. Both routines walk every entry of every scene list, match the entry's subnet and
 * device ID against CsConst.myOnlines, then use that online record's DIndex to find the model
 * object in the dimmer, relay, DMX, RCU mix module or dry contact collections. Any failed device
 * write ends the whole run, and progress goes to CsConst.calculationWorker after each scene table.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI;
using NPOI.SS.UserModel;
using System.Net.Sockets;
using System.ServiceModel;
using System.Management;
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Runs the remark sync, but only when the user confirms the warning with OK; Cancel or
        /// closing the box leaves the devices untouched.
        /// </summary>
        private void tsbRemark_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99264", ""), "", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.OK) return;

            // The dialog is modal, and the remark sync runs through its TaskEvent, so this handler
            // returns only after the dialog closes.
            FrmDownloadShow frmTmp = new FrmDownloadShow();
            frmTmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent3);
            frmTmp.ShowDialog();
        }

        /// <summary>
        /// TaskEvent callback for the remark dialog. It only forwards to SysSceneRemarkInzone, so
        /// progress is reported through CsConst.calculationWorker when that worker is busy.
        /// </summary>
        private void frmTmp_TaskEvent3()
        {

            SysSceneRemarkInzone();
        }

        /// <summary>
        /// Same confirm-then-dialog flow as the remark button, with a different prompt and the
        /// level and time sync as the task.
        /// </summary>
        private void tsbRuntime_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99263", ""), "", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.OK) return;

            FrmDownloadShow frmTmp = new FrmDownloadShow();
            frmTmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmRuntimeTmp_TaskEvent3);
            frmTmp.ShowDialog();
        }

        /// <summary>
        /// TaskEvent callback for the runtime dialog, which forwards to sysSceneRuntime.
        /// </summary>
        private void frmRuntimeTmp_TaskEvent3()
        {
            sysSceneRuntime();
        }

        //同步场景备注
        void SysSceneRemarkInzone()
        {
            //过滤
            for (int index = 0; index < CsConst.myGloableScene.Count; index++)
            {
                // The progress value is updated only after every entry in this table is handled,
                // not for each entry.
                for (int j = 0; j < CsConst.myGloableScene[index].myGloableSceneList.Count; j++)
                {
                    GloableSceneList temp = CsConst.myGloableScene[index].myGloableSceneList[j];
                    // Only entries flagged for remark saving are sent; all others are skipped
                    // without any device traffic.
                    if(!temp.isSaveSceneRemark) continue;
                    // Entries whose subnet and device ID do not match any online device are
                    // skipped. When several online records match, the first one is used.
                    if (CsConst.myOnlines.Where(P => P.bytSub == temp.SubnetID && P.bytDev == temp.DeviceID).Count() <= 0) continue;
                    DevOnLine tmpOnlie =  CsConst.myOnlines.Where(P => P.bytSub == temp.SubnetID && P.bytDev == temp.DeviceID).FirstOrDefault();
                    int DIndex = tmpOnlie.intDIndex;
                    // The DIndex is tried against dimmers, relays, DMX, RCU mix modules and dry
                    // contacts in that order, so the first collection with a match decides the
                    // call. A device found in none of them is skipped without notice.
                    if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        var dim = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        // The remark is written with the form's CurSubnetID, CurDeviceID and
                        // CurDeviceType and with GloableScenTmp.ZoneID, while the scene ID and
                        // remark come from the entry. A false result stops the whole sync,
                        // including the remaining tables.
                        if (!dim.SysSceneRemark(CurSubnetID, CurDeviceID, CurDeviceType,
                            GloableScenTmp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                    }
                    else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        Relay tmp = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (!tmp.SysSceneRemark(CurSubnetID, CurDeviceID, CurDeviceType,
                            GloableScenTmp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                    }
                    else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        DMX dmxTemp = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (!dmxTemp.SysSceneRemark(CurSubnetID, CurDeviceID, CurDeviceType,
                            GloableScenTmp.ZoneID, temp.SceneID, temp.SceneRemark)) return;
                    }
                    else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                    {
                        var one = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (!one.SysSceneRemark(CurSubnetID, CurDeviceID, CurDeviceType,
                            GloableScenTmp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                    }
                    else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)//同步酒店控制模块
                    {
                        var one = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (!one.SysSceneRemark(CurSubnetID, CurDeviceID, CurDeviceType,
                            GloableScenTmp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                    }

                }
                // Progress is index * 100 / Count. With 4 tables the reports are 0, 25, 50 and 75,
                // so this loop never reports 100.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(index * 100 / CsConst.myGloableScene.Count);
            }
        }

        //同步场景亮度跟渐变时间
        public void sysSceneRuntime()
        {
            //过滤
            for (int index = 0; index < CsConst.myGloableScene.Count; index++)
            {
                for (int j = 0; j < CsConst.myGloableScene[index].myGloableSceneList.Count; j++)
                {
                    GloableSceneList temp = CsConst.myGloableScene[index].myGloableSceneList[j];
                    // An entry is handled when either the scene runtime flag or the DALI time flag
                    // is set.
                    if (temp.isSaveSceneRuntime || temp.isSaveDALITime)
                    {
                        // This can be null when no level entry matches the zone, device and scene.
                        // Such an entry is skipped, since the writes below read LevelList from it.
                        GloableScenSceneLevele _GloableScenSceneLevele = CsConst.myGloableScene[index].myGloableScenSceneLevele.Where(
                            P => P.ZoneID == temp.ZoneID && P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID
                            && P.SceneID == temp.SceneID).FirstOrDefault();
                        // With no matching level entry there is no LevelList to send, so the entry
                        // is skipped.
                        if (_GloableScenSceneLevele == null) continue;
                        //在线设备
                        if (CsConst.myOnlines.Where(P => P.bytSub == temp.SubnetID && P.bytDev == temp.DeviceID).Count() > 0)
                        {
                            DevOnLine tmpOnlie = CsConst.myOnlines.Where(P => P.bytSub == temp.SubnetID && P.bytDev == temp.DeviceID).FirstOrDefault();
                            // The expected zone channel count starts at the device type's public
                            // mode group maximum, and some hotel mix module types override it.
                            // This count is compared with the cached arayZoneChnInfo length below.
                            int zoneChnCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(tmpOnlie.DeviceType);
                            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(tmpOnlie.DeviceType))
                                zoneChnCount = 12;
                            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(tmpOnlie.DeviceType))
                            {
                                // RENVETO RCU types use 22, except those that are also in the
                                // MxRCU list, which use 20. The MxRCU list is checked only inside
                                // this branch.
                                zoneChnCount = 22;
                                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(tmpOnlie.DeviceType))
                                    zoneChnCount = 20;
                            }
                            int DIndex = tmpOnlie.intDIndex;
                            if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                            {
                                Dimmer dim = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                // The zone layout is read from the device again when it is
                                // missing, has a different channel count, or has no Areas. A
                                // failed read ends the whole sync before any levels are written.
                                if (dim.arayZoneChnInfo == null || dim.arayZoneChnInfo.Length != zoneChnCount || dim.Areas == null)
                                {
                                    if (!dim.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                }

                                // The dimmer is the only branch that is also given the DALI time.
                                // The scene ID is narrowed to a byte here, while the DMX call
                                // receives it as is.
                                if (!dim.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType,
                                    temp.ZoneID, (byte)temp.SceneID, _GloableScenSceneLevele.LevelList,
                                    temp.SceneRuntime,temp.DALITime)) return;
                                // The local level entry is updated only after a successful device
                                // write. With both flags set, only Time is stored and DaLiTime is
                                // left unchanged, because of the else-if.
                                if (temp.isSaveSceneRuntime)
                                {
                                    _GloableScenSceneLevele.Time = temp.SceneRuntime;
                                }
                                else if (temp.isSaveDALITime)
                                {
                                    _GloableScenSceneLevele.DaLiTime = temp.DALITime;
                                }
                            }
                            else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                            {
                                // Relays, DMX, RCU mix modules and dry contacts follow the dimmer
                                // pattern: check the zone layout, write the levels with the scene
                                // runtime, then store Time. They take no DALI time.
                                Relay tmp = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                if (tmp.arayZoneChnInfo == null || tmp.arayZoneChnInfo.Length != zoneChnCount || tmp.Areas == null)
                                {
                                    if (!tmp.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                }
                                if (!tmp.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType,
                                    temp.ZoneID, (byte)temp.SceneID, _GloableScenSceneLevele.LevelList, temp.SceneRuntime)) return;
                                // Time is stored here even when only the DALI flag was set, since
                                // this branch does not check the flags.
                                _GloableScenSceneLevele.Time = temp.SceneRuntime;
                            }
                            else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                            {
                                DMX dmxTemp = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                if (dmxTemp.arayZoneChnInfo == null || dmxTemp.arayZoneChnInfo.Length != zoneChnCount || dmxTemp.Areas == null)
                                {
                                    if (!dmxTemp.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                }
                                if (!dmxTemp.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType,
                                    temp.ZoneID, temp.SceneID, _GloableScenSceneLevele.LevelList, temp.SceneRuntime)) return;
                                _GloableScenSceneLevele.Time = temp.SceneRuntime;
                            }
                            else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                            {
                                LightDeviceWithZoneScene tmp = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                if (tmp.arayZoneChnInfo == null || tmp.arayZoneChnInfo.Length != zoneChnCount || tmp.Areas == null)
                                {
                                    if (!tmp.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                }
                                if (!tmp.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID,
                                     (byte)temp.SceneID, _GloableScenSceneLevele.LevelList, temp.SceneRuntime)) return;
                                _GloableScenSceneLevele.Time = temp.SceneRuntime;
                            }
                            else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                            {
                                DryContact tmp = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                if (tmp.arayZoneChnInfo == null || tmp.arayZoneChnInfo.Length != zoneChnCount || tmp.Areas == null)
                                {
                                    if (!tmp.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                }
                                if (!tmp.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID,
                                    (byte)temp.SceneID, _GloableScenSceneLevele.LevelList, temp.SceneRuntime)) return;
                                _GloableScenSceneLevele.Time = temp.SceneRuntime;
                            }
                        }

                    }
                }
                // Reported once per scene table, using the same index * 100 / Count formula as the
                // remark sync.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(index * 100 / CsConst.myGloableScene.Count);
            }
        }
        
    }
}
