namespace ZalteRo
{
    partial class UserComSensorControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gBSelect = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.gBfill = new System.Windows.Forms.Panel();
            this.plselect = new System.Windows.Forms.Panel();
            this.dgvSensor = new System.Windows.Forms.DataGridView();
            this.clSensor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChnlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gBSelect.SuspendLayout();
            this.gBfill.SuspendLayout();
            this.plselect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSensor)).BeginInit();
            this.SuspendLayout();
            // 
            // gBSelect
            // 
            this.gBSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gBSelect.Controls.Add(this.lbRemark);
            this.gBSelect.Controls.Add(this.rb2);
            this.gBSelect.Controls.Add(this.rb1);
            this.gBSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBSelect.Location = new System.Drawing.Point(0, 0);
            this.gBSelect.Name = "gBSelect";
            this.gBSelect.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.gBSelect.Size = new System.Drawing.Size(450, 35);
            this.gBSelect.TabIndex = 1;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(282, 11);
            this.lbRemark.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(149, 12);
            this.lbRemark.TabIndex = 2;
            this.lbRemark.Text = "仅支持HDL-MASTH.2C传感器";
            this.lbRemark.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(146, 11);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(71, 16);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "External";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(5, 11);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(71, 16);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "Internal";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged_1);
            // 
            // gBfill
            // 
            this.gBfill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gBfill.Controls.Add(this.plselect);
            this.gBfill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBfill.Location = new System.Drawing.Point(0, 35);
            this.gBfill.Name = "gBfill";
            this.gBfill.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.gBfill.Size = new System.Drawing.Size(450, 218);
            this.gBfill.TabIndex = 2;
            // 
            // plselect
            // 
            this.plselect.Controls.Add(this.dgvSensor);
            this.plselect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plselect.Location = new System.Drawing.Point(3, 3);
            this.plselect.Name = "plselect";
            this.plselect.Size = new System.Drawing.Size(444, 212);
            this.plselect.TabIndex = 9;
            this.plselect.Visible = false;
            // 
            // dgvSensor
            // 
            this.dgvSensor.AllowUserToAddRows = false;
            this.dgvSensor.AllowUserToDeleteRows = false;
            this.dgvSensor.AllowUserToResizeRows = false;
            this.dgvSensor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSensor.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSensor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSensor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSensor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSensor,
            this.clEnable,
            this.clSubID,
            this.clDevID,
            this.clChnlNo});
            this.dgvSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSensor.EnableHeadersVisualStyles = false;
            this.dgvSensor.Location = new System.Drawing.Point(0, 0);
            this.dgvSensor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dgvSensor.Name = "dgvSensor";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSensor.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSensor.RowTemplate.Height = 30;
            this.dgvSensor.Size = new System.Drawing.Size(444, 212);
            this.dgvSensor.TabIndex = 0;
            this.dgvSensor.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSensor_CellValueChanged);
            this.dgvSensor.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSensor_CurrentCellDirtyStateChanged);
            // 
            // clSensor
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.clSensor.DefaultCellStyle = dataGridViewCellStyle3;
            this.clSensor.HeaderText = "sensor";
            this.clSensor.Name = "clSensor";
            this.clSensor.ReadOnly = true;
            this.clSensor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEnable
            // 
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            this.clEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clSubID
            // 
            this.clSubID.HeaderText = "Subnet ID";
            this.clSubID.Name = "clSubID";
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            this.clDevID.HeaderText = "Device ID";
            this.clDevID.Name = "clDevID";
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChnlNo
            // 
            this.clChnlNo.HeaderText = "Chn No.";
            this.clChnlNo.Name = "clChnlNo";
            this.clChnlNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserComSensorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.gBfill);
            this.Controls.Add(this.gBSelect);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UserComSensorControl";
            this.Size = new System.Drawing.Size(450, 253);
            this.Load += new System.EventHandler(this.UserHumidityControl_Load);
            this.gBSelect.ResumeLayout(false);
            this.gBSelect.PerformLayout();
            this.gBfill.ResumeLayout(false);
            this.plselect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSensor)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel gBSelect;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Panel gBfill;
        private System.Windows.Forms.Panel plselect;
        private System.Windows.Forms.DataGridView dgvSensor;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSensor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChnlNo;
    }
}
