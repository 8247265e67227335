/*
 * Defines a grid control that builds its own twenty columns when it is constructed, so every
 * instance starts with the same layout. The columns are public fields. Host code can reach a
 * column through the field, through its Name or through its position, and the single AddRange call
 * in the constructor fixes that position. Hidden columns carry per-row data without drawing it.
 */
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// 功能列表(CommonFunctionControl 的 dgvFunction，defined nowhere，按调用写)：列的次序同它加的行：设备 GUID、选中、序号、
    /// 功能备注、场所、设备备注、设备型号、(未说明的开关)、通路、功能类型、子网、设备、功能地址、显示次序、两列状态，
    /// 之后是功能对象(或传感器类型)、设备对象、项目、显示次序(不显示)
    /// </summary>
    public class FunctionDataGridView : DataGridView
    {
        /// <summary>
        /// Field initializers run before the constructor body, so each column object already exists
        /// when AddRange adds it. Because these are instance fields, every grid gets its own column
        /// objects.
        /// </summary>
        public DataGridViewTextBoxColumn clFunctionDeviceGuid = new DataGridViewTextBoxColumn { Name = "clFunctionDeviceGuid", Visible = false };
        /// <summary>
        /// The Name values are the keys that Columns[name] and Cells[name] look up, so renaming one
        /// breaks any lookup that still uses the old string.
        /// </summary>
        public DataGridViewCheckBoxColumn clFunctionCheck = new DataGridViewCheckBoxColumn { Name = "clFunctionCheck", HeaderText = "" };
        public DataGridViewTextBoxColumn clFunctionIndex = new DataGridViewTextBoxColumn { Name = "clFunctionIndex", HeaderText = "No." };
        public DataGridViewTextBoxColumn clFunctionChannelRemark = new DataGridViewTextBoxColumn { Name = "clFunctionChannelRemark", HeaderText = "Function" };
        public DataGridViewTextBoxColumn clFunctionZone = new DataGridViewTextBoxColumn { Name = "clFunctionZone", HeaderText = "Zone" };
        public DataGridViewTextBoxColumn clFunctionDeviceName = new DataGridViewTextBoxColumn { Name = "clFunctionDeviceName", HeaderText = "Device" };
        public DataGridViewTextBoxColumn clFunctionDeviceCatalog = new DataGridViewTextBoxColumn { Name = "clFunctionDeviceCatalog", HeaderText = "Model" };
        /// <summary>
        /// 加的行都为 false，用处没有说明
        /// </summary>
        public DataGridViewTextBoxColumn clFunctionFlag = new DataGridViewTextBoxColumn { Name = "clFunctionFlag", Visible = false };
        public DataGridViewTextBoxColumn clFunctionPath = new DataGridViewTextBoxColumn { Name = "clFunctionPath", HeaderText = "Path" };
        public DataGridViewTextBoxColumn clFunctionType = new DataGridViewTextBoxColumn { Name = "clFunctionType", HeaderText = "Type" };
        public DataGridViewTextBoxColumn clFunctionSubnetID = new DataGridViewTextBoxColumn { Name = "clFunctionSubnetID", HeaderText = "Subnet ID" };
        public DataGridViewTextBoxColumn clFunctionDeviceID = new DataGridViewTextBoxColumn { Name = "clFunctionDeviceID", HeaderText = "Device ID" };
        public DataGridViewTextBoxColumn clFunctionLoopID = new DataGridViewTextBoxColumn { Name = "clFunctionLoopID", HeaderText = "Address" };
        /// <summary>
        /// Visible false only stops a column from being drawn. Its cells still keep whatever values
        /// the rows are given, which is how the hidden columns carry data.
        /// </summary>
        public DataGridViewTextBoxColumn clFunctionOrder = new DataGridViewTextBoxColumn { Name = "clFunctionOrder", Visible = false };
        public DataGridViewTextBoxColumn clFunctionState = new DataGridViewTextBoxColumn { Name = "clFunctionState", Visible = false };
        public DataGridViewTextBoxColumn clFunctionStatus = new DataGridViewTextBoxColumn { Name = "clFunctionStatus", HeaderText = "Status" };
        /// <summary>
        /// A text box column's cells can hold any object as their Value, not only strings. While
        /// the column is hidden, that value is never formatted for display.
        /// </summary>
        public DataGridViewTextBoxColumn clFunctionObject = new DataGridViewTextBoxColumn { Name = "clFunctionObject", Visible = false };
        public DataGridViewTextBoxColumn clFunctionDeviceObject = new DataGridViewTextBoxColumn { Name = "clFunctionDeviceObject", Visible = false };
        public DataGridViewTextBoxColumn clFunctionProject = new DataGridViewTextBoxColumn { Name = "clFunctionProject", Visible = false };
        public DataGridViewTextBoxColumn clFunctionEnum = new DataGridViewTextBoxColumn { Name = "clFunctionEnum", Visible = false };

        /// <summary>
        /// 不是多选列表(宿主设的，这里只保存)
        /// </summary>
        public bool isUnMultiSys { get; set; }

        /// <summary>
        /// 显示场所选择(宿主设的，这里只保存)
        /// </summary>
        public bool isShowZoneChoose { get; set; }

        public FunctionDataGridView()
        {
            // With adding turned off, the grid has no trailing blank row, so Rows.Count equals the
            // number of rows that code has added.
            AllowUserToAddRows = false;
            // Users cannot remove rows with the Delete key, but code can still remove them.
            AllowUserToDeleteRows = false;
            // With row headers hidden and the GUID column invisible, the check box column is the
            // leftmost column the user sees.
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // AddRange gives each column its index in array order, starting at 0 with the hidden
            // GUID column. A row added with a positional array of values must list them in this
            // same order, so moving one column here shifts every value after it.
            Columns.AddRange(new DataGridViewColumn[] { clFunctionDeviceGuid, clFunctionCheck, clFunctionIndex, clFunctionChannelRemark, clFunctionZone,
                clFunctionDeviceName, clFunctionDeviceCatalog, clFunctionFlag, clFunctionPath, clFunctionType, clFunctionSubnetID, clFunctionDeviceID,
                clFunctionLoopID, clFunctionOrder, clFunctionState, clFunctionStatus, clFunctionObject, clFunctionDeviceObject, clFunctionProject, clFunctionEnum });
        }
    }
}
