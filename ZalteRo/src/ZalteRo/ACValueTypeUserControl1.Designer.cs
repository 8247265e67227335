namespace ZalteRo
{
    partial class ACValueTypeUserControl1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACValueTypeUserControl1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rmvValueType = new RowMergeView();
            this.clFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rmvValueType)).BeginInit();
            this.SuspendLayout();
            // 
            // rmvValueType
            // 
            this.rmvValueType.AllowUserToAddRows = false;
            this.rmvValueType.AllowUserToResizeRows = false;
            this.rmvValueType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rmvValueType.BackgroundColor = System.Drawing.Color.White;
            this.rmvValueType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clFunction,
            this.clObjectType,
            this.clType,
            this.clValue,
            this.clValueType});
            this.rmvValueType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rmvValueType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.rmvValueType.Location = new System.Drawing.Point(0, 0);
            this.rmvValueType.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rmvValueType.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rmvValueType.MergeColumnNames")));
            this.rmvValueType.Name = "rmvValueType";
            this.rmvValueType.RowHeadersVisible = false;
            this.rmvValueType.RowTemplate.Height = 23;
            this.rmvValueType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rmvValueType.Size = new System.Drawing.Size(517, 276);
            this.rmvValueType.TabIndex = 5;
            this.rmvValueType.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.rmvValueType_CellBeginEdit);
            this.rmvValueType.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.rmvValueType_CellValueChanged);
            this.rmvValueType.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.rmvValueType_ColumnWidthChanged);
            this.rmvValueType.CurrentCellChanged += new System.EventHandler(this.rmvValueType_CurrentCellChanged);
            this.rmvValueType.Scroll += new System.Windows.Forms.ScrollEventHandler(this.rmvValueType_Scroll);
            // 
            // clFunction
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clFunction.DefaultCellStyle = dataGridViewCellStyle1;
            this.clFunction.FillWeight = 39F;
            this.clFunction.HeaderText = "Function Code";
            this.clFunction.Name = "clFunction";
            this.clFunction.ReadOnly = true;
            this.clFunction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clObjectType
            // 
            this.clObjectType.FillWeight = 35F;
            this.clObjectType.HeaderText = "Object Type";
            this.clObjectType.Name = "clObjectType";
            // 
            // clType
            // 
            this.clType.FillWeight = 27F;
            this.clType.HeaderText = "Type";
            this.clType.Name = "clType";
            this.clType.ReadOnly = true;
            this.clType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clValue
            // 
            this.clValue.FillWeight = 55F;
            this.clValue.HeaderText = "Function Value";
            this.clValue.Name = "clValue";
            this.clValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clValueType
            // 
            this.clValueType.FillWeight = 28F;
            this.clValueType.HeaderText = "Function ValueType";
            this.clValueType.Name = "clValueType";
            this.clValueType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clValueType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ACValueTypeUserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.rmvValueType);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ACValueTypeUserControl1";
            this.Size = new System.Drawing.Size(517, 276);
            this.Load += new System.EventHandler(this.ACValueTypeUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rmvValueType)).EndInit();
            this.ResumeLayout(false);
        }

        private RowMergeView rmvValueType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn clObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValueType;
    }
}
