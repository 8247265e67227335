namespace ZalteRo
{
    partial class frmProjectManager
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
            this.dgProjects = new System.Windows.Forms.DataGridView();
            this.clNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSys = new System.Windows.Forms.DataGridViewImageColumn();
            this.clUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeliver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHomeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // dgProjects
            //
            this.dgProjects.AllowUserToAddRows = false;
            this.dgProjects.AllowUserToDeleteRows = false;
            this.dgProjects.BackgroundColor = System.Drawing.Color.White;
            this.dgProjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clNo,
            this.clName,
            this.clAccount,
            this.clModify,
            this.clSys,
            this.clUser,
            this.clDeliver,
            this.clHomeId});
            this.dgProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProjects.MultiSelect = false;
            this.dgProjects.Name = "dgProjects";
            this.dgProjects.ReadOnly = true;
            this.dgProjects.RowHeadersVisible = false;
            this.dgProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProjects.TabIndex = 0;
            //
            // columns
            //
            this.clNo.HeaderText = "No.";
            this.clNo.Name = "clNo";
            this.clNo.Width = 40;
            this.clName.HeaderText = "Project";
            this.clName.Name = "clName";
            this.clName.Width = 150;
            this.clAccount.HeaderText = "Account";
            this.clAccount.Name = "clAccount";
            this.clAccount.Width = 70;
            this.clModify.HeaderText = "Last modified";
            this.clModify.Name = "clModify";
            this.clModify.Width = 130;
            this.clSys.HeaderText = "Cloud";
            this.clSys.Name = "clSys";
            this.clSys.Width = 50;
            this.clUser.HeaderText = "User";
            this.clUser.Name = "clUser";
            this.clUser.Width = 130;
            this.clDeliver.HeaderText = "Delivery";
            this.clDeliver.Name = "clDeliver";
            this.clDeliver.Width = 80;
            this.clHomeId.HeaderText = "Home id";
            this.clHomeId.Name = "clHomeId";
            this.clHomeId.Width = 90;
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.lbName);
            this.pnlBottom.Controls.Add(this.txtName);
            this.pnlBottom.Controls.Add(this.btnNew);
            this.pnlBottom.Controls.Add(this.btnUpload);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(750, 44);
            this.pnlBottom.TabIndex = 1;
            //
            // lbName
            //
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(8, 14);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            //
            // txtName
            //
            this.txtName.Location = new System.Drawing.Point(60, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(160, 24);
            this.txtName.TabIndex = 2;
            //
            // btnNew
            //
            this.btnNew.Location = new System.Drawing.Point(230, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 26);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            //
            // btnUpload
            //
            this.btnUpload.Location = new System.Drawing.Point(320, 9);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 26);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(570, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(660, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // frmProjectManager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 360);
            this.Controls.Add(this.dgProjects);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmProjectManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IoT projects";
            this.Load += new System.EventHandler(this.frmProjectManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgProjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModify;
        private System.Windows.Forms.DataGridViewImageColumn clSys;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeliver;
        private System.Windows.Forms.DataGridViewTextBoxColumn clHomeId;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
