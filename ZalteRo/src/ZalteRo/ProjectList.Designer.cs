namespace ZalteRo
{
    partial class ProjectList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvProjectList = new System.Windows.Forms.DataGridView();
            this.dgvtxtNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtProjectPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtLastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripProjectList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNewProject = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtNewProjectName = new System.Windows.Forms.TextBox();
            this.btnCreateNewProject = new System.Windows.Forms.Button();
            this.lbProjectName = new System.Windows.Forms.Label();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.grbProjectList = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjectList)).BeginInit();
            this.contextMenuStripProjectList.SuspendLayout();
            this.pnlNewProject.SuspendLayout();
            this.pnlAll.SuspendLayout();
            this.grbProjectList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvProjectList
            // 
            this.dgvProjectList.AllowUserToAddRows = false;
            this.dgvProjectList.AllowUserToDeleteRows = false;
            this.dgvProjectList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProjectList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvProjectList.BackgroundColor = System.Drawing.Color.White;
            this.dgvProjectList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProjectList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProjectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProjectList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtNo,
            this.dgvtxtProjectPath,
            this.dgvtxtProjectName,
            this.dgvtxtLastWriteTime});
            this.dgvProjectList.ContextMenuStrip = this.contextMenuStripProjectList;
            this.dgvProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProjectList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProjectList.EnableHeadersVisualStyles = false;
            this.dgvProjectList.Location = new System.Drawing.Point(3, 21);
            this.dgvProjectList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvProjectList.MultiSelect = false;
            this.dgvProjectList.Name = "dgvProjectList";
            this.dgvProjectList.ReadOnly = true;
            this.dgvProjectList.RowHeadersVisible = false;
            this.dgvProjectList.RowTemplate.Height = 27;
            this.dgvProjectList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProjectList.Size = new System.Drawing.Size(998, 289);
            this.dgvProjectList.TabIndex = 1;
            this.dgvProjectList.DoubleClick += new System.EventHandler(this.dgvProjectList_DoubleClick);
            // 
            // dgvtxtNo
            // 
            this.dgvtxtNo.FillWeight = 40.60914F;
            this.dgvtxtNo.HeaderText = "ID";
            this.dgvtxtNo.Name = "dgvtxtNo";
            this.dgvtxtNo.ReadOnly = true;
            // 
            // dgvtxtProjectPath
            // 
            this.dgvtxtProjectPath.FillWeight = 119.797F;
            this.dgvtxtProjectPath.HeaderText = "Project path";
            this.dgvtxtProjectPath.Name = "dgvtxtProjectPath";
            this.dgvtxtProjectPath.ReadOnly = true;
            this.dgvtxtProjectPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtProjectName
            // 
            this.dgvtxtProjectName.FillWeight = 119.797F;
            this.dgvtxtProjectName.HeaderText = "Project name";
            this.dgvtxtProjectName.Name = "dgvtxtProjectName";
            this.dgvtxtProjectName.ReadOnly = true;
            this.dgvtxtProjectName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtLastWriteTime
            // 
            this.dgvtxtLastWriteTime.FillWeight = 119.797F;
            this.dgvtxtLastWriteTime.HeaderText = "Last write time";
            this.dgvtxtLastWriteTime.Name = "dgvtxtLastWriteTime";
            this.dgvtxtLastWriteTime.ReadOnly = true;
            this.dgvtxtLastWriteTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripProjectList
            // 
            this.contextMenuStripProjectList.Font = new System.Drawing.Font("Calibri", 10F);
            this.contextMenuStripProjectList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripProjectList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runProjectToolStripMenuItem,
            this.newProjectToolStripMenuItem,
            this.deleteProjectToolStripMenuItem,
            this.browerToolStripMenuItem,
            this.renameProjectToolStripMenuItem});
            this.contextMenuStripProjectList.Name = "contextMenuStrip1";
            this.contextMenuStripProjectList.Size = new System.Drawing.Size(167, 114);
            // 
            // runProjectToolStripMenuItem
            // 
            this.runProjectToolStripMenuItem.Name = "runProjectToolStripMenuItem";
            this.runProjectToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.runProjectToolStripMenuItem.Text = "Open project";
            this.runProjectToolStripMenuItem.Click += new System.EventHandler(this.runProjectToolStripMenuItem_Click);
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.newProjectToolStripMenuItem.Text = "New project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // deleteProjectToolStripMenuItem
            // 
            this.deleteProjectToolStripMenuItem.Name = "deleteProjectToolStripMenuItem";
            this.deleteProjectToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.deleteProjectToolStripMenuItem.Text = "Delete project";
            this.deleteProjectToolStripMenuItem.Click += new System.EventHandler(this.deleteProjectToolStripMenuItem_Click);
            // 
            // browerToolStripMenuItem
            // 
            this.browerToolStripMenuItem.Name = "browerToolStripMenuItem";
            this.browerToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.browerToolStripMenuItem.Text = "Browser folder";
            this.browerToolStripMenuItem.Click += new System.EventHandler(this.browerToolStripMenuItem_Click);
            // 
            // renameProjectToolStripMenuItem
            // 
            this.renameProjectToolStripMenuItem.Name = "renameProjectToolStripMenuItem";
            this.renameProjectToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.renameProjectToolStripMenuItem.Text = "Rename project";
            this.renameProjectToolStripMenuItem.Click += new System.EventHandler(this.renameProjectToolStripMenuItem_Click);
            // 
            // pnlNewProject
            // 
            this.pnlNewProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewProject.Controls.Add(this.btnImport);
            this.pnlNewProject.Controls.Add(this.btnExport);
            this.pnlNewProject.Controls.Add(this.txtNewProjectName);
            this.pnlNewProject.Controls.Add(this.btnCreateNewProject);
            this.pnlNewProject.Controls.Add(this.lbProjectName);
            this.pnlNewProject.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNewProject.Location = new System.Drawing.Point(0, 314);
            this.pnlNewProject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlNewProject.Name = "pnlNewProject";
            this.pnlNewProject.Size = new System.Drawing.Size(1004, 50);
            this.pnlNewProject.TabIndex = 2;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(768, 6);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(147, 30);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Data restore";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(597, 6);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(147, 30);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Data backup";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtNewProjectName
            // 
            this.txtNewProjectName.Location = new System.Drawing.Point(118, 8);
            this.txtNewProjectName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNewProjectName.Name = "txtNewProjectName";
            this.txtNewProjectName.Size = new System.Drawing.Size(288, 24);
            this.txtNewProjectName.TabIndex = 2;
            this.txtNewProjectName.Enter += new System.EventHandler(this.txtNewProjectName_Enter);
            this.txtNewProjectName.Leave += new System.EventHandler(this.txtNewProjectName_Leave);
            // 
            // btnCreateNewProject
            // 
            this.btnCreateNewProject.Location = new System.Drawing.Point(423, 6);
            this.btnCreateNewProject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreateNewProject.Name = "btnCreateNewProject";
            this.btnCreateNewProject.Size = new System.Drawing.Size(147, 30);
            this.btnCreateNewProject.TabIndex = 1;
            this.btnCreateNewProject.Text = "Create new";
            this.btnCreateNewProject.UseVisualStyleBackColor = true;
            this.btnCreateNewProject.Click += new System.EventHandler(this.btnCreateNewProject_Click);
            // 
            // lbProjectName
            // 
            this.lbProjectName.AutoSize = true;
            this.lbProjectName.Location = new System.Drawing.Point(11, 10);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Size = new System.Drawing.Size(87, 17);
            this.lbProjectName.TabIndex = 0;
            this.lbProjectName.Text = "Project name:";
            this.lbProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.grbProjectList);
            this.pnlAll.Controls.Add(this.pnlNewProject);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Location = new System.Drawing.Point(0, 0);
            this.pnlAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(1004, 364);
            this.pnlAll.TabIndex = 4;
            // 
            // grbProjectList
            // 
            this.grbProjectList.Controls.Add(this.dgvProjectList);
            this.grbProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbProjectList.Location = new System.Drawing.Point(0, 0);
            this.grbProjectList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbProjectList.Name = "grbProjectList";
            this.grbProjectList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbProjectList.Size = new System.Drawing.Size(1004, 314);
            this.grbProjectList.TabIndex = 5;
            this.grbProjectList.TabStop = false;
            this.grbProjectList.Text = "Project list(Double-click to open the selected project)";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "dat files (*.dat)|*.dat";
            this.openFileDialog1.Multiselect = true;
            // 
            // ProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 364);
            this.Controls.Add(this.pnlAll);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProjectList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProjectList_Load);
            this.Shown += new System.EventHandler(this.ProjectList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjectList)).EndInit();
            this.contextMenuStripProjectList.ResumeLayout(false);
            this.pnlNewProject.ResumeLayout(false);
            this.pnlNewProject.PerformLayout();
            this.pnlAll.ResumeLayout(false);
            this.grbProjectList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProjectList;
        private System.Windows.Forms.Panel pnlNewProject;
        private System.Windows.Forms.GroupBox grbProjectList;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Label lbProjectName;
        private System.Windows.Forms.TextBox txtNewProjectName;
        private System.Windows.Forms.Button btnCreateNewProject;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProjectList;
        private System.Windows.Forms.ToolStripMenuItem runProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameProjectToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtProjectPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtLastWriteTime;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
