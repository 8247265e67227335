namespace ZalteRo
{
    partial class FrmRS232BUS
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvCommand;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 布局：命令表(编号、备注)，底部读取、保存
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCommand = new System.Windows.Forms.DataGridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.dgvCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCommand.Name = "dgvCommand";
            this.dgvCommand.AllowUserToAddRows = false;
            this.dgvCommand.RowHeadersVisible = false;
            this.dgvCommand.Columns.Add("clID", "No.");
            this.dgvCommand.Columns.Add("clRemark", "Remark");
            this.dgvCommand.Columns[0].ReadOnly = true;
            this.dgvCommand.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCommand_CellValueChanged);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.Name = "pnlBottom";
            this.btnRead.Location = new System.Drawing.Point(8, 6);
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Location = new System.Drawing.Point(90, 6);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlBottom.Controls.Add(this.btnRead);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.dgvCommand);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FrmRS232BUS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmRS232BUS_Load);
            this.ResumeLayout(false);
        }
    }
}
