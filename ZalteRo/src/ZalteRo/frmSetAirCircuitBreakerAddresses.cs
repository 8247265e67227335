/*
 * Edits an air circuit breaker driver's channel count and per-channel addresses, then sends the
 * result through a gateway. The constructor takes the config object and gateway, and Load copies
 * the stored count and channel/address pairs into numCount and the grid. Changing numCount resizes
 * the grid and pulls in any stored addresses. Edited address cells are kept within 1..254. Saving
 * rebuilds the config's lists from the controls, stamps them, sends them on the edit-config topic
 * and closes the form. The shared isLoad flag makes the handlers ignore changes made by the code
 * itself until Load finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class frmSetAirCircuitBreakerAddresses : Form
    {
        /// <summary>
        /// Replaced by the constructor arguments unless they are null, so the form edits the
        /// caller's own object.
        /// </summary>
        public GateWay.AddDeviceDBAirCircuitBreaker myACB = new GateWay.AddDeviceDBAirCircuitBreaker();
        public GateWay myGateway = new GateWay();

        public bool isLoad = false;

        private System.ComponentModel.IContainer components = null;

        public frmSetAirCircuitBreakerAddresses(GateWay.AddDeviceDBAirCircuitBreaker tmp, GateWay tmpGateway)
        {
            // Set before InitializeComponent, which wires the handlers, so events stay ignored
            // until Load clears the flag at its end.
            isLoad = true;

            InitializeComponent();

            if (tmp != null)
            {
                myACB = tmp;
            }

            if (tmpGateway != null)
            {
                myGateway = tmpGateway;
            }
        }

        
        private void numCount_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;

            // numCount allows at most 32 in the designer and has the default minimum of 0.
            int iCount = Convert.ToInt16(numCount.Value);
            // Growing clears the grid and rebuilds rows 1..iCount with empty addresses, so typed
            // values are lost. Shrinking drops only trailing rows. Example: 3 rows and count 5
            // gives rows 1–5; 3 rows and count 2 keeps rows 1 and 2.
            if (iCount > dgvDrivers.Rows.Count)
            {
                dgvDrivers.Rows.Clear();
                for (int k = 0; k < iCount; k++)
                {
                    dgvDrivers.Rows.Add(k + 1, "");
                }
            }
            else
            {
                for (int k = dgvDrivers.Rows.Count - 1; k >= iCount; k--)
                {
                    dgvDrivers.Rows.RemoveAt(k);
                }
            }

            #region device

            if (myACB != null)
            {
                if (myACB.objects != null)
                {
                    if (myACB.objects.device != null)
                    {
                        for (int k = 0; k < dgvDrivers.Rows.Count; k++)
                        {
                            // Rows are matched to stored devices by the ID cell's text, so row 1
                            // matches channel "1". Rows with a match get their stored address
                            // back, and the rest keep what they hold.
                            string sID = dgvDrivers.Rows[k].Cells[0].Value.ToString();
                            if (myACB.objects.device.Find(x => x.channel == sID) != null)
                            {
                                if (myACB.objects.device.Find(x => x.channel == sID).value != null)
                                {
                                    dgvDrivers.Rows[k].Cells[1].Value = myACB.objects.device.Find(x => x.channel == sID).value.current;
                                }
                            }
                        }
                    }
                }
            }

            #endregion
        }
        private void frmSetAirCircuitBreakerAddresses_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Raised again so that setting numCount and adding rows below do not run the handlers.
            isLoad = true;

            if (myACB != null)
            {
                #region Set Basic

                if (myACB.objects != null)
                {
                    if (myACB.objects.basic != null)
                    {
                        if (myACB.objects.basic.Find(x=>x.define == "count_channel") != null)
                        {
                            numCount.Value = Convert.ToInt16(myACB.objects.basic.Find(x => x.define == "count_channel").value.current);
                        }
                    }

                    if (myACB.objects.device != null)
                    {
                        #region Set device
                        // The grid is rebuilt straight from the device list, so its row count
                        // follows the stored entries and not the count read above.
                        dgvDrivers.Rows.Clear();
                        for (int k = 0; k < myACB.objects.device.Count; k++)
                        {
                            dgvDrivers.Rows.Add(myACB.objects.device[k].channel, myACB.objects.device[k].value.current);
                        }
                        #endregion
                    }
                }

                #endregion
            }

            isLoad = false;
        }
        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {
            #region SET ACB Object

            if (myACB == null)
                myACB = new GateWay.AddDeviceDBAirCircuitBreaker();

            if (myACB.objects == null)
                myACB.objects = new GateWay.AirCircuitBreakerObj();

            #region SET basic

            // Both lists are replaced on every save, so basic holds only this count_channel entry,
            // with configId "1".
            myACB.objects.basic = new List<GateWay.AirCircuitBreakerBasicObj>();

            #region Count Channel

            GateWay.AirCircuitBreakerBasicObj my = new GateWay.AirCircuitBreakerBasicObj();
            my.define = "count_channel";
            my.configId = "1";
            my.value = new GateWay.AirCircuitBreakerObjValue();
            my.value.current = numCount.Value.ToString();

            myACB.objects.basic.Add(my);

            #endregion

            #endregion

            #region SET device

            // One device per grid row, in grid order: the channel comes from the ID cell and the
            // address from the Address cell.
            myACB.objects.device = new List<GateWay.AirCircuitBreakerDev>();
            for (int k = 0; k < dgvDrivers.Rows.Count; k++)
            {
                GateWay.AirCircuitBreakerDev myDev = new GateWay.AirCircuitBreakerDev();
                myDev.configId = "1";
                myDev.channel = dgvDrivers.Rows[k].Cells[0].Value.ToString();
                myDev.value = new GateWay.AirCircuitBreakerObjValue();
                myDev.value.current = dgvDrivers.Rows[k].Cells[1].Value.ToString();

                myACB.objects.device.Add(myDev);
            }

            #endregion

            #endregion

            myACB.driver_name = "AirCircuitBreaker";
            // A fresh message ID and timestamp are taken from the gateway before each send.
            myACB.id = myGateway.getMessageID();
            myACB.time_stamp = GateWay.GetTimeSpan();

            // Sends the whole config on the driver-config edit topic, then closes the form.
            myGateway.FinalTcpSendArray(myACB, GateWay.editDriverconfigTopic, false);

            Close();
        }

        private void dgvDrivers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad)
                return;

            try
            {
                // Numbers outside 1..254 are replaced with "254", and so is text that fails to
                // convert, via the catch. Examples: "300", "0" and "abc" all become 254. Writing
                // the cell raises this event again, and "254" then passes.
                int iVal = Convert.ToInt16(dgvDrivers.Rows[e.RowIndex].Cells[1].Value.ToString());

                if (iVal >= 255 || iVal <= 0)
                {
                    dgvDrivers.Rows[e.RowIndex].Cells[1].Value = "254";
                }
            }
            catch
            {
                dgvDrivers.Rows[e.RowIndex].Cells[1].Value = "254";
            }
        }

        #region Diagram Designer generated code

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetAirCircuitBreakerAddresses));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pTop = new System.Windows.Forms.Panel();
            this.pButtom = new System.Windows.Forms.Panel();
            this.pFill = new System.Windows.Forms.Panel();
            this.btnSaveSysTime = new System.Windows.Forms.Button();
            this.lbCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.dgvDrivers = new System.Windows.Forms.DataGridView();
            this.cliDriver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDriversFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pTop.SuspendLayout();
            this.pButtom.SuspendLayout();
            this.pFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.numCount);
            this.pTop.Controls.Add(this.lbCount);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(452, 57);
            this.pTop.TabIndex = 0;
            // 
            // pButtom
            // 
            this.pButtom.Controls.Add(this.btnSaveSysTime);
            this.pButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtom.Location = new System.Drawing.Point(0, 515);
            this.pButtom.Name = "pButtom";
            this.pButtom.Size = new System.Drawing.Size(452, 47);
            this.pButtom.TabIndex = 1;
            // 
            // pFill
            // 
            this.pFill.Controls.Add(this.dgvDrivers);
            this.pFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFill.Location = new System.Drawing.Point(0, 57);
            this.pFill.Name = "pFill";
            this.pFill.Size = new System.Drawing.Size(452, 458);
            this.pFill.TabIndex = 2;
            // 
            // btnSaveSysTime
            // 
            this.btnSaveSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveSysTime.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSysTime.Image")));
            this.btnSaveSysTime.Location = new System.Drawing.Point(321, 10);
            this.btnSaveSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveSysTime.Name = "btnSaveSysTime";
            this.btnSaveSysTime.Size = new System.Drawing.Size(100, 24);
            this.btnSaveSysTime.TabIndex = 103;
            this.btnSaveSysTime.UseVisualStyleBackColor = true;
            this.btnSaveSysTime.Click += new System.EventHandler(this.btnSaveSysTime_Click);
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(15, 18);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(45, 17);
            this.lbCount.TabIndex = 0;
            this.lbCount.Text = "Count:";
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(66, 16);
            this.numCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(73, 24);
            this.numCount.TabIndex = 1;
            this.numCount.ValueChanged += new System.EventHandler(this.numCount_ValueChanged);
            // 
            // dgvDrivers
            // 
            this.dgvDrivers.AllowUserToAddRows = false;
            this.dgvDrivers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDrivers.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrivers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDrivers.ColumnHeadersHeight = 30;
            this.dgvDrivers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cliDriver,
            this.clDriversFilePath});
            this.dgvDrivers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDrivers.Location = new System.Drawing.Point(0, 0);
            this.dgvDrivers.Name = "dgvDrivers";
            this.dgvDrivers.RowHeadersVisible = false;
            this.dgvDrivers.RowTemplate.Height = 23;
            this.dgvDrivers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDrivers.Size = new System.Drawing.Size(452, 458);
            this.dgvDrivers.TabIndex = 1;
            this.dgvDrivers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDrivers_CellValueChanged);
            // 
            // cliDriver
            // 
            this.cliDriver.FillWeight = 25F;
            this.cliDriver.HeaderText = "ID";
            this.cliDriver.Name = "cliDriver";
            this.cliDriver.ReadOnly = true;
            // 
            // clDriversFilePath
            // 
            this.clDriversFilePath.FillWeight = 150F;
            this.clDriversFilePath.HeaderText = "Address";
            this.clDriversFilePath.Name = "clDriversFilePath";
            this.clDriversFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmSetAirCircuitBreakerAddresses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(452, 562);
            this.Controls.Add(this.pFill);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pButtom);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(468, 601);
            this.MinimumSize = new System.Drawing.Size(468, 601);
            this.Name = "frmSetAirCircuitBreakerAddresses";
            this.Text = "Set Air Circuit Breaker Addresses";
            this.Load += new System.EventHandler(this.frmSetAirCircuitBreakerAddresses_Load);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pButtom.ResumeLayout(false);
            this.pFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// numCount holds the channel count, and dgvDrivers has a read-only ID column and an
        /// editable Address column.
        /// </summary>
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Panel pButtom;
        private System.Windows.Forms.Panel pFill;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Button btnSaveSysTime;
        private System.Windows.Forms.DataGridView dgvDrivers;
        private System.Windows.Forms.DataGridViewTextBoxColumn cliDriver;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDriversFilePath;

        #endregion
    }
}
