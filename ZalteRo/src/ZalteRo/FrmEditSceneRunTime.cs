/*
 * Shows the run time of each scene entry in the caller's GloableScen list in a grid, and writes
 * edited times back to the devices. Refresh and Save each start a new BackgroundWorker, and its
 * DoWork picks a read pass or a write pass from bytType. The read pass queries devices through
 * CsConst.mySends and adds one grid row per entry. The write pass sends every entry flagged
 * isSaveTime through the matching opened device object. Grid edits go from two overlay editors
 * into CellValueChanged, which updates the entry held in the hidden clObj column and flags it for
 * saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditSceneRunTime : Form
    {
        /// <summary>
        /// A new worker is created on every Refresh or Save click, and the handlers are attached to
        /// that new instance, so this field always points at the most recently started pass.
        /// </summary>
        private BackgroundWorker myBackgroundWorker;
        /// <summary>
        /// The caller's list itself, not a copy. Time, DaLiTime and isSaveTime changes made here
        /// are therefore visible to the caller, and the save pass walks these same objects.
        /// </summary>
        private List<GloableScen> myGloableScen = null;
        /// <summary>
        /// Hands one row from the worker thread to AddRow. It can be shared this way because
        /// Control.Invoke blocks the worker until AddRow has used the array, so the next row cannot
        /// overwrite it early.
        /// </summary>
        private object[] arrayObj; //与dgvScenes匹配
        /// <summary>
        /// While true, CellValueChanged and CellClick return at once, so rows being filled are
        /// neither copied across the selection nor flagged isSaveTime.
        /// </summary>
        private bool isLoadScene = false; //前台场景加载中时，需要将所有事件取消了，否则like下面这个事件，每条都会经过。

        /// <summary>
        /// Written only by ShowInfo, which leaves it true when a worker is already busy and resets
        /// it to false before starting a new one.
        /// </summary>
        private bool isStopBackground = false;
        /// <summary>
        /// Follows the check box. In the refresh pass it gates only the extra round that re-reads
        /// Time and DaLiTime from each device; the remark request is sent for every row whatever
        /// its value.
        /// </summary>
        private bool isNeedReadSceneRemark = false; //是否需要读取场景的备注
        /// <summary>
        /// Set by btnReflash_Click or btnSave_Click just before the worker starts; DoWork does
        /// nothing for any value other than 0 or 1.
        /// </summary>
        private byte bytType = 0; //如果是0，表示是刷新。如果1则表示是保存


        /// <summary>
        /// InitializeComponent must run first because the Load handler and every other method rely
        /// on the designer-created grid, columns and buttons.
        /// </summary>
        public FrmEditSceneRunTime(List<GloableScen> gloableScen)
        {
            InitializeComponent();
            myGloableScen = gloableScen;
        }

        /// <summary>
        /// Starts a refresh-style worker only when none is running. If the current worker is busy,
        /// the call does nothing except leave isStopBackground true.
        /// </summary>
        private void ShowInfo()
        {
            isStopBackground = true;
            if ((this.myBackgroundWorker != null) && (this.myBackgroundWorker.IsBusy))
            {
            }
            else
            {
                isStopBackground = false;
                myBackgroundWorker = new BackgroundWorker();
                myBackgroundWorker.DoWork += myBackgroundWorker_DoWork;
                myBackgroundWorker.RunWorkerCompleted += myBackgroundWorker_RunWorkerCompleted;
                myBackgroundWorker.RunWorkerAsync();
                // This property is set only after RunWorkerAsync has already been called on the
                // new worker.
                myBackgroundWorker.WorkerSupportsCancellation = true;//2020-12-30 允许取消操作

            }
        }

        private void ClearDgvRows()
        {
            dgvScenes.Rows.Clear();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from DoWork and adds whatever row arrayObj
        /// currently holds.
        /// </summary>
        private void AddRow()
        {
            dgvScenes.Rows.Add(arrayObj);
        }

        /// <summary>
        /// Runs on the worker thread. bytType 0 fills the grid from devices and bytType 1 writes
        /// flagged entries to devices. Controls are reached only through Invoke, ReportProgress or
        /// SetControlEnable, which marshal to the UI thread.
        /// </summary>
        private void myBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //并且显示在列表里。

            if (bytType == 0)
            {
                try
                {
                    // Raised before any row is added so the grid handlers ignore the whole fill;
                    // it is lowered again on both the success and the exception path.
                    isLoadScene = true;
                    //首先。如果有需要，先读取备注。
                    if (isNeedReadSceneRemark)
                    {
                        // Optional first round: asks each device for the zone and scene's stored
                        // time and overwrites Time and DaLiTime on the entry before any row is
                        // built.
                        for (int i = 0; i < myGloableScen.Count;i++)
                        {
                            if(myGloableScen[i].myGloableScenSceneLevele!=null)
                            {
                                for(int e2=0;e2 < myGloableScen[i].myGloableScenSceneLevele.Count;e2++)
                                {
                                    byte bytSub = myGloableScen[i].myGloableScenSceneLevele[e2].SubnetID;
                                    byte bytDev = myGloableScen[i].myGloableScenSceneLevele[e2].DeviceID;
                                    byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[e2].ZoneID;
                                    byte SceneID = (byte)myGloableScen[i].myGloableScenSceneLevele[e2].SceneID;
                                    string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[e2].DevicestrIP;
                                    byte[] arayParam = new byte[2];
                                    arayParam[0] = ZoneID;
                                    arayParam[1] = SceneID;
                                    // The zone and scene are placed in the CsConst globals as well
                                    // as in the parameter array. IsCheckParam2 is cleared again
                                    // straight after the exchange, so the globals apply only to
                                    // this one request.
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = arayParam[0];
                                    CsConst.bytParam2 = arayParam[1];
                                    // Command 0 is sent with the zone and scene as its two
                                    // parameter bytes. Only when the call reports success is the
                                    // reply read from CsConst.myReceiveTmp.myRevBuf.
                                    if (CsConst.mySends.AddBufToSndList(arayParam, 0, bytSub, bytDev, false, false, true, false, DevicestrIP,0))
                                    {
                                        // The two reply bytes at offsets 27 and 28 form a
                                        // big-endian 16-bit value. For example, bytes 1 and 44
                                        // give 1*256+44 = 300.
                                        myGloableScen[i].myGloableScenSceneLevele[e2].Time = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                                        // DaLiTime takes only the first of those two bytes; in the
                                        // example above it would be 1. Whether Time or DaLiTime is
                                        // displayed depends on the device type later.
                                        myGloableScen[i].myGloableScenSceneLevele[e2].DaLiTime = CsConst.myReceiveTmp.myRevBuf[27];
                                    }
                                    // Cleared even when the send failed, so a failed request
                                    // leaves no parameter check active for later traffic.
                                    CsConst.IsCheckParam2 = false;
                                }                                
                            }
                        }
                    }
                    //显示到表格里面去。
                    for (int i = 0; i < myGloableScen.Count; i++)
                    {
                        //场景在这里显示。
                        //显示到表格里面去。
                        if (myGloableScen[i].myGloableScenSceneLevele != null)
                        {
                            for (int j = 0; j < myGloableScen[i].myGloableScenSceneLevele.Count; j++)
                            {
                                byte bytSub = myGloableScen[i].myGloableScenSceneLevele[j].SubnetID;
                                byte bytDev = myGloableScen[i].myGloableScenSceneLevele[j].DeviceID;
                                byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[j].ZoneID;
                                byte SceneID = (byte)myGloableScen[i].myGloableScenSceneLevele[j].SceneID;
                                string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[j].DevicestrIP;
                                // A separate command 0xF024 exchange per row. With the remark pass
                                // enabled, each row therefore costs two device round trips.
                                string SceneRemark = ReadSceneRemark(ZoneID, SceneID, bytSub, bytDev, DevicestrIP);
                                string strSrcDeviceType = "";
                                // The device name comes from the first online entry with the same
                                // subnet and device ID; when the device is not in myOnlines, the
                                // name column stays empty.
                                if (CsConst.myOnlines.Find(p => p.bytSub == bytSub && p.bytDev == bytDev) != null)
                                {
                                    strSrcDeviceType =
                                        CsConst.myOnlines.Find(p => p.bytSub == bytSub && p.bytDev == bytDev).Remark;
                                }
                                int DevType = myGloableScen[i].myGloableScenSceneLevele[j].DeviceType;
                                // DALI-type rows show their time in the DALI column and the
                                // invalid marker in the runtime column. Other rows show the
                                // reverse, and CellClick later uses that marker to decide which
                                // cell may be edited.
                                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DevType))
                                {
                                    //如果是Dali调光回路/带地址类输出/8-54V调光回路/3-in-1 Detector/2-in-1 Detector，则要显示DAli的
                                    string TimeDaliStr = CsConst.arayDALITime[0];
                                    byte bytDaliTime = myGloableScen[i].myGloableScenSceneLevele[j].DaLiTime;
                                    // A DaLiTime past the end of arayDALITime falls back to entry
                                    // 0 instead of throwing. For example, a stored 200 with a
                                    // shorter table displays arayDALITime[0].
                                    if (bytDaliTime < CsConst.arayDALITime.Length)
                                    {
                                        TimeDaliStr = CsConst.arayDALITime[bytDaliTime];
                                    }
                                    // Order must match the designer columns: subnet, device,
                                    // device name, zone, scene, remark, runtime, DALI time, and
                                    // finally the entry object in the hidden clObj column, which
                                    // CellValueChanged casts back.
                                    object[] TmpObj = new object[]{
                                        bytSub.ToString(), bytDev.ToString(), strSrcDeviceType, ZoneID.ToString(),
                                        SceneID.ToString(), SceneRemark, CsConst.mstrInvalid, TimeDaliStr, myGloableScen[i].myGloableScenSceneLevele[j]
                                    };
                                    arrayObj = TmpObj;
                                    // Blocks until the UI thread has added the row, which keeps
                                    // arrayObj from being replaced mid-use.
                                    this.Invoke(AddRow);
                                }
                                else
                                {
                                    //mm:ss
                                    object[] TmpObj = new object[]{
                                        bytSub.ToString(), bytDev.ToString(), strSrcDeviceType, ZoneID.ToString(),
                                        SceneID.ToString(), SceneRemark,
                                        HDLPF.GetStringFromTime(myGloableScen[i].myGloableScenSceneLevele[j].Time, ":")
                                        ,CsConst.mstrInvalid,
                                        myGloableScen[i].myGloableScenSceneLevele[j]
                                    };
                                    // Runtime is formatted from the integer Time with ':' as
                                    // separator, matching the mm:ss header; the DALI cell gets the
                                    // invalid marker so it cannot be edited.
                                    arrayObj = TmpObj;
                                    this.Invoke(AddRow);
                                }
                            }
                        }
                        // Reported once per GloableScen using the index before it is incremented.
                        // For example, i = 1 of 3 gives Round(0.333, 2) = 0.33, times 100 = 33;
                        // the last group therefore reports less than 100, and 100 is reported
                        // separately below.
                        ReportProgress(Convert.ToInt16((Math.Round(i / (decimal)myGloableScen.Count, 2)) * 100));
                    }
                    // Lowered only after every row is in the grid, so user edits are accepted from
                    // here on.
                    isLoadScene = false;
                    ReportProgress(100);
                    // Re-enables the buttons and hides the progress bar; RunWorkerCompleted also
                    // enables the two buttons afterwards.
                    SetControlEnable(true);
                }
                catch (Exception ee)
                {
                    // Looks for the literal marker text inside the stack trace and, when found,
                    // shows the trace from that point followed by the message; otherwise only the
                    // message is shown.
                    int lineIndex = ee.StackTrace == null ? -1 : ee.StackTrace.IndexOf("行号");
                    MessageBox.Show((lineIndex >= 0 ? ee.StackTrace.Substring(lineIndex) : "") + ee.Message.ToString());
                    isLoadScene = false;
                    // The buttons are set through Invoke because this code is still running on the
                    // worker thread.
                    this.Invoke((Action)(() => btnReflash.Enabled = btnSave.Enabled = true));
                    SetControlEnable(true);
                }
            }
            else if (bytType == 1)
            {
                //保存
                //已从dgvscene 将数据写入到了myGloableScen集合中了。
                //现在要遍历。采用Read读方式，逐条取出来保存。没有变化的，就不保存。
                try
                {
                    // Write pass. It relies on CellValueChanged having already copied the grid
                    // edits into the entries and flagged them isSaveTime; unflagged entries send
                    // nothing.
                    for (int i = 0; i < myGloableScen.Count; i++)
                    {
                        if (myGloableScen[i].myGloableScenSceneLevele != null)
                        {
                            for (int j = 0; j < myGloableScen[i].myGloableScenSceneLevele.Count; j++)
                            {
                                byte bytSub = myGloableScen[i].myGloableScenSceneLevele[j].SubnetID;
                                byte bytDev = myGloableScen[i].myGloableScenSceneLevele[j].DeviceID;
                                byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[j].ZoneID;
                                byte SceneID = (byte)myGloableScen[i].myGloableScenSceneLevele[j].SceneID;
                                string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[j].DevicestrIP;
                                int iDeviceType = myGloableScen[i].myGloableScenSceneLevele[j].DeviceType;
                                // Only entries changed in the grid since their last successful
                                // save are written.
                                if (myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime)
                                {
                                    // Entries whose device is not in myOnlines are skipped and
                                    // keep isSaveTime, so a later save tries them again.
                                    if(CsConst.myOnlines.Where(p=>p.bytSub==bytSub && p.bytDev==bytDev).Count()>0)
                                    {
                                        //按回路进行读Zone及保存;
                                        DevOnLine myOnline = CsConst.myOnlines.Where(p => p.bytSub == bytSub && p.bytDev == bytDev).FirstOrDefault();
                                        //根据设备类型，取得回数
                                        int NeedDeviceLoop =
                                            DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
                                        // Expected channel count for the device. It starts with
                                        // the value from the public mode group and is then
                                        // overridden to 12 for MS04 hotel mix modules that have
                                        // areas, or to 22 for RENVETO RCU types.
                                        if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(myOnline.DeviceType))
                                            NeedDeviceLoop = 12;
                                        else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(myOnline.DeviceType))
                                        {
                                            // A type found in both RENVETO lists ends at 20: it
                                            // first gets 22 here and is then lowered to 20 by the
                                            // inner check.
                                            NeedDeviceLoop = 22; //2021-03-17增加
                                            if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(myOnline.DeviceType))
                                                NeedDeviceLoop = 20;
                                        }

                                        // intDIndex selects the device object opened for this
                                        // online device. The first opened type found wins, in the
                                        // order Dimmer, Relay, DMX, LightDeviceWithZoneScene,
                                        // DryContact.
                                        int DIndex = myOnline.intDIndex;
                                        if (OpenedDevices<Dimmer>(DIndex).Count() > 0)
                                        {
                                            // Of the five branches, only the Dimmer branch passes
                                            // DaLiTime to SysrunTime alongside the levels and
                                            // Time.
                                            Dimmer myDimmer = OpenedDevices<Dimmer>(DIndex).FirstOrDefault();
                                            // Zone data is read again from the device when it was
                                            // never read, when its channel count differs from the
                                            // expected count, or when it has no zones (TotalArea 0).
                                            if (myDimmer.myLightDimmerList == null ||
                                                myDimmer.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myDimmer.TotalArea == 0)
                                            {
                                                // A failed zone read or write ends the whole DoWork
                                                // at once. Remaining entries keep isSaveTime,
                                                // progress stops where it is, and only
                                                // RunWorkerCompleted re-enables the two buttons.
                                                if (!myDimmer.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myDimmer.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                                myGloableScen[i].myGloableScenSceneLevele[j].Time, myGloableScen[i].myGloableScenSceneLevele[j].DaLiTime))
                                                return;
                                        }
                                        else if (OpenedDevices<Relay>(DIndex).Count() > 0)
                                        {
                                            // Same read-if-needed-then-write sequence as the
                                            // Dimmer branch, without DaLiTime; the DMX,
                                            // LightDeviceWithZoneScene and DryContact branches
                                            // below repeat it.
                                            Relay myRelay = OpenedDevices<Relay>(DIndex).FirstOrDefault();
                                            if (myRelay.myLightDimmerList == null ||
                                                myRelay.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myRelay.TotalArea == 0)
                                            {
                                                if (!myRelay.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myRelay.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                               myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<DMX>(DIndex).Count() > 0)
                                        {
                                            DMX myDmx = OpenedDevices<DMX>(DIndex).FirstOrDefault();
                                            if (myDmx.myLightDimmerList == null ||
                                                myDmx.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myDmx.TotalArea == 0)
                                            {
                                                if (!myDmx.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myDmx.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<LightDeviceWithZoneScene>(DIndex).Count() > 0)
                                        {
                                            LightDeviceWithZoneScene myMHRCU = OpenedDevices<LightDeviceWithZoneScene>(DIndex).FirstOrDefault();
                                            if (myMHRCU.myLightDimmerList == null ||
                                                myMHRCU.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myMHRCU.TotalArea == 0)
                                            {
                                                if (!myMHRCU.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myMHRCU.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<DryContact>(DIndex).Count() > 0)
                                        {
                                            DryContact myMs04 = OpenedDevices<DryContact>(DIndex).FirstOrDefault();
                                            if (myMs04.myLightDimmerList == null ||
                                                myMs04.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myMs04.TotalArea == 0)
                                            {
                                                if (!myMs04.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myMs04.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        // Reached after the type chain whenever the device is
                                        // online, including when none of the five opened types
                                        // matched, so the flag is cleared in that case too.
                                        myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime = false;//已经无需保存了。
                                    }                                    
                                }
                            }
                        }
                        // Same per-group progress formula as the read pass, for example i = 2 of 8
                        // giving 25.
                        ReportProgress(Convert.ToInt16((Math.Round(i / (decimal)myGloableScen.Count, 2)) * 100));
                    }
                    // Only reached when every flagged entry was handled without an early return.
                    ReportProgress(100);
                    SetControlEnable(true);
                }
                catch (Exception)
                {
                    // Exceptions during saving are swallowed without a message; the controls are
                    // simply unlocked.
                    SetControlEnable(true);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread when DoWork ends, including after the early returns in the save
        /// pass, so the buttons are always usable again.
        /// </summary>
        private void myBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnReflash.Enabled = btnSave.Enabled = true;
        }

        /// <summary>
        /// Returns the scene remark read from the device, or an empty string when the 0xF024
        /// exchange does not succeed.
        /// </summary>
        private string ReadSceneRemark(byte iZoneID, byte iSceneID, byte bytSubID, byte bytDevID, string DevicestrIP)
        {
            string strRemark = "";
            byte[] arayParam = new byte[2];
            arayParam[0] = iZoneID;
            arayParam[1] = iSceneID;
            CsConst.IsCheckParam2 = true;
            CsConst.bytParam1 = arayParam[0];
            CsConst.bytParam2 = arayParam[1];
            // The same parameter globals as the time read are set around this call and cleared
            // afterwards whether or not it succeeded.
            if (CsConst.mySends.AddBufToSndList(arayParam, 0xF024, bytSubID, bytDevID, false, false, true, false, DevicestrIP,0))
            {
                // Exactly 20 bytes starting at reply offset 27 are converted, which lines up with
                // the 20-character MaxInputLength of the remark column.
                byte[] arayTmp = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    arayTmp[i] = CsConst.myReceiveTmp.myRevBuf[27 + i];
                }
                strRemark = HDLPF.Byte2String(arayTmp);
            }
            // Cleared before returning on both outcomes so no check stays active for later
            // traffic.
            CsConst.IsCheckParam2 = false;
            return strRemark;
        }

        /// <summary>
        /// Sets up the grid and the two overlay editors, then starts the first load immediately.
        /// </summary>
        private void FrmEditSceneRunTime_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Overrides the designer's single selection so that one edit can be copied to every
            // selected row in CellValueChanged.
            dgvScenes.MultiSelect = true;//支持多选

            TimeTextTmp.Visible = false;
            TimeTextTmp.UserControlTextChanged += TimeTextTmp_UserControlTextChanged;
            ComboBoxTmp.Items.AddRange(CsConst.arayDALITime);
            ComboBoxTmp.Visible = false;
            // DropDownList allows only arayDALITime entries, so the IndexOf lookup in
            // CellValueChanged finds the chosen text.
            ComboBoxTmp.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTmp.SelectedIndexChanged += ComboBoxTmp_SelectedIndexChanged;
            // Both editors become children of the grid so addcontrols can place them over a cell;
            // they stay hidden until a cell is clicked.
            dgvScenes.Controls.Add(ComboBoxTmp);
            dgvScenes.Controls.Add(TimeTextTmp);
            // Null arguments are fine because btnReflash_Click never uses them.
            btnReflash_Click(null, null);
        }

        /// <summary>
        /// Hides the overlay editors whenever rows are added, so an editor is not left floating
        /// over a row that moved or was replaced.
        /// </summary>
        private void dgvScenes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            TimeTextTmp.Visible = false;
            ComboBoxTmp.Visible = false;
        }

        /// <summary>
        /// Pushes a changed runtime or DALI cell into its entry and flags it isSaveTime. The
        /// runtime and DALI columns are ReadOnly in the designer, so changes arrive from the
        /// overlay editors' handlers writing to the cell.
        /// </summary>
        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the whole handler during a load, so filled rows are not flagged for saving.
            if (isLoadScene) return;
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (dgvScenes.RowCount <= 0) return;
            // A null value gives nothing to copy or parse.
            if (dgvScenes[e.ColumnIndex, e.RowIndex].Value == null) return;
            // Copies the new value into the same column of every selected row; the update into the
            // collection below is made for e.RowIndex only.
            for (int i = 0; i < dgvScenes.SelectedRows.Count; i++)
            {
                dgvScenes[e.ColumnIndex, dgvScenes.SelectedRows[i].Index].Value =
                    dgvScenes[e.ColumnIndex, e.RowIndex].Value;
            }

            #region 赋值到集合中

            // Recovers the entry object placed in the hidden last column when the row was built.
            GloableScenSceneLevele scene =
                (GloableScenSceneLevele) dgvScenes.Rows[e.RowIndex].Cells[clObj.Index].Value;
            if (scene != null)
            {
                if (e.ColumnIndex == clS3.Index)
                {
                    // Parses the mm:ss text back to the integer Time that SysrunTime receives;
                    // GetStringFromTime and GetTimeFromString round-trip through the ':'
                    // separator.
                    scene.Time =
                        Convert.ToInt32(
                            HDLPF.GetTimeFromString(dgvScenes[e.ColumnIndex, e.RowIndex].Value.ToString(), ':'));
                    scene.isSaveTime = true;
                }
                else if (e.ColumnIndex == clS4.Index)
                {
                    // Stores the list index of the chosen text as DaLiTime. The text must be an
                    // arayDALITime entry, since IndexOf returning -1 would make Convert.ToByte
                    // throw.
                    scene.DaLiTime =
                        Convert.ToByte(
                            CsConst.arayDALITime.ToList().IndexOf(
                                dgvScenes[e.ColumnIndex, e.RowIndex].Value.ToString()));
                    scene.isSaveTime = true;
                }
            }
            #endregion
        }
        /// <summary>
        /// One shared instance of each editor is moved from cell to cell, never one per row.
        /// </summary>
        private TimeText TimeTextTmp = new TimeText();
        private ComboBox ComboBoxTmp = new ComboBox();
        /// <summary>
        /// Hides both editors, then reopens the one that fits the clicked cell, unless a load is
        /// running or the cell is empty or holds the invalid marker.
        /// </summary>
        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoadScene) return;
            TimeTextTmp.Visible = false;
            ComboBoxTmp.Visible = false;

            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (dgvScenes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) return;
            //先判断当前行是否有效，如此时是无效行，则取消在表格里加时间控件
            string str = dgvScenes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            // The invalid marker fills the runtime cell of DALI rows and the DALI cell of other
            // rows, so each row gets only the editor that applies to it.
            if (str == CsConst.mstrInvalid) return;
            if (e.ColumnIndex == clS3.Index)
            {
                // Set while the editor is still hidden, so TimeTextTmp_UserControlTextChanged
                // ignores this setup value because of its Visible check.
                TimeTextTmp.UserControlText =
                    HDLPF.GetTimeFromString(dgvScenes[clS3.Index, e.RowIndex].Value.ToString(), ':').ToString();
                // addcontrols places and shows the editor over the clicked runtime cell.
                RENVETOSysPF.addcontrols(clS3.Index, e.RowIndex, TimeTextTmp, dgvScenes);
            }
            else if (e.ColumnIndex == clS4.Index)
            {
                // Chosen while the combo is hidden, so ComboBoxTmp_SelectedIndexChanged does not
                // write this initial value back to the cell.
                ComboBoxTmp.SelectedIndex = ComboBoxTmp.Items.IndexOf(dgvScenes[clS4.Index, e.RowIndex].Value.ToString());
                RENVETOSysPF.addcontrols(clS4.Index, e.RowIndex, ComboBoxTmp, dgvScenes);
            }

        }
        /// <summary>
        /// Copies the combo choice into the DALI cell of the current row; that assignment raises
        /// CellValueChanged, which updates DaLiTime and flags the entry.
        /// </summary>
        private void ComboBoxTmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visible is false while CellClick sets the initial index, which keeps that setup step
            // from counting as an edit.
            if (ComboBoxTmp.Visible)
                dgvScenes[clS4.Index, dgvScenes.CurrentRow.Index].Value = ComboBoxTmp.Text;
        }

        /// <summary>
        /// Turns the editor's integer text back into mm:ss and writes it into the runtime cell of
        /// the current row, triggering CellValueChanged.
        /// </summary>
        private void TimeTextTmp_UserControlTextChanged(object sender, EventArgs e)
        {
            // Only reacts while shown; Convert.ToInt32 expects the editor to hold a plain integer.
            if (TimeTextTmp.Visible)
                dgvScenes[clS3.Index, dgvScenes.CurrentRow.Index].Value =
                    HDLPF.GetStringFromTime(Convert.ToInt32(TimeTextTmp.UserControlText), ":");
        }

        /// <summary>
        /// Starts a read pass. The grid is cleared first because DoWork only appends rows.
        /// </summary>
        private void btnReflash_Click(object sender, EventArgs e)
        {
            // Cleared on the UI thread before the worker starts, so the worker never races with
            // the clear.
            dgvScenes.Rows.Clear();
            bytType = 0;
            // Disabled here and re-enabled by SetControlEnable or RunWorkerCompleted when the pass
            // ends.
            btnReflash.Enabled = btnSave.Enabled = false;
            tsbar.Value = 0;
            SetControlEnable(false);
            myBackgroundWorker = new BackgroundWorker();
            myBackgroundWorker.DoWork += myBackgroundWorker_DoWork;
            myBackgroundWorker.RunWorkerCompleted += myBackgroundWorker_RunWorkerCompleted;
            myBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sets the progress bar from any thread by re-entering itself on the UI thread through
        /// Invoke when called from the worker.
        /// </summary>
        private void ReportProgress(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ReportProgress, val);
                return;
            }
            tsbar.Value = val;
        }

        /// <summary>
        /// Task-based form of the read pass. It builds the same rows as DoWork with bytType 0, but
        /// runs inside Task.Run, adds rows and sets tsbar directly, and reports per-group progress
        /// through the given IProgress.
        /// </summary>
        private Task ReadSceneRunTimeAndShowInfo(IProgress<int> progressRptr)
        {
            Task myRet = Task.Run(() =>
            {
                //并且显示在列表里。
                try
                {
                    isLoadScene = true;
                    // The grid is cleared inside the task itself instead of beforehand, as
                    // btnReflash_Click does.
                    dgvScenes.Rows.Clear();
                    //首先。如果有需要，先读取备注。
                    if (isNeedReadSceneRemark)
                    {
                        for (int i = 0; i < myGloableScen.Count; i++)
                        {
                            if (myGloableScen[i].myGloableScenSceneLevele != null)
                            {
                                for (int e2 = 0; e2 < myGloableScen[i].myGloableScenSceneLevele.Count; e2++)
                                {
                                    byte bytSub = myGloableScen[i].myGloableScenSceneLevele[e2].SubnetID;
                                    byte bytDev = myGloableScen[i].myGloableScenSceneLevele[e2].DeviceID;
                                    byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[e2].ZoneID;
                                    byte SceneID = (byte) myGloableScen[i].myGloableScenSceneLevele[e2].SceneID;
                                    string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[e2].DevicestrIP;
                                    byte[] arayParam = new byte[2];
                                    arayParam[0] = ZoneID;
                                    arayParam[1] = SceneID;
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = arayParam[0];
                                    CsConst.bytParam2 = arayParam[1];
                                    if (CsConst.mySends.AddBufToSndList(arayParam, 0,
                                        bytSub, bytDev, false, false, true, false, DevicestrIP,0))
                                    {
                                        myGloableScen[i].myGloableScenSceneLevele[e2].Time =
                                            CsConst.myReceiveTmp.myRevBuf[27]*256 +
                                            CsConst.myReceiveTmp.myRevBuf[28];
                                        myGloableScen[i].myGloableScenSceneLevele[e2].DaLiTime =
                                            CsConst.myReceiveTmp.myRevBuf[27];
                                    }
                                }
                            }
                        }
                    }
                    //显示到表格里面去。
                    for (int i = 0; i < myGloableScen.Count; i++)
                    {
                        //场景在这里显示。
                        //显示到表格里面去。
                        if (myGloableScen[i].myGloableScenSceneLevele != null)
                        {
                            for (int j = 0; j < myGloableScen[i].myGloableScenSceneLevele.Count; j++)
                            {
                                byte bytSub = myGloableScen[i].myGloableScenSceneLevele[j].SubnetID;
                                byte bytDev = myGloableScen[i].myGloableScenSceneLevele[j].DeviceID;
                                byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[j].ZoneID;
                                byte SceneID = (byte) myGloableScen[i].myGloableScenSceneLevele[j].SceneID;
                                string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[j].DevicestrIP;
                                string SceneRemark = ReadSceneRemark(ZoneID, SceneID, bytSub, bytDev, DevicestrIP);
                                string strSrcDeviceType = "";
                                if (CsConst.myOnlines.Find(p => p.bytSub == bytSub && p.bytDev == bytDev) != null)
                                {
                                    strSrcDeviceType =
                                        CsConst.myOnlines.Find(p => p.bytSub == bytSub && p.bytDev == bytDev).Remark;
                                }
                                int DevType = myGloableScen[i].myGloableScenSceneLevele[j].DeviceType;
                                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DevType))
                                {
                                    //如果是Dali调光回路/带地址类输出/8-54V调光回路/3-in-1 Detector/2-in-1 Detector，则要显示DAli的
                                    string TimeDaliStr = CsConst.arayDALITime[0];
                                    byte bytDaliTime = myGloableScen[i].myGloableScenSceneLevele[j].DaLiTime;
                                    if (bytDaliTime < CsConst.arayDALITime.Length)
                                    {
                                        TimeDaliStr = CsConst.arayDALITime[bytDaliTime];
                                    }
                                    object[] TmpObj = new object[]
                                    {
                                        bytSub.ToString(), bytDev.ToString(), strSrcDeviceType, ZoneID.ToString(),
                                        SceneID.ToString(), SceneRemark, CsConst.mstrInvalid, TimeDaliStr,
                                        myGloableScen[i].myGloableScenSceneLevele[j]
                                    };
                                    dgvScenes.Rows.Add(TmpObj);
                                }
                                else
                                {
                                    //mm:ss
                                    object[] TmpObj = new object[]
                                    {
                                        bytSub.ToString(), bytDev.ToString(), strSrcDeviceType, ZoneID.ToString(),
                                        SceneID.ToString(), SceneRemark,
                                        HDLPF.GetStringFromTime(myGloableScen[i].myGloableScenSceneLevele[j].Time, ":")
                                        ,CsConst.mstrInvalid,
                                        myGloableScen[i].myGloableScenSceneLevele[j]
                                    };
                                    dgvScenes.Rows.Add(TmpObj);
                                }
                            }
                        }
                        
                        // Same per-group percentage as DoWork, but passed through progressRptr
                        // instead of ReportProgress.
                        progressRptr.Report(Convert.ToInt16((Math.Round(i / (decimal)myGloableScen.Count, 2)) * 100));
                    }
                    isLoadScene = false;
                    tsbar.Value = 100;
                    SetControlEnable(true);
                }
                catch (Exception e)
                {
                    int lineIndex = e.StackTrace == null ? -1 : e.StackTrace.IndexOf("行号");
                    MessageBox.Show((lineIndex >= 0 ? e.StackTrace.Substring(lineIndex) : "") + e.Message.ToString());
                    isLoadScene = false;
                    SetControlEnable(true);
                }
            });
            return myRet;
        }

        /// <summary>
        /// Locks or unlocks the form for a pass. Callable from any thread, because it re-enters
        /// itself on the UI thread when needed.
        /// </summary>
        private void SetControlEnable(bool isEnable)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(SetControlEnable, isEnable);
                    return;
                }
                TimeTextTmp.Visible = false;
                ComboBoxTmp.Visible = false;
                // The progress bar is shown only while the controls are locked, so it appears
                // during a pass and hides afterwards.
                tsbar.Visible = !isEnable;
                btnReflash.Enabled = isEnable;
                btnSave.Enabled = isEnable;
                chkbNeedReadRemark.Enabled = isEnable;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Synchronous form of the save pass running on the caller's thread. It has the same flag
        /// check, channel count rules, device type order and early returns as DoWork with bytType
        /// 1, and sets tsbar directly.
        /// </summary>
        private void SaveSceneRunTime()
        {
            //已从dgvscene 将数据写入到了myGloableScen集合中了。
            //现在要遍历。采用Read读方式，逐条取出来保存。没有变化的，就不保存。
            try
            {
                for (int i = 0; i < myGloableScen.Count; i++)
                {
                    if (myGloableScen[i].myGloableScenSceneLevele != null)
                    {
                        for (int j = 0; j < myGloableScen[i].myGloableScenSceneLevele.Count; j++)
                        {
                            byte bytSub = myGloableScen[i].myGloableScenSceneLevele[j].SubnetID;
                            byte bytDev = myGloableScen[i].myGloableScenSceneLevele[j].DeviceID;
                            byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[j].ZoneID;
                            byte SceneID = (byte)myGloableScen[i].myGloableScenSceneLevele[j].SceneID;
                            string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[j].DevicestrIP;
                            int iDeviceType = myGloableScen[i].myGloableScenSceneLevele[j].DeviceType;
                            if (myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime)
                            {
                                if (CsConst.myOnlines.Where(p => p.bytSub == bytSub && p.bytDev == bytDev).Count() > 0)
                                {
                                    //按回路进行读Zone及保存;
                                    DevOnLine myOnline =
                                        CsConst.myOnlines.Where(p => p.bytSub == bytSub && p.bytDev == bytDev)
                                            .FirstOrDefault();
                                    //根据设备类型，取得回数
                                    int NeedDeviceLoop =
                                        DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
                                    if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(myOnline.DeviceType))
                                        NeedDeviceLoop = 12;
                                    else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(myOnline.DeviceType))
                                    {
                                        NeedDeviceLoop = 22; //2021-03-17增加
                                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(myOnline.DeviceType))
                                            NeedDeviceLoop = 20;
                                    }
                                    int DIndex = myOnline.intDIndex;
                                    if (OpenedDevices<Dimmer>(DIndex).Count() > 0)
                                    {
                                        Dimmer myDimmer = OpenedDevices<Dimmer>(DIndex).FirstOrDefault();
                                        if (myDimmer.myLightDimmerList == null ||
                                            myDimmer.myLightDimmerList.Count != NeedDeviceLoop ||
                                            myDimmer.TotalArea == 0)
                                        {
                                            if (!myDimmer.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                        }
                                        //保存
                                        if (!myDimmer.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                            myGloableScen[i].myGloableScenSceneLevele[j].Time, myGloableScen[i].myGloableScenSceneLevele[j].DaLiTime))
                                            return;
                                    }
                                    else if (OpenedDevices<Relay>(DIndex).Count() > 0)
                                    {
                                        Relay myRelay = OpenedDevices<Relay>(DIndex).FirstOrDefault();
                                        if (myRelay.myLightDimmerList == null ||
                                            myRelay.myLightDimmerList.Count != NeedDeviceLoop ||
                                            myRelay.TotalArea == 0)
                                        {
                                            if (!myRelay.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                        }
                                        //保存
                                        if (!myRelay.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                           myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                            return;
                                    }
                                    else if (OpenedDevices<DMX>(DIndex).Count() > 0)
                                    {
                                        DMX myDmx = OpenedDevices<DMX>(DIndex).FirstOrDefault();
                                        if (myDmx.myLightDimmerList == null ||
                                            myDmx.myLightDimmerList.Count != NeedDeviceLoop ||
                                            myDmx.TotalArea == 0)
                                        {
                                            if (!myDmx.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                        }
                                        //保存
                                        if (!myDmx.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                          myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                            return;
                                    }
                                    else if (OpenedDevices<LightDeviceWithZoneScene>(DIndex).Count() > 0)
                                    {
                                        LightDeviceWithZoneScene myMHRCU = OpenedDevices<LightDeviceWithZoneScene>(DIndex).FirstOrDefault();
                                        if (myMHRCU.myLightDimmerList == null ||
                                            myMHRCU.myLightDimmerList.Count != NeedDeviceLoop ||
                                            myMHRCU.TotalArea == 0)
                                        {
                                            if (!myMHRCU.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                        }
                                        //保存
                                        if (!myMHRCU.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                          myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                            return;
                                    }
                                    else if (OpenedDevices<DryContact>(DIndex).Count() > 0)
                                    {
                                        DryContact myMs04 = OpenedDevices<DryContact>(DIndex).FirstOrDefault();
                                        if (myMs04.myLightDimmerList == null ||
                                            myMs04.myLightDimmerList.Count != NeedDeviceLoop ||
                                            myMs04.TotalArea == 0)
                                        {
                                            if (!myMs04.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                        }
                                        //保存
                                        if (!myMs04.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                          myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                            return;
                                    }
                                    myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime = false;//已经无需保存了。
                                }
                            }
                        }
                    }
                    // Per-group progress written straight to the bar, for example i = 3 of 4
                    // giving 75.
                    tsbar.Value = Convert.ToInt16((Math.Round(i / (decimal)myGloableScen.Count, 2)) * 100);
                }
                tsbar.Value = 100;
                SetControlEnable(true);
            }
            catch (Exception)
            {
                SetControlEnable(true);
            }

        }

        /// <summary>
        /// Task-based form of the save pass. It repeats the same logic inside Task.Run and reports
        /// progress through progressRptr, then sets tsbar to 100 on success.
        /// </summary>
        private Task SaveSceneRunTime(IProgress<int> progressRptr)
        {
            Task myRet = Task.Run(() =>
            { 
                try
                {
                    for (int i = 0; i < myGloableScen.Count; i++)
                    {
                        if (myGloableScen[i].myGloableScenSceneLevele != null)
                        {
                            for (int j = 0; j < myGloableScen[i].myGloableScenSceneLevele.Count; j++)
                            {
                                byte bytSub = myGloableScen[i].myGloableScenSceneLevele[j].SubnetID;
                                byte bytDev = myGloableScen[i].myGloableScenSceneLevele[j].DeviceID;
                                byte ZoneID = myGloableScen[i].myGloableScenSceneLevele[j].ZoneID;
                                byte SceneID = (byte)myGloableScen[i].myGloableScenSceneLevele[j].SceneID;
                                string DevicestrIP = myGloableScen[i].myGloableScenSceneLevele[j].DevicestrIP;
                                int iDeviceType = myGloableScen[i].myGloableScenSceneLevele[j].DeviceType;
                                if (myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime)
                                {
                                    if (CsConst.myOnlines.Where(p => p.bytSub == bytSub && p.bytDev == bytDev).Count() > 0)
                                    {
                                        //按回路进行读Zone及保存;
                                        DevOnLine myOnline =
                                            CsConst.myOnlines.Where(p => p.bytSub == bytSub && p.bytDev == bytDev)
                                                .FirstOrDefault();
                                        //根据设备类型，取得回数
                                        int NeedDeviceLoop =
                                            DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
                                        if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(myOnline.DeviceType))
                                            NeedDeviceLoop = 12;
                                        else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(
                                            myOnline.DeviceType))
                                        {
                                            NeedDeviceLoop = 22; //2021-03-17增加
                                            if (
                                                HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(
                                                    myOnline.DeviceType))
                                                NeedDeviceLoop = 20;
                                        }
                                        int DIndex = myOnline.intDIndex;
                                        if (OpenedDevices<Dimmer>(DIndex).Count() > 0)
                                        {
                                            Dimmer myDimmer =
                                                OpenedDevices<Dimmer>(DIndex).FirstOrDefault();
                                            if (myDimmer.myLightDimmerList == null ||
                                                myDimmer.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myDimmer.TotalArea == 0)
                                            {
                                                if (!myDimmer.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myDimmer.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                                myGloableScen[i].myGloableScenSceneLevele[j].Time, myGloableScen[i].myGloableScenSceneLevele[j].DaLiTime))
                                                return;
                                        }
                                        else if (OpenedDevices<Relay>(DIndex).Count() > 0)
                                        {
                                            Relay myRelay = OpenedDevices<Relay>(DIndex).FirstOrDefault();
                                            if (myRelay.myLightDimmerList == null ||
                                                myRelay.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myRelay.TotalArea == 0)
                                            {
                                                if (!myRelay.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myRelay.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                               myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<DMX>(DIndex).Count() > 0)
                                        {
                                            DMX myDmx = OpenedDevices<DMX>(DIndex).FirstOrDefault();
                                            if (myDmx.myLightDimmerList == null ||
                                                myDmx.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myDmx.TotalArea == 0)
                                            {
                                                if (!myDmx.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myDmx.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<LightDeviceWithZoneScene>(DIndex).Count() > 0)
                                        {
                                            LightDeviceWithZoneScene myMHRCU = OpenedDevices<LightDeviceWithZoneScene>(DIndex).FirstOrDefault();
                                            if (myMHRCU.myLightDimmerList == null ||
                                                myMHRCU.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myMHRCU.TotalArea == 0)
                                            {
                                                if (!myMHRCU.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myMHRCU.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        else if (OpenedDevices<DryContact>(DIndex).Count() > 0)
                                        {
                                            DryContact myMs04 = OpenedDevices<DryContact>(DIndex).FirstOrDefault();
                                            if (myMs04.myLightDimmerList == null ||
                                                myMs04.myLightDimmerList.Count != NeedDeviceLoop ||
                                                myMs04.TotalArea == 0)
                                            {
                                                if (!myMs04.ReadZone(bytSub, bytDev, iDeviceType)) return;
                                            }
                                            //保存
                                            if (!myMs04.SysrunTime(bytSub, bytDev, iDeviceType, ZoneID, SceneID, myGloableScen[i].myGloableScenSceneLevele[j].LevelList,
                                              myGloableScen[i].myGloableScenSceneLevele[j].Time))
                                                return;
                                        }
                                        myGloableScen[i].myGloableScenSceneLevele[j].isSaveTime = false; //已经无需保存了。
                                    }
                                }
                            }
                        }
                        // Progress for the group just finished, computed from its zero-based index
                        // as in the other passes.
                        progressRptr.Report(Convert.ToInt16((Math.Round(i / (decimal)myGloableScen.Count, 2)) * 100));
                    }
                    tsbar.Value = 100;
                    SetControlEnable(true);
                }
                catch (Exception)
                {
                    SetControlEnable(true);
                }
            });
            return myRet;
        }


        /// <summary>
        /// Starts a write pass. The grid is not cleared, since the edits already live in the
        /// entries through CellValueChanged.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Must be set before RunWorkerAsync so DoWork takes the save branch.
            bytType = 1;
            tsbar.Value = 0;
            SetControlEnable(false);
            myBackgroundWorker = new BackgroundWorker();
            myBackgroundWorker.DoWork += myBackgroundWorker_DoWork;
            myBackgroundWorker.RunWorkerCompleted += myBackgroundWorker_RunWorkerCompleted;
            myBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Besides storing the flag, this shows the remark column only when checked; the grid is
        /// not reloaded until Refresh is clicked.
        /// </summary>
        private void chkbNeedReadRemark_CheckedChanged(object sender, EventArgs e)
        {
            isNeedReadSceneRemark = chkbNeedReadRemark.Checked;
            // clS2 is the remark column, which the designer hides by default.
            clS2.Visible = isNeedReadSceneRemark;
        }
    }
}
