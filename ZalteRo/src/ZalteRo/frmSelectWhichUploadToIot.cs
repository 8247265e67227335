/*
 * Shows the functions held in a shared IotCloud object as a checkbox grid, lets the user tick and
 * rename them, and prunes the object before closing. Load fills the grid from functions.devices,
 * skips entries with an empty spk, and colours rows by oid. Grid edits are written back into the
 * same object, keyed by the hidden Sid column, and isLoad silences those handlers while rows are
 * being added. The upload button removes unselected functions and the modules left without
 * functions, then raises a static upload flag.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmSelectWhichUploadToIot : Form
    {
        /// <summary>
        /// Holds the caller's object itself, so every change made here is visible to the caller
        /// after Close.
        /// </summary>
        public IotCloud myIotCloud = null;
        /// <summary>
        /// True only while Load adds rows, so CellValueChanged ignores the grid's own writes.
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// Cycled per oid group; the first group gets index 1, and index 0 is used only after
        /// wrapping past the tenth colour.
        /// </summary>
        private Color[] colorAry = { Color.LightCoral, Color.LightBlue, Color.LightCyan, Color.LightPink, Color.LightGoldenrodYellow, Color.LightSkyBlue, Color.LightSalmon, Color.LightGreen, Color.SteelBlue, Color.LightGray };



        /// <summary>
        /// A null argument leaves myIotCloud null; Load then adds no rows, and the upload button
        /// only sets the flag and closes.
        /// </summary>
        public frmSelectWhichUploadToIot(ref IotCloud tmp)
        {
            if (tmp != null)
            {
                myIotCloud = tmp;
            }

            //开启双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            InitializeComponent();

            //DataGridView 双缓冲
            Type dgvType = dgvTable.GetType();
            // DoubleBuffered is protected on Control, so reflection is the only way to turn it on
            // from outside the grid.
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgvTable, true, null);
        }

        private void frmSelectWhichUploadToIot_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            isLoad = true;
            try
            {
                int iColorID = 0;
                if (myIotCloud != null)
                {
                    if (myIotCloud.functions != null)
                    {
                        string oid = "";
                        for (int iFunc = 0; iFunc < myIotCloud.functions.devices.Count; iFunc++)//IOT上传功能--step2
                        {
                            // Without an earlier temporary save, every function starts ticked;
                            // after a temporary save, the stored choices are shown instead.
                            if (myIotCloud.isSaveTemporary == false)
                            {
                                myIotCloud.functions.devices[iFunc].isSelected = true;//为了方便后续操作,新打开的居然默认先选上！
                            }

                            // Functions without an spk are never listed and are forced to
                            // unselected, so the upload button will remove them.
                            if (myIotCloud.functions.devices[iFunc].spk == null || myIotCloud.functions.devices[iFunc].spk == "")
                            {
                                myIotCloud.functions.devices[iFunc].isSelected = false;
                            }
                            else
                            {
                                // The address cell reads two pairs of hex digits, e.g. "0A1F"
                                // becomes "10-31"; the device cell joins the module name with the
                                // model found for its device type.
                                dgvTable.Rows.Add(
                                    myIotCloud.functions.devices[iFunc].isSelected,
                                    (iFunc + 1),
                                    myIotCloud.functions.devices[iFunc].name,//function Name
                                    myIotCloud.functions.devices[iFunc].sid,
                                    myIotCloud.functions.devices[iFunc].spk,
                                    myIotCloud.modules.devices.Find(p => p.oid == myIotCloud.functions.devices[iFunc].oid).device_name + "(" + CsConst.myDeviceTypeLists.Find(Q => Q.DeviceType == Convert.ToInt64(myIotCloud.modules.devices.Find(p => p.oid == myIotCloud.functions.devices[iFunc].oid).deviceType)).Model + ")",
                                    Convert.ToInt32(myIotCloud.modules.devices.Find(p => p.oid == myIotCloud.functions.devices[iFunc].oid).addresses.Substring(0, 2), 16)
                                                + "-" +
                                     Convert.ToInt32(myIotCloud.modules.devices.Find(p => p.oid == myIotCloud.functions.devices[iFunc].oid).addresses.Substring(2, 2), 16));
                                // The colour changes whenever the oid differs from the previous
                                // listed row, so a module's rows share a colour only when they are
                                // adjacent.
                                if (oid != myIotCloud.functions.devices[iFunc].oid)//区分色块显示
                                {
                                    iColorID++;
                                    oid = myIotCloud.functions.devices[iFunc].oid;
                                    if (iColorID >= colorAry.Length) iColorID = 0;
                                }
                                for (int iCell = 0; iCell < dgvTable.ColumnCount; iCell++)
                                {
                                    dgvTable[iCell, dgvTable.RowCount - 1].Style.BackColor = colorAry[iColorID];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Also reached when the catch swallowed an error partway through filling.
            isLoad = false;
        }

        //DataGridView 操作复选框时就直接发生选中事件通知，无须等CurrentCellDirtyStateChanged事件（走完复选框操作流程后再发生）
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad == true) return;
                if (dgvTable.Rows.Count <= 0) return;//防止窗体加载后执行这个事件
                // Copies the edited value to every selected row; each copy raises this event
                // again, so those rows' functions are updated too.
                for (int i = 0; i < dgvTable.SelectedRows.Count; i++)
                {
                    dgvTable.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvTable[e.ColumnIndex, e.RowIndex].Value;
                }
                // The hidden Sid column is the only link from a grid row back to its function
                // entry.
                string sSid = dgvTable.Rows[e.RowIndex].Cells[clSid.Index].Value.ToString();
                if (e.ColumnIndex == 0)//复选--Selected
                {
                    if (myIotCloud.functions.devices.Find(p => p.sid == sSid) != null)
                    {
                        myIotCloud.functions.devices.Find(p => p.sid == sSid).isSelected = Convert.ToBoolean(dgvTable.Rows[e.RowIndex].Cells[0].Value);
                    }
                }
                // Column 2 is the editable Function Name, so renames go straight into the function
                // entry.
                if (e.ColumnIndex == 2)//修改功能名称--Function Name
                {
                    myIotCloud.functions.devices.Find(p => p.sid == sSid).name = dgvTable.Rows[e.RowIndex].Cells[2].Value.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                if (myIotCloud != null)
                {
                    // Stepping iFun back after RemoveAt stops the loop from skipping the entry
                    // that shifts into the freed index.
                    for (int iFun = 0; iFun < myIotCloud.functions.devices.Count; iFun++)
                    {
                        if (myIotCloud.functions.devices[iFun].isSelected == false || myIotCloud.functions.devices[iFun].spk == null || myIotCloud.functions.devices[iFun].spk == "")
                        {
                            myIotCloud.functions.devices.RemoveAt(iFun);
                            if (iFun >= 0)
                            {
                                iFun -= 1;
                            }
                        }
                    }

                    for (int iDev = 0; iDev < myIotCloud.modules.devices.Count; iDev++)//IOT上传模块IOT没有空间显示--step3
                    {
                        // Modules whose type is in the IP module list are always kept, even with
                        // no function left.
                        if (GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(Convert.ToInt32(myIotCloud.modules.devices[iDev].deviceType)))
                        {
                            continue;
                        }
                        // Other modules are dropped once no remaining function refers to their
                        // oid, so filtering functions first is required.
                        if (myIotCloud.functions.devices.Find(p => p.oid == myIotCloud.modules.devices[iDev].oid) == null)//把没有功能页的机械组件oid过滤
                        {
                            myIotCloud.modules.devices.RemoveAt(iDev);
                            if (iDev >= 0)
                            {
                                iDev -= 1;
                            }
                        }
                    }
                }
                // A static flag that is set even when myIotCloud is null or the loop above threw.
                RenvetoMqttG2.isSureToUploadForOneport = true;
                Close();
            }
            catch (Exception ex)
            {
                Close();
            }
        }

        //单击控件内任意地方复选框都能选中，
        private void dgvTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a checkbox click raise CellValueChanged immediately instead
            // of waiting for the cell to lose focus.
            this.dgvTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void chbOption_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvTable.Rows.Count == 0) return;
            for (int iRow = 0; iRow < dgvTable.Rows.Count; iRow++)
            {
                // Each write raises CellValueChanged, which updates that row's isSelected and also
                // copies the value onto selected rows.
                dgvTable[0, iRow].Value = chbOption.Checked;
            }
        }

        private void btnSaveToLoac_Click(object sender, EventArgs e)
        {
            // Only the flag is set; choices already written by the grid stay in the object, and
            // the next Load will not reset them to ticked.
            myIotCloud.isSaveTemporary = true;
            this.Close();
        }
    }
}
