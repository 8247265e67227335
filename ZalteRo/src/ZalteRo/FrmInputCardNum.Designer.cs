namespace ZalteRo
{
    partial class FrmInputCardNum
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
            this.lbCard = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCard
            // 
            this.lbCard.AutoSize = true;
            this.lbCard.Location = new System.Drawing.Point(13, 6);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(116, 17);
            this.lbCard.TabIndex = 0;
            this.lbCard.Text = "Card No.(0-FFFFFF):";
            // 
            // txtCard
            // 
            this.txtCard.Location = new System.Drawing.Point(15, 31);
            this.txtCard.MaxLength = 6;
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(298, 24);
            this.txtCard.TabIndex = 1;
            this.txtCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCard_KeyDown);
            this.txtCard.Leave += new System.EventHandler(this.txtCard_Leave);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(81, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(213, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnOK);
            this.P2.Controls.Add(this.btnCancel);
            this.P2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P2.Location = new System.Drawing.Point(0, 61);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(327, 32);
            this.P2.TabIndex = 5;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.txtCard);
            this.P1.Controls.Add(this.lbCard);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(327, 61);
            this.P1.TabIndex = 6;
            // 
            // FrmInputCardNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(327, 93);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputCardNum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please input the.";
            this.Load += new System.EventHandler(this.FrmInputCardNum_Load);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel P2;
        public System.Windows.Forms.TextBox txtCard;
        public System.Windows.Forms.Label lbCard;
        public System.Windows.Forms.Panel P1;
    }
}
