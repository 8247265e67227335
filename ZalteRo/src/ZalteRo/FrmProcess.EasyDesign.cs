/*
 * Exports the design window's remark lists when the form is shown. Every row of the lighting,
 * relay, DMX, curtain, music and button grids goes into one DataTable, which is written as an
 * Excel file. Each grid's rows are also recorded as channel, subnet, device and DIndex numbers.
 * The form closes itself after the export, and if its owner is not an FrmEasyDesign it only
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 导出目标创建窗口的备注列表：各设备表格的通道(通道、子网、设备、备注、型号、设备名)写成一个 Excel 文件，
    /// 文件名在 CsConst.mstrInputString，文件夹在 CsConst.mstcurCardID；导出的行也记在 CsConst.bytAryTmp(每个表格一组：通道、子网、设备、DIndex)
    /// </summary>
    public partial class FrmProcess : Form
    {
        private readonly FrmEasyDesign frmEasyDesign;

        public FrmProcess(Form frmOwner)
        {
            frmEasyDesign = frmOwner as FrmEasyDesign;
            this.ClientSize = new Size(384, 46);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmProcess";
            // This constructor does not call InitializeComponent, so the form has no progress bar
            // and only the export handler runs on Shown.
            this.Shown += new EventHandler(FrmProcess_ShownExport);
        }

        private void FrmProcess_ShownExport(object sender, EventArgs e)
        {
            if (frmEasyDesign != null)
            {
                DataTable dt = new DataTable("Remark");
                foreach (string strName in new[] { "Channel", "Subnet ID", "Device ID", "Remark", "Model", "Device name" })
                    dt.Columns.Add(strName);
                foreach (DataGridView dgv in new DataGridView[] { frmEasyDesign.dgvLighting, frmEasyDesign.dgvRelay, frmEasyDesign.dgvDMX,
                    frmEasyDesign.dgvCurtain, frmEasyDesign.dgvMusic, frmEasyDesign.dgvButton })
                {
                    System.Collections.Generic.List<int[]> rows = new System.Collections.Generic.List<int[]>();
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        dt.Rows.Add(row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value,
                            Convert.ToString(row.Cells[5].Value).Split('\r')[0]);
                        int intChannel, intSubnet, intDevice, DIndex;
                        // TryParse leaves 0 in any value that is empty or not a number; the DIndex
                        // is read from column 7.
                        int.TryParse(Convert.ToString(row.Cells[0].Value), out intChannel);
                        int.TryParse(Convert.ToString(row.Cells[1].Value), out intSubnet);
                        int.TryParse(Convert.ToString(row.Cells[2].Value), out intDevice);
                        int.TryParse(Convert.ToString(row.Cells[7].Value), out DIndex);
                        rows.Add(new int[] { intChannel, intSubnet, intDevice, DIndex });
                    }
                    // Each grid adds one list, even an empty one, so the groups keep the order of
                    // the grids above.
                    if (CsConst.bytAryTmp != null) CsConst.bytAryTmp.Add(rows);
                }
                ExcelUtility.DataTableToExcel(dt, Path.Combine(CsConst.mstcurCardID, CsConst.mstrInputString));
            }
            this.Close();
        }
    }
}
