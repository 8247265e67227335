/*
 * Lists a project's device functions and its target templates in a grid that the user can filter
 * and tick. Changing either combo box, or clicking the search box image, calls StarThreadLoadList,
 * which clears the grid and runs BackgroundWorkerTmp. The worker walks the devices in subnet and
 * device ID order, asks CheckFunctionInDevice for each device's functions, filters them by the
 * cached function text, the search text, the device filter and group mode, and hands each match to
 * ShowNodeFunctionList. A request made while the worker is busy cancels it and sets isStop, so the
 * completed handler starts a fresh run.
 */
#region NAMESPACE

using NPOI.HSSF.Record;
using NPOI.HSSF.Record.Chart;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace DeviceCommon
{
    /// <summary>
    /// sensor control function add control except for siren and sensor
    /// </summary>
    public partial class CommonFunctionControl : CommonUserControl.CustomUserControl
    {
        private CommonUserControl.UserPaintPanel pnlFunction1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private CommonUserControl.CustomRoundPathPanel pnlFloorAndRoom;
        private PictureBox pic1;
        private Label lbFoorAndRoom;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        public CommonUserControl.ImageCombo cbFunction;
        private CommonUserControl.UserPaintPanel pnlTitle;
        private CommonUserControl.UserCheckBox lbFilterRemark;
        private CommonUserControl.ImageCombo cbDevice;
        private CommonUserControl.UserPaintPanel pnlFunction2;
        private CommonUserControl.CustomMenuStripMenuItem tsmReverseSelection;
        private ContextMenuStrip cmsDev;
        private PictureBox picTmp;
        private ContextMenuStrip cmsFloorAndRoom;
        private CommonUserControl.UserStringComboBox txtSearch;
        public CommonUserControl.CustomButton btnOff;
        public Label lbHint;
        public CommonUserControl.CustomButton btnAdd;
        private IContainer components = null;

        /// <summary>
        /// Project passed to CheckFunctionInDevice for every device during a load; set by the
        /// constructor before InitializeComponent runs.
        /// </summary>
        public CompanyProject CompanyProjectTmp { get; set; }
        private ProjectStruct _ProjectStructTmp = null;
        public event EventHandler AddOnEvent;
        public event EventHandler AddOffEvent;
        /// <summary>
        /// Copy of cbFunction.Text taken when the selection changes; the background worker compares
        /// function types against this copy rather than reading the combo box.
        /// </summary>
        private String strcbFunctionText { get; set; }

        /// <summary>
        /// Source of myDeviceList and myTargetTemplate for the worker; the worker reads it without
        /// a null check, so it must be assigned before any load starts.
        /// </summary>
        public ProjectStruct ProjectStructTmp
        {
            get
            {
                return _ProjectStructTmp;
            }
            set
            {
                _ProjectStructTmp = value;
                // Every assignment, even of the same object, reruns LoadDeviceInfo.
                LoadDeviceInfo();
            }
        }

        public bool isLoadAllFunction { get; set; }

        private bool isProjectDevcieSelected {
            get
            {
                return _isProjectDevcieSelected;
            }
            set
            {
                _isProjectDevcieSelected = value;
            }
        }

        private Guid CurrentSelectedZoneGuid;

        /// <summary>
        /// Setting this writes the value into the check column of every row currently in
        /// dgvFunction, so rows added later by a load are not affected.
        /// </summary>
        private bool isSelectAll
        {
            get
            {
                return _isSelectAll;
            }
            set
            {
                _isSelectAll = value;
                if (this != null)
                {
                    for (int i = 0; i < dgvFunction.RowCount; i++)
                    {
                        dgvFunction.Rows[i].Cells[dgvFunction.clFunctionCheck.Index].Value = _isSelectAll;
                    }
                }
            }
        }

        /// <summary>
        /// When true, only light-type functions are listed, target templates are skipped, and the
        /// Off button's visibility is left alone.
        /// </summary>
        public bool isGroupControlFunction { get; set; }

        /// <summary>
        /// A null filter, or one with a null DeviceBasicTmp, lists every device; otherwise only the
        /// device equal to DeviceBasicTmp is listed and templates are left out.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        ProjectDeviceFilter ProjectDeviceFilterTmp = new ProjectDeviceFilter();

        /// <summary>
        /// While true, combo box changes do not start a reload.
        /// </summary>
        bool isLoad = false;
        float f1 = 10f; float LineLeft = 11f;

        bool _isProjectDevcieSelected = true;

        public CommonFunctionControl(CompanyProject company)
        {
            CompanyProjectTmp = company;
            // The company is stored first so that anything run during InitializeComponent can
            // already see it.
            InitializeComponent();
        }

        public void SetCurrentDeviceType(AddTargetType type)
        {
            // Rebuilds the function choices through LoadFunctionItems and does not start a list
            // load itself.
            LoadFunctionItems();
        }

        bool isLoadDeviceList = false;
        List<DeviceBasic> ProjectDeviceList = new List<DeviceBasic>();
        bool _isSelectAll = false;
        /// <summary>
        /// Target type passed to CheckFunctionInDevice for every device during a load.
        /// </summary>
        AddTargetType AddTargetTypeTmp = AddTargetType.LinkGatewayScene;
        public FunctionDataGridView dgvFunction = new FunctionDataGridView();
        private void txtSearch_ImageClickEvent(object obj, EventArgs e)
        {
            StarThreadLoadList();
        }

        /// <summary>
        /// Set when a load is requested while the worker is busy; it makes the running loops exit
        /// and causes RunWorkerCompleted to start a new load.
        /// </summary>
        bool isStop = false;
        BackgroundWorker BackgroundWorkerTmp;
        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the ticks on the rows that are still shown, before the list is reloaded.
            isSelectAll = false;
            // Cached here on the UI thread so that DoWork has a stable value to compare against.
            strcbFunctionText = cbFunction.Text;
            if (!isGroupControlFunction)
            {
                // Hides the Off button for two specific language entries; entry 343 is the one the
                // loader treats as matching every function type.
                if (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[1494].CurrentDisplay ||
                    strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[343].CurrentDisplay)
                {
                    btnOff.Visible = false;
                }
                else
                {
                    btnOff.Visible = true;
                }
            }
            // Skipped during initial loading so that filling the combo does not trigger a load.
            if (isLoad) return;
            StarThreadLoadList();
        }
        /// <summary>
        /// Creates the worker lazily on the first call. Later calls either start it or, if it is
        /// busy, request cancellation and leave the restart to RunWorkerCompleted.
        /// </summary>
        public void StarThreadLoadList()
        {
            if (BackgroundWorkerTmp == null)
            {
                isLoadAllFunction = true;
                BackgroundWorkerTmp = new BackgroundWorker();
                BackgroundWorkerTmp.WorkerSupportsCancellation = true;
                BackgroundWorkerTmp.DoWork += new DoWorkEventHandler(BackgroundWorkerTmp_DoWork);
                BackgroundWorkerTmp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerTmp_RunWorkerCompleted);
            }
            // Rows are cleared here on the UI thread only when a run actually starts; a cancelled
            // run's rows stay until the restarted run clears them.
            if (!BackgroundWorkerTmp.IsBusy)
            {
                isStop = false;
                dgvFunction.Rows.Clear();
                BackgroundWorkerTmp.RunWorkerAsync();
            }
            else
            {
                BackgroundWorkerTmp.CancelAsync();
                // The flag is set after CancelAsync so the loops, which check both signals, stop
                // at the next item.
                isStop = true;
            }
        }
        private void BackgroundWorkerTmp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completes the cancel-and-restart cycle: the second call finds the worker idle,
            // resets isStop to false, clears the grid and runs the load with the latest filter
            // values.
            if (isStop)
            {
                StarThreadLoadList();
            }
        }
        /// <summary>
        /// Any exception is caught and written to the debug output, so a failure ends the run
        /// quietly and leaves whatever rows were already shown.
        /// </summary>
        private void BackgroundWorkerTmp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Works on a sorted copy. For example, devices with subnet and device IDs (2,1),
                // (1,5) and (1,3) are visited as (1,3), (1,5), (2,1).
                List<DeviceBasic> tmpSortDeviceList = ProjectStructTmp.myDeviceList.OrderBy(p => p.SubnetID).ThenBy(p => p.DeviceID).ToList();
                for (int di = 0; di < tmpSortDeviceList.Count; di++)
                {
                    // Both stop signals are checked before each device and before each function,
                    // so a cancel takes effect between items and never partway through one.
                    if (isStop)
                    {
                        break;
                    }
                    if (BackgroundWorkerTmp.CancellationPending)
                    {
                        break;
                    }
                    // Gateways whose objects.device_model equals either of the two listed model
                    // strings are skipped entirely, together with all their functions.
                    if (tmpSortDeviceList[di] is GateWayCommon && (tmpSortDeviceList[di] as GateWayCommon).objects != null && (tmpSortDeviceList[di] as GateWayCommon).objects.device_model != null &&
                        ((tmpSortDeviceList[di] as GateWayCommon).objects.device_model == "TMC-R5" || (tmpSortDeviceList[di] as GateWayCommon).objects.device_model == "LMA1-SR1"))
                    {
                        continue;
                    }

                    // With no device filter every device passes; otherwise only the device equal
                    // to the filter's DeviceBasicTmp is examined.
                    if (ProjectDeviceFilterTmp == null || ProjectDeviceFilterTmp.DeviceBasicTmp == null || tmpSortDeviceList[di].Equals(ProjectDeviceFilterTmp.DeviceBasicTmp))
                    {
                        // Returns every function target of one device; the list is emptied once
                        // the device has been processed.
                        List<FunctionTargetInfo> tmpFunctionTargetInfos = CheckFunctionInDevice(BackgroundWorkerTmp, CompanyProjectTmp, ProjectStructTmp, tmpSortDeviceList[di], AddTargetTypeTmp);
                        foreach (FunctionTargetInfo temp in tmpFunctionTargetInfos)
                        {
                            if (isStop)
                            {
                                break;
                            }
                            if (BackgroundWorkerTmp.CancellationPending)
                            {
                                break;
                            }
                            // Entries without a device are never shown.
                            if (temp.DeviceBasicTmp != null)
                            {
                                if (ProjectDeviceFilterTmp != null)
                                {
                                    // With FilterEmptyRemark set, entries whose name is null,
                                    // empty or only whitespace are dropped.
                                    if (ProjectDeviceFilterTmp.FilterEmptyRemark && (temp.Name == null || temp.Name.Trim() == ""))
                                    {
                                        continue;
                                    }
                                }
                                #region Temp solution
                                //modify FunctionBasic Type, for fix old project
                                {
                                    // Applies only to DALI dimmer device types with a light
                                    // function on loop 65 or above. Such functions have their Type
                                    // rewritten in place before filtering, so the type comparison
                                    // below sees the corrected value.
                                    if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceBasicTmp.DeviceType) && temp.FunctionBasicTmp != null && temp.FunctionBasicTmp is LightBasic && temp.FunctionBasicTmp.LoopID >= 65)
                                    {
                                        if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(temp.DeviceBasicTmp.DeviceType))
                                        {
                                            Dimmer Dimmer_Device = ((Dimmer)temp.DeviceBasicTmp);
                                            if (Dimmer_Device.DALIGroupLists.Count > 0)
                                            {
                                                // A loop maps to the DALI group whose id is the loop
                                                // minus 64; for example, loop 66 looks up group id
                                                // 2. If no group matches, the Type stays unchanged.
                                                if (Dimmer_Device.DALIGroupLists.Where(P => P.id == (temp.FunctionBasicTmp.LoopID - 64)).FirstOrDefault() != null)
                                                {
                                                    Dimmer.DALIGroupObj DALIGroupObj_ = Dimmer_Device.DALIGroupLists.Where(P => P.id == (temp.FunctionBasicTmp.LoopID - 64)).FirstOrDefault();
                                                    // Group function types 2 to 7 map to DALI, RGB,
                                                    // RGBW, RGBCW, RGBWAF and XY respectively; any other
                                                    // value falls back to LightDimming.
                                                    if (DALIGroupObj_.bytFunctionType == 2)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightDALI;
                                                    }
                                                    else if (DALIGroupObj_.bytFunctionType == 3)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGB;
                                                    }
                                                    else if (DALIGroupObj_.bytFunctionType == 4)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGBW;
                                                    }
                                                    else if (DALIGroupObj_.bytFunctionType == 5)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGBCW;
                                                    }
                                                    else if (DALIGroupObj_.bytFunctionType == 6)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGBWAF;
                                                    }
                                                    else if (DALIGroupObj_.bytFunctionType == 7)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightXY;
                                                    }
                                                    else
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightDimming;
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // For other DALI dimmer types the new Type follows the
                                            // selected function text instead of the device's group
                                            // data, so the same function can be retyped
                                            // differently on different loads.
                                            if (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[134].CurrentDisplay || strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[343].CurrentDisplay)

                                            {
                                                if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightDimming)
                                                {
                                                    temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightDimming;
                                                }
                                            }
                                            else if (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[543].CurrentDisplay)
                                            {
                                                if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightDALI)
                                                {
                                                    temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightDALI;
                                                }
                                            }
                                            // DALINew2 dimmer types can also be switched to RGB,
                                            // RGBCW or RGBWAF, matched against one language entry
                                            // or the literal texts.
                                            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(temp.DeviceBasicTmp.DeviceType))
                                            {
                                                if (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[544].CurrentDisplay)
                                                {
                                                    if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGB)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGB;
                                                    }
                                                }
                                                else if (strcbFunctionText == ("RGBCW"))/*RGBCW*/
                                                {
                                                    if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBCW)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGBCW;
                                                    }
                                                }
                                                else if (strcbFunctionText == ("RGBWAF"))/*RGBWAF*/
                                                {
                                                    if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBWAF)
                                                    {
                                                        temp.FunctionBasicTmp.Type = CommonEnum.FunctionList.LightRGBWAF;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                #endregion
                                // Entry 343 lets every function type through; otherwise the
                                // trimmed FunctionType must equal the trimmed selection exactly. A
                                // null selection shows nothing.
                                if (strcbFunctionText != null && (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[343].CurrentDisplay /*All*/ || temp.FunctionType.Trim() == strcbFunctionText.Trim()))
                                {
                                    // An empty search shows everything. Otherwise the name must
                                    // contain the search text, or the search text must contain a
                                    // non-blank name. For example, searching "Hall" matches "Hall
                                    // Light", and searching "Hall Light 2" also matches "Hall
                                    // Light". Both checks are case-sensitive.
                                    if (txtSearch.Text.Trim() == "" || (txtSearch.Text.Trim() != "" && temp.Name != null && temp.Name.Contains(txtSearch.Text)) || (temp.Name != null && temp.Name.Trim() != "" && txtSearch.Text.Contains(temp.Name)))
                                    {
                                        // In group control mode only entries that carry a function
                                        // and whose Type is one of the nine light types listed are
                                        // kept.
                                        if (isGroupControlFunction == true && temp.FunctionBasicTmp == null)
                                        {
                                            continue;
                                        }
                                        if (isGroupControlFunction == true && temp.FunctionBasicTmp != null)
                                        {
                                            if (temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightSwitch && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightDimming && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightDALI && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightCCT &&
                                                temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGB && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBW && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBCW &&
                                                temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBWAF && temp.FunctionBasicTmp.Type != CommonEnum.FunctionList.LightRGBWY)
                                            {
                                                continue;
                                            }
                                        }
                                        ShowNodeFunctionList(temp.FunctionBasicTmp, temp.DeviceBasicTmp, temp.PanelControEnumTmp, temp.Name, temp.iSensorType, temp.DrycontactID);
                                    }
                                }
                            }
                        }
                        // Empties the per-device list from the end and forces a collection after
                        // each device, so one device's targets are released before the next device
                        // is processed.
                        if (tmpFunctionTargetInfos != null && tmpFunctionTargetInfos.Count > 0)
                        {
                            for (int Cnt = tmpFunctionTargetInfos.Count - 1; Cnt >= 0; Cnt--)
                            {
                                FunctionTargetInfo tmpFunctionTargetInfos_ = tmpFunctionTargetInfos[Cnt];
                                tmpFunctionTargetInfos.RemoveAt(Cnt);
                                tmpFunctionTargetInfos_ = null;
                            }
                            GC.Collect();
                        }     //return memory
                    }

                }
                // Templates are appended after all device functions, and only outside group
                // control mode.
                if (!isGroupControlFunction)
                {
                    for (int i = 0; i < ProjectStructTmp.myTargetTemplate.Count; i++)
                    {
                        // Any device filter with a device set stops the template pass at once, so
                        // filtering by device shows only that device's functions.
                        if (ProjectDeviceFilterTmp != null && ProjectDeviceFilterTmp.DeviceBasicTmp != null)
                        {
                            break;
                        }
                        if (isStop)
                        {
                            break;
                        }
                        if (BackgroundWorkerTmp.CancellationPending)
                        {
                            break;
                        }
                        TargetTemplate tttemp = ProjectStructTmp.myTargetTemplate[i];

                        // Templates use the same match-all entry and search rules as functions,
                        // but compare strFunction without trimming.
                        if (strcbFunctionText == CommonUserControl.ControlCommonCscont.myLanguageList[343].CurrentDisplay/*"All"*/ || tttemp.strFunction == strcbFunctionText)
                        {
                            // Template rows are passed with no device, the Invalid control value,
                            // an empty name, sensor type 0 and dry contact 1.
                            if (txtSearch.Text.Trim() == "" || (txtSearch.Text.Trim() != "" && tttemp.Name.Contains(txtSearch.Text)) || (tttemp.Name.Trim() != "" && txtSearch.Text.Contains(tttemp.Name)))
                                ShowNodeFunctionList(tttemp, null, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, "", 0, 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so RunWorkerCompleted receives no error and the
                // restart through isStop still works.
                Debug.WriteLine(ex.ToString());
            }

        }
        /// <summary>
        /// Same reload path as the function combo, and equally suppressed while isLoad is true.
        /// </summary>
        private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            StarThreadLoadList();
        }
        /// <summary>
        /// Static helper that appends one FunctionTargetInfo built from the given values; Name is
        /// not assigned, and the sensor type and dry contact default to 0 and 1.
        /// </summary>
        public static void AddFunctionToStruct(ref List<FunctionTargetInfo> list, FunctionBasic function, DeviceBasic device, CommonEnum.InvalidFunctionAndTargetAddDefine tmpControlTargetsPanelControlEnum, int iSensorType = 0, int iDryContact = 1)
        {
            FunctionTargetInfo tmp = new FunctionTargetInfo();
            tmp.FunctionBasicTmp = function;
            tmp.DeviceBasicTmp = device;
            tmp.PanelControEnumTmp = tmpControlTargetsPanelControlEnum;
            tmp.iSensorType = iSensorType;
            tmp.DrycontactID = iDryContact;
            list.Add(tmp);
        }
    }
}
