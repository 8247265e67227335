namespace ZalteRo
{
    partial class UserZone
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserZone));
            this.P1 = new System.Windows.Forms.Panel();
            this.lbCurZone = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.P3 = new System.Windows.Forms.Panel();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteSelectedZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P1.Controls.Add(this.lbCurZone);
            this.P1.Controls.Add(this.btnHide);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.ForeColor = System.Drawing.Color.White;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(249, 40);
            this.P1.TabIndex = 0;
            // 
            // lbCurZone
            // 
            this.lbCurZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.lbCurZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCurZone.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.lbCurZone.FlatAppearance.BorderSize = 0;
            this.lbCurZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbCurZone.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbCurZone.ForeColor = System.Drawing.Color.White;
            this.lbCurZone.Image = ((System.Drawing.Image)(resources.GetObject("lbCurZone.Image")));
            this.lbCurZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurZone.Location = new System.Drawing.Point(0, 0);
            this.lbCurZone.Name = "lbCurZone";
            this.lbCurZone.Size = new System.Drawing.Size(221, 40);
            this.lbCurZone.TabIndex = 1;
            this.lbCurZone.Text = "Current zone:";
            this.lbCurZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbCurZone.UseVisualStyleBackColor = false;
            this.lbCurZone.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.lbCurZone.Click += new System.EventHandler(this.lbCurZone_Click);
            this.lbCurZone.MouseLeave += new System.EventHandler(this.lbCurZone_MouseLeave);
            this.lbCurZone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbCurZone_MouseMove);
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHide.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnHide.FlatAppearance.BorderSize = 0;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.ForeColor = System.Drawing.Color.White;
            this.btnHide.Location = new System.Drawing.Point(221, 0);
            this.btnHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(28, 40);
            this.btnHide.TabIndex = 0;
            this.btnHide.Tag = "0";
            this.btnHide.Text = "V";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            this.btnHide.MouseLeave += new System.EventHandler(this.lbCurZone_MouseLeave);
            this.btnHide.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbCurZone_MouseMove);
            // 
            // P2
            // 
            this.P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P2.Controls.Add(this.btnAdd);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 40);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(249, 40);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(249, 40);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add new zone";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            // 
            // P3
            // 
            this.P3.AutoScroll = true;
            this.P3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 80);
            this.P3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(249, 94);
            this.P3.TabIndex = 2;
            this.P3.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedZoneToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(198, 48);
            // 
            // deleteSelectedZoneToolStripMenuItem
            // 
            this.deleteSelectedZoneToolStripMenuItem.Name = "deleteSelectedZoneToolStripMenuItem";
            this.deleteSelectedZoneToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.deleteSelectedZoneToolStripMenuItem.Text = "Delete selected zone";
            this.deleteSelectedZoneToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedZoneToolStripMenuItem_Click);
            // 
            // UserZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.ContextMenuStrip = this.cms;
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserZone";
            this.Size = new System.Drawing.Size(249, 174);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel P1;
        public System.Windows.Forms.Panel P2;
        public System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button lbCurZone;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedZoneToolStripMenuItem;
    }
}
