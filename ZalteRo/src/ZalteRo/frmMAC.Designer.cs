namespace ZalteRo
{
    partial class frmMAC
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbIp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lbState;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbIp = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.lbState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Text = "IP:";
            // 
            // lbIp
            // 
            this.lbIp.AutoSize = true;
            this.lbIp.Location = new System.Drawing.Point(110, 22);
            this.lbIp.Name = "lbIp";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Text = "机身号码:";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(110, 56);
            this.txtMac.Name = "txtMac";
            this.txtMac.Size = new System.Drawing.Size(220, 25);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(110, 98);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(140, 40);
            this.btnModify.Text = "修改机身号码";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new System.Drawing.Point(20, 152);
            this.lbState.Name = "lbState";
            // 
            // frmMAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbIp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMac);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lbState);
            this.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.Name = "frmMAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MAC";
            this.Load += new System.EventHandler(this.frmMAC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
