using System.Windows.Forms;
namespace ZalteRo
{
    partial class UserFloor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFloor));
            this.P1 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlRoom2 = new System.Windows.Forms.Panel();
            this.pnlRoom1 = new System.Windows.Forms.Panel();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.P3.SuspendLayout();
            this.pnlRoom1.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(293, 40);
            this.P1.TabIndex = 0;
            // 
            // P2
            // 
            this.P2.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.P2.Dock = System.Windows.Forms.DockStyle.Left;
            this.P2.Location = new System.Drawing.Point(0, 40);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(35, 361);
            this.P2.TabIndex = 1;
            this.P2.Visible = false;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlRoom2);
            this.P3.Controls.Add(this.pnlRoom1);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(35, 40);
            this.P3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(258, 361);
            this.P3.TabIndex = 2;
            // 
            // pnlRoom2
            // 
            this.pnlRoom2.AutoScroll = true;
            this.pnlRoom2.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.pnlRoom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoom2.Location = new System.Drawing.Point(0, 40);
            this.pnlRoom2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlRoom2.Name = "pnlRoom2";
            this.pnlRoom2.Size = new System.Drawing.Size(258, 321);
            this.pnlRoom2.TabIndex = 1;
            // 
            // pnlRoom1
            // 
            this.pnlRoom1.Controls.Add(this.btnAddRoom);
            this.pnlRoom1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRoom1.Location = new System.Drawing.Point(0, 0);
            this.pnlRoom1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlRoom1.Name = "pnlRoom1";
            this.pnlRoom1.Size = new System.Drawing.Size(258, 40);
            this.pnlRoom1.TabIndex = 0;
            this.pnlRoom1.Visible = false;
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddRoom.FlatAppearance.BorderSize = 0;
            this.btnAddRoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRoom.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAddRoom.ForeColor = System.Drawing.Color.White;
            this.btnAddRoom.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRoom.Image")));
            this.btnAddRoom.Location = new System.Drawing.Point(0, 0);
            this.btnAddRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(258, 40);
            this.btnAddRoom.TabIndex = 0;
            this.btnAddRoom.Text = "Add new room";
            this.btnAddRoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRoom.UseVisualStyleBackColor = false;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            this.btnAddRoom.MouseLeave += new System.EventHandler(this.btnAddRoom_MouseLeave);
            this.btnAddRoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAddRoom_MouseMove);
            // 
            // UserFloor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserFloor";
            this.Size = new System.Drawing.Size(293, 401);
            this.Load += new System.EventHandler(this.UserFloor_Load);
            this.P3.ResumeLayout(false);
            this.pnlRoom1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel P1;
        public System.Windows.Forms.Panel pnlRoom2;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlRoom1;
        private System.Windows.Forms.Button btnAddRoom;
    }
}
