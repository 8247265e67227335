using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
  partial class FrmChooseDralatoLevel
  {
    #region variant defind

    private ComboBox cbRange;
    private Label lbChooseType;
    private Label lbChooseLevel;
    private ComboBox cbLevel;
    private Button btnRefresh;
    private Button btnSaveKey;

    #endregion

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
      this.cbRange = new System.Windows.Forms.ComboBox();
      this.lbChooseType = new System.Windows.Forms.Label();
      this.lbChooseLevel = new System.Windows.Forms.Label();
      this.cbLevel = new System.Windows.Forms.ComboBox();
      this.btnRefresh = new System.Windows.Forms.Button();
      this.btnSaveKey = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cbRange
      // 
      this.cbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRange.FormattingEnabled = true;
      this.cbRange.Location = new System.Drawing.Point(66, 11);
      this.cbRange.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
      this.cbRange.Name = "cbRange";
      this.cbRange.Size = new System.Drawing.Size(296, 23);
      this.cbRange.TabIndex = 3;
      this.cbRange.SelectedIndexChanged += new System.EventHandler(this.cbRange_SelectedIndexChanged);
      // 
      // lbChooseType
      // 
      this.lbChooseType.AutoSize = true;
      this.lbChooseType.Location = new System.Drawing.Point(5, 14);
      this.lbChooseType.Name = "lbChooseType";
      this.lbChooseType.Size = new System.Drawing.Size(38, 17);
      this.lbChooseType.TabIndex = 2;
      this.lbChooseType.Text = "Type:";
      // 
      // lbChooseLevel
      // 
      this.lbChooseLevel.AutoSize = true;
      this.lbChooseLevel.Location = new System.Drawing.Point(5, 47);
      this.lbChooseLevel.Name = "lbChooseLevel";
      this.lbChooseLevel.Size = new System.Drawing.Size(41, 17);
      this.lbChooseLevel.TabIndex = 4;
      this.lbChooseLevel.Text = "Level:";
      // 
      // cbLevel
      // 
      this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbLevel.FormattingEnabled = true;
      this.cbLevel.Location = new System.Drawing.Point(66, 45);
      this.cbLevel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
      this.cbLevel.Name = "cbLevel";
      this.cbLevel.Size = new System.Drawing.Size(296, 23);
      this.cbLevel.TabIndex = 5;
      // 
      // btnRefresh
      // 
      this.btnRefresh.Location = new System.Drawing.Point(262, 76);
      this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new System.Drawing.Size(100, 28);
      this.btnRefresh.TabIndex = 8;
      this.btnRefresh.Text = "Close";
      this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnRefresh.UseVisualStyleBackColor = true;
      this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
      // 
      // btnSaveKey
      // 
      this.btnSaveKey.Location = new System.Drawing.Point(66, 76);
      this.btnSaveKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnSaveKey.Name = "btnSaveKey";
      this.btnSaveKey.Size = new System.Drawing.Size(100, 28);
      this.btnSaveKey.TabIndex = 7;
      this.btnSaveKey.Text = "OK";
      this.btnSaveKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSaveKey.UseVisualStyleBackColor = true;
      this.btnSaveKey.Click += new System.EventHandler(this.btnSaveKey_Click);
      // 
      // FrmChooseDralatoLevel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(373, 108);
      this.Controls.Add(this.btnRefresh);
      this.Controls.Add(this.btnSaveKey);
      this.Controls.Add(this.cbLevel);
      this.Controls.Add(this.lbChooseLevel);
      this.Controls.Add(this.cbRange);
      this.Controls.Add(this.lbChooseType);
      this.Font = new System.Drawing.Font("Calibri", 10F);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmChooseDralatoLevel";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Choose level";
      this.Load += new System.EventHandler(this.FrmChooseDralatoLevel_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
