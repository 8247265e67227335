namespace ZalteRo
{
    public partial class frmHotelRCU2nd
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHotelRCU2nd));
            // 
            // tsl3
            // 
            this.tsl3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(86, 26);
            this.tsl3.Text = "                          ";
            // 
            // tsbProcess
            // 
            this.tsbProcess.Name = "tsbProcess";
            this.tsbProcess.Size = new System.Drawing.Size(116, 25);
            this.tsbProcess.Visible = false;
            // 
            // lblProgressValue
            // 
            this.lblProgressValue.Name = "lblProgressValue";
            this.lblProgressValue.Size = new System.Drawing.Size(25, 26);
            this.lblProgressValue.Text = "0%";
            this.lblProgressValue.Visible = false;
            // 
            // CmsCopy
            // 
            this.CmsCopy.Font = new System.Drawing.Font("Calibri", 10F);
            this.CmsCopy.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CmsCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPin,
            this.tmiCopy,
            this.tmiPaste,
            this.tmiDel,
            this.toolStripSeparator7,
            this.tsmStart,
            this.tsmEnd,
            this.toolStripSeparator2,
            this.tsmAuto,
            this.toolStripMenuItem4,
            this.startTestingToolStripMenuItem});
            this.CmsCopy.Name = "CmsCopy";
            this.CmsCopy.Size = new System.Drawing.Size(183, 198);
            // 
            // tsmPin
            // 
            this.tsmPin.Name = "tsmPin";
            this.tsmPin.Size = new System.Drawing.Size(182, 22);
            this.tsmPin.Text = "Pin setup";
            this.tsmPin.Click += new System.EventHandler(this.tsmPin_Click);
            // 
            // tmiCopy
            // 
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tmiCopy.ShowShortcutKeys = false;
            this.tmiCopy.Size = new System.Drawing.Size(182, 22);
            this.tmiCopy.Text = "Copy";
            this.tmiCopy.Click += new System.EventHandler(this.tmiCopy_Click);
            // 
            // tmiPaste
            // 
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tmiPaste.ShowShortcutKeys = false;
            this.tmiPaste.Size = new System.Drawing.Size(182, 22);
            this.tmiPaste.Text = "Paste";
            this.tmiPaste.Click += new System.EventHandler(this.tmiPaste_Click);
            // 
            // tmiDel
            // 
            this.tmiDel.Name = "tmiDel";
            this.tmiDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tmiDel.ShowShortcutKeys = false;
            this.tmiDel.Size = new System.Drawing.Size(182, 22);
            this.tmiDel.Text = "Delete";
            this.tmiDel.Click += new System.EventHandler(this.tmiDel_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(179, 6);
            // 
            // tsmStart
            // 
            this.tsmStart.Name = "tsmStart";
            this.tsmStart.Size = new System.Drawing.Size(182, 22);
            this.tsmStart.Text = "Confirm start point";
            this.tsmStart.Click += new System.EventHandler(this.tsmStart_Click);
            // 
            // tsmEnd
            // 
            this.tsmEnd.Name = "tsmEnd";
            this.tsmEnd.Size = new System.Drawing.Size(182, 22);
            this.tsmEnd.Text = "Confirm end point";
            this.tsmEnd.Click += new System.EventHandler(this.tsmEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
            this.toolStripSeparator2.Click += new System.EventHandler(this.toolStripSeparator2_Click);
            // 
            // tsmAuto
            // 
            this.tsmAuto.Name = "tsmAuto";
            this.tsmAuto.Size = new System.Drawing.Size(182, 22);
            this.tsmAuto.Text = "Auto sort";
            this.tsmAuto.Click += new System.EventHandler(this.tsmAuto_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(179, 6);
            // 
            // startTestingToolStripMenuItem
            // 
            this.startTestingToolStripMenuItem.Name = "startTestingToolStripMenuItem";
            this.startTestingToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.startTestingToolStripMenuItem.Tag = "0";
            this.startTestingToolStripMenuItem.Text = "Start testing";
            this.startTestingToolStripMenuItem.Click += new System.EventHandler(this.startTestingToolStripMenuItem_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "if_Light Bulb Off_58568.ico");
            this.imgList.Images.SetKeyName(1, "if_lamp_56060.ico");
            // 
            // pnlDownandUpload
            // 
            this.pnlDownandUpload.Controls.Add(this.btnRefreshSecnesLevel);
            this.pnlDownandUpload.Controls.Add(this.btnSaveInfo);
            this.pnlDownandUpload.Controls.Add(this.btnRefreshInfo);
            this.pnlDownandUpload.Controls.Add(this.btnSaveAndClose);
            this.pnlDownandUpload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDownandUpload.Location = new System.Drawing.Point(0, 653);
            this.pnlDownandUpload.Name = "pnlDownandUpload";
            this.pnlDownandUpload.Size = new System.Drawing.Size(1223, 30);
            this.pnlDownandUpload.TabIndex = 80;
            // 
            // btnRefreshSecnesLevel
            // 
            this.btnRefreshSecnesLevel.Location = new System.Drawing.Point(771, 3);
            this.btnRefreshSecnesLevel.Name = "btnRefreshSecnesLevel";
            this.btnRefreshSecnesLevel.Size = new System.Drawing.Size(140, 25);
            this.btnRefreshSecnesLevel.TabIndex = 29;
            this.btnRefreshSecnesLevel.Tag = "3";
            this.btnRefreshSecnesLevel.Text = "Refresh scenes level";
            this.btnRefreshSecnesLevel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshSecnesLevel.UseVisualStyleBackColor = true;
            this.btnRefreshSecnesLevel.Visible = false;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveInfo.Location = new System.Drawing.Point(451, 3);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(140, 25);
            this.btnSaveInfo.TabIndex = 7;
            this.btnSaveInfo.Tag = "1";
            this.btnSaveInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveInfo.UseVisualStyleBackColor = true;
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // btnRefreshInfo
            // 
            this.btnRefreshInfo.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshInfo.Location = new System.Drawing.Point(291, 3);
            this.btnRefreshInfo.Name = "btnRefreshInfo";
            this.btnRefreshInfo.Size = new System.Drawing.Size(140, 25);
            this.btnRefreshInfo.TabIndex = 9;
            this.btnRefreshInfo.Tag = "0";
            this.btnRefreshInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshInfo.UseVisualStyleBackColor = true;
            this.btnRefreshInfo.Click += new System.EventHandler(this.btnRefreshInfo_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(611, 3);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose.TabIndex = 8;
            this.btnSaveAndClose.Tag = "2";
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // clS1
            // 
            this.clS1.FillWeight = 58.39416F;
            this.clS1.HeaderText = "Zone/Scene";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clS2.FillWeight = 126.3547F;
            this.clS2.HeaderText = "Name";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clScenesEnable
            // 
            this.clScenesEnable.FillWeight = 30F;
            this.clScenesEnable.HeaderText = "Enable";
            this.clScenesEnable.Name = "clScenesEnable";
            // 
            // clTestScene
            // 
            this.clTestScene.FillWeight = 30F;
            this.clTestScene.HeaderText = "Test";
            this.clTestScene.Name = "clTestScene";
            // 
            // frmHotelRCU2nd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1223, 714);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlDownandUpload);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmHotelRCU2nd";
            this.Text = "frmHotelRCU2nd";
            this.Load += new System.EventHandler(this.frmHotelRCU2nd_Load);
            this.tabKeys.ResumeLayout(false);
            this.tabScenes.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbScene.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLighting)).EndInit();
            this.tabAc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAc)).EndInit();
            this.tabCurtain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).EndInit();
            this.tabFan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSceneFan)).EndInit();
            this.tabBell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLed)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.pnlShielding.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDryContact)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSumOfTargets)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSumOfScenes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZoneID)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.gbPortSetting.ResumeLayout(false);
            this.gbPortSetting.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime1)).EndInit();
            this.panel10.ResumeLayout(false);
            this.pnlNet.ResumeLayout(false);
            this.gbMin.ResumeLayout(false);
            this.gbMin.PerformLayout();
            this.tabBasicDevice.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZoneChn1)).EndInit();
            this.PBasicDevice1.ResumeLayout(false);
            this.tabDoorbell.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.gbBell.ResumeLayout(false);
            this.gbBell.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabCommonlogic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RgLogicList)).EndInit();
            this.panel6.ResumeLayout(false);
            this.gbShieldingRestore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShieldingRestoreSetting)).EndInit();
            this.plLogic8.ResumeLayout(false);
            this.plLogic8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCheckInTimeOut)).EndInit();
            this.plLogicScrollButton.ResumeLayout(false);
            this.plLogicScrollButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBalconyLightCloseDelay)).EndInit();
            this.plLogicUnman.ResumeLayout(false);
            this.plLogicUnman.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeToShieldingRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeToEnterSecondarySleepMode)).EndInit();
            this.plLogicSleep.ResumeLayout(false);
            this.plLogicSleep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTimeForDeepSleep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTimeForECOmode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSleepACList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepEndMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepEndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSleepStartHour)).EndInit();
            this.plLogic3.ResumeLayout(false);
            this.plLogic3.PerformLayout();
            this.plLogicHomeRecovery.ResumeLayout(false);
            this.plLogicHomeRecovery.PerformLayout();
            this.plLogicDayTime.ResumeLayout(false);
            this.plLogicDayTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDayTimeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDayTimeStart)).EndInit();
            this.tabRoomStatus.ResumeLayout(false);
            this.gpRecover.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRecovery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSceneRoomStatus)).EndInit();
            this.tabCustomLogic.ResumeLayout(false);
            this.pnCustomLogic.ResumeLayout(false);
            this.pnlAddTable.ResumeLayout(false);
            this.tabIRKeys.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIR)).EndInit();
            this.tabCodes.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.CmsCopy.ResumeLayout(false);
            this.pnlDownandUpload.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
