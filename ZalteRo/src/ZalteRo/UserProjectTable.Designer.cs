using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class UserProjectTable
    {
        public DataGridView dgvTable;

        private void InitializeComponent()
        {
            this.dgvTable = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.BackgroundColor = Color.White;
            this.dgvTable.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "clSelect", HeaderText = "", Width = 30 });
            string[] names = new string[] { "clFloor", "clRoom", "clDeviceType", "clModel", "clDescription", "clSubnet", "clDevice",
                "clChannel", "clName", "clDeviceTypeNo", "clIndex", "clModel2", "clDescription2", "clRemark", "clFlag1", "clFlag2", "clControlType" };
            foreach (string name in names)
            {
                this.dgvTable.Columns.Add(name, name.Substring(2));
            }
            this.dgvTable.Columns["clFloor"].Visible = false;
            this.dgvTable.Columns["clRoom"].Visible = false;
            this.dgvTable.Columns["clDeviceTypeNo"].Visible = false;
            this.dgvTable.Columns["clModel2"].Visible = false;
            this.dgvTable.Columns["clDescription2"].Visible = false;
            this.dgvTable.Columns["clFlag1"].Visible = false;
            this.dgvTable.Columns["clFlag2"].Visible = false;
            this.dgvTable.Columns["clControlType"].Visible = false;
            this.dgvTable.Dock = DockStyle.Fill;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // UserProjectTable
            // 
            this.Controls.Add(this.dgvTable);
            this.Name = "UserProjectTable";
            this.Size = new Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
