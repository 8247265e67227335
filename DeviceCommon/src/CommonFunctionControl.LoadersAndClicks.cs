/*
 * Fills the device drop-down and resets the function type filter, then handles clicks on the
 * function grid: one click toggles a row's check, a double-click checks a row and adds it, and a
 * menu item inverts every check. isLoad stays true while the device list is filled or the function
 * type is reset, and is cleared before the list reload starts. The add and off buttons only raise
 * AddOnEvent or AddOffEvent, so subscribers decide what to do with the checked rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// CommonFunctionControl 缺的部分(defined nowhere，按调用写)：设备表和功能表的装入、行的点击，工作线程加行用的委托
    /// </summary>
    public partial class CommonFunctionControl
    {
        private delegate void dlgSetStatus(object[] obj);

        /// <summary>
        /// 设备下拉表：第一项为全部，之后是项目的设备(按子网、设备号)
        /// </summary>
        private void LoadDeviceInfo()
        {
            isLoad = true;
            cbDevice.Items.Clear();
            ProjectDeviceList.Clear();
            // Index 0 is always the "all" entry, so device i in ProjectDeviceList sits at combo
            // index i+1.
            cbDevice.Items.Add(CommonUserControl.ControlCommonCscont.myLanguageList[343].CurrentDisplay);
            if (_ProjectStructTmp != null)
            {
                // Sorted by subnet, then device ID, so that 1-3 comes before 2-1;
                // ProjectDeviceList keeps the same order as the combo items that follow.
                ProjectDeviceList.AddRange(_ProjectStructTmp.myDeviceList.OrderBy(p => p.SubnetID).ThenBy(p => p.DeviceID));
                foreach (DeviceBasic device in ProjectDeviceList)
                    cbDevice.Items.Add(device.SubnetID.ToString() + "-" + device.DeviceID.ToString() + " " + device.Remark);
            }
            // This selection runs while isLoad is still true, even when no project is loaded and
            // "all" is the only item.
            cbDevice.SelectedIndex = 0;
            isLoadDeviceList = true;
            isLoad = false;
        }

        /// <summary>
        /// 功能类型选全部(第一项)，再重列功能
        /// </summary>
        private void LoadFunctionItems()
        {
            isLoad = true;
            // The count check matters because setting SelectedIndex to 0 on an empty combo throws.
            if (cbFunction.Items.Count > 0) cbFunction.SelectedIndex = 0;
            // The text is read after the reset, and isLoad is cleared before the list reload
            // starts.
            strcbFunctionText = cbFunction.Text;
            isLoad = false;
            StarThreadLoadList();
        }

        /// <summary>
        /// 点选中列时勾上或去掉这一行
        /// </summary>
        private void DgvFunction_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the check column are ignored;
            // Convert.ToBoolean turns a null cell value into false, so an unset cell becomes
            // checked.
            if (e.RowIndex < 0 || e.ColumnIndex != dgvFunction.clFunctionCheck.Index) return;
            dgvFunction[e.ColumnIndex, e.RowIndex].Value = !Convert.ToBoolean(dgvFunction[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// 双击一行：勾上它，同按添加
        /// </summary>
        private void dgvFunction_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // A double-click always sets the check to true and never toggles it, then runs the
            // same path as the add button.
            dgvFunction[dgvFunction.clFunctionCheck.Index, e.RowIndex].Value = true;
            btnAdd_Click(btnAdd, EventArgs.Empty);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddOnEvent != null) AddOnEvent(this, e);
        }

        private void btnOff_Click(object sender, EventArgs e)
        {
            if (AddOffEvent != null) AddOffEvent(this, e);
        }

        /// <summary>
        /// 反选：每行的勾反过来
        /// </summary>
        private void tsmReverseSelection_Click(object sender, EventArgs e)
        {
            // Each row is inverted separately, so checked rows become unchecked and unchecked rows
            // become checked.
            for (int i = 0; i < dgvFunction.RowCount; i++)
                dgvFunction[dgvFunction.clFunctionCheck.Index, i].Value = !Convert.ToBoolean(dgvFunction[dgvFunction.clFunctionCheck.Index, i].Value);
        }
    }
}
