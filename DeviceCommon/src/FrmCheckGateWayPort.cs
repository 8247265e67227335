/*
 * Shows which processes hold a UDP port and lets the user end them. On load and on Check,
 * checkUDPPort runs netstat -ano through a hidden cmd.exe, keeps the UDP lines whose local address
 * ends with the chosen port, and adds a row with a running number, the process name and the PID.
 * Kill process ends every listed PID, waits, then calls HDLUDP.IniTheSocket with the owner form.
 * Only the int constructor sets the port to match.
 */
using CommonUserControl;
using DeviceCommon;
using SplashForm;
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DeviceCommon
{
	public class FrmCheckGateWayPort : AlphaForm
	{
		private int Port;

		private UserPaintPanel panel2;

		private CustomButton btnKill;

		private CustomButton btnCheck;

		public BaseDataGirdViewControl dgvPro;

		private DataGridViewTextBoxColumn clIndex;

		private DataGridViewTextBoxColumn clName;

		private DataGridViewTextBoxColumn clID;

		private Panel panel1;

		/// <summary>
		/// Set only by the int constructor; it decides whether Port or the fixed default port is
		/// matched.
		/// </summary>
		private bool isDefinePort = false;

		private IContainer components = null;

		public FrmCheckGateWayPort()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Owner is later passed to HDLUDP.IniTheSocket; the port constructor does not set it.
		/// </summary>
		public FrmCheckGateWayPort(Form owner)
			: this()
		{
			Owner = owner;
		}

		public FrmCheckGateWayPort(int port)
		{
			InitializeComponent();
			Port = port;
			isDefinePort = true;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 128;
				return createParams;
			}
		}

		private void FrmCheckUDP_Load(object sender, EventArgs e)
		{
			LoadControlsText.DisplayTextToFormWhenFirstShow(this);
			base.ControlBox = false;

			checkUDPPort();
		}

		public void checkUDPPort()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				dgvPro.Rows.Clear();
				Process process = new Process();
				process.StartInfo.FileName = "cmd.exe";
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;
				process.Start();
				process.StandardInput.WriteLine("netstat -ano");
				// Sending exit makes cmd end after netstat, so ReadLine returns null and the loop
				// finishes.
				process.StandardInput.WriteLine("exit");
				Regex regex = new Regex("\\s+", RegexOptions.Compiled);
				string text = null;
				while ((text = process.StandardOutput.ReadLine()) != null)
				{
					text = text.Trim();

					if (isDefinePort)
					{

						if (text.StartsWith("UDP", StringComparison.OrdinalIgnoreCase))
						{
							text = regex.Replace(text, ",");
							string[] array = text.Split(',');
							// The leading colon keeps port 585 from matching an address that ends
							// in :8585.
							if (array[1].EndsWith(":" + Port))
							{
								int num = int.Parse(array[3]);
								// This throws if the PID has already exited. The catch then ends
								// the scan, keeps the rows added so far, and skips process.Close
								// and the empty-grid close.
								Process processById = Process.GetProcessById(num);
								// RowCount + 1 numbers the rows from 1 in the order they are
								// found.
								object[] values = new object[3]
								{
						dgvPro.RowCount + 1,
						processById.ProcessName,
						num.ToString()
								};
								dgvPro.Rows.Add(values);
							}
						}
					}
					else
					{
						if (text.StartsWith("UDP", StringComparison.OrdinalIgnoreCase))
						{
							text = regex.Replace(text, ",");
							string[] array = text.Split(',');
							// Without a port from the constructor, 8585 is checked.
							if (array[1].EndsWith(":" + 8585.ToString()))
							{
								int num = int.Parse(array[3]);
								Process processById = Process.GetProcessById(num);
								object[] values = new object[3]
								{
						dgvPro.RowCount + 1,
						processById.ProcessName,
						num.ToString()
								};
								dgvPro.Rows.Add(values);
							}
						}
					}
				}
				process.Close();

				// When no process holds the port, the dialog closes itself.
				if (dgvPro.RowCount <= 0)
					Close();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
			// This runs after the try/catch, so the cursor is reset even when the scan fails.
			Cursor.Current = Cursors.Default;
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			checkUDPPort();
		}

		private void btnKill_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// With an empty grid the click does nothing and the form stays open.
				if (dgvPro.RowCount > 0)
				{
					// Walks from the last row so that RemoveAt never shifts a row not yet visited.
					for (int num = dgvPro.RowCount - 1; num >= 0; num--)
					{
						// Column 2 is the hidden ID column, which holds the PID as text.
						int ProcessId = int.Parse(dgvPro[2, num].Value.ToString());
						Process processById = Process.GetProcessById(ProcessId);
						processById.Kill();
						dgvPro.Rows.RemoveAt(num);
					}

					// This blocks the UI thread for three seconds between the kills and the socket
					// call.
					Thread.Sleep(3000);

					// The socket is reopened and the dialog closed only if every kill succeeded.
					// Any exception leaves the form open with the remaining rows.
					HDLUDP.IniTheSocket(Owner);

					Close();
				}
			}
			catch
			{
			}
			Cursor.Current = Cursors.Default;
		}

		private void m_layeredWnd_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid forbids user adds and deletes, so its rows come only from checkUDPPort. The
		/// Load, Check and Kill handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmCheckGateWayPort));
			btnCheck = new CommonUserControl.CustomButton();
			btnKill = new CommonUserControl.CustomButton();
			panel2 = new CommonUserControl.UserPaintPanel();
			dgvPro = new BaseDataGirdViewControl();
			clIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			panel1 = new System.Windows.Forms.Panel();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvPro).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			m_layeredWnd.ClientSize = new System.Drawing.Size(440, 282);
			m_layeredWnd.Location = new System.Drawing.Point(15, 15);
			m_layeredWnd.Load += new System.EventHandler(m_layeredWnd_Load);
			btnCheck.BackColor = System.Drawing.Color.White;
			btnCheck.BorderColor = System.Drawing.Color.FromArgb(170, 170, 170);
			btnCheck.BorderVisiable = false;
			btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
			btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCheck.ForeColor = System.Drawing.Color.White;
			btnCheck.ImageAndTextDistance = 5;
			btnCheck.IRDeviceKeyID = 0;
			btnCheck.isDrawImageWhenMouseDown = true;
			btnCheck.isShowMouseEnterColor = true;
			btnCheck.Location = new System.Drawing.Point(85, 161);
			btnCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			btnCheck.Name = "btnCheck";
			btnCheck.PathColor = System.Drawing.Color.FromArgb(58, 133, 255);
			btnCheck.Size = new System.Drawing.Size(100, 26);
			btnCheck.TabIndex = 1;
			btnCheck.Text = "Check";
			btnCheck.UseVisualStyleBackColor = false;
			btnCheck.Click += new System.EventHandler(btnCheck_Click);
			btnKill.BackColor = System.Drawing.Color.White;
			btnKill.BorderColor = System.Drawing.Color.FromArgb(170, 170, 170);
			btnKill.BorderVisiable = false;
			btnKill.Cursor = System.Windows.Forms.Cursors.Hand;
			btnKill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnKill.ForeColor = System.Drawing.Color.White;
			btnKill.ImageAndTextDistance = 5;
			btnKill.IRDeviceKeyID = 0;
			btnKill.isDrawImageWhenMouseDown = true;
			btnKill.isShowMouseEnterColor = true;
			btnKill.Location = new System.Drawing.Point(240, 161);
			btnKill.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			btnKill.Name = "btnKill";
			btnKill.PathColor = System.Drawing.Color.FromArgb(58, 133, 255);
			btnKill.Size = new System.Drawing.Size(100, 26);
			btnKill.TabIndex = 0;
			btnKill.Text = "Kill process";
			btnKill.UseVisualStyleBackColor = false;
			btnKill.Click += new System.EventHandler(btnKill_Click);
			panel2.Controls.Add(dgvPro);
			panel2.Location = new System.Drawing.Point(4, 3);
			panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(368, 150);
			panel2.TabIndex = 1;
			dgvPro.AllowUserToAddRows = false;
			dgvPro.AllowUserToDeleteRows = false;
			dgvPro.AllowUserToResizeRows = false;
			dgvPro.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dgvPro.BackgroundColor = System.Drawing.Color.White;
			dgvPro.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dgvPro.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dgvPro.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dgvPro.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
			dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			dgvPro.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			dgvPro.ColumnHeadersHeight = 26;
			dgvPro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvPro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[3]
			{
			clIndex,
			clName,
			clID
			});
			dgvPro.Cursor = System.Windows.Forms.Cursors.Default;
			dgvPro.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvPro.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			dgvPro.EnableHeadersVisualStyles = false;
			dgvPro.GridColor = System.Drawing.Color.White;
			dgvPro.Location = new System.Drawing.Point(0, 0);
			dgvPro.Name = "dgvPro";
			dgvPro.RowHeadersVisible = false;
			dgvPro.RowHeadersWidth = 48;
			dgvPro.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dgvPro.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			dgvPro.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
			dgvPro.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			dgvPro.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
			dgvPro.RowTemplate.Height = 26;
			dgvPro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dgvPro.Size = new System.Drawing.Size(368, 150);
			dgvPro.TabIndex = 51;
			clIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			clIndex.FillWeight = 38.83909f;
			clIndex.HeaderText = "No.";
			clIndex.Name = "clIndex";
			clIndex.ReadOnly = true;
			clIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			clIndex.Width = 31;
			clName.FillWeight = 117.0769f;
			clName.HeaderText = "Name";
			clName.Name = "clName";
			clName.ReadOnly = true;
			clName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			clID.HeaderText = "ID";
			clID.Name = "clID";
			clID.ReadOnly = true;
			clID.Visible = false;
			panel1.BackColor = System.Drawing.Color.White;
			panel1.Controls.Add(panel2);
			panel1.Controls.Add(btnKill);
			panel1.Controls.Add(btnCheck);
			panel1.Location = new System.Drawing.Point(30, 40);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(376, 203);
			panel1.TabIndex = 2;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.Fuchsia;
			base.BlendedBackground = (System.Drawing.Bitmap)componentResourceManager.GetObject("$this.BlendedBackground");
			base.ClientSize = new System.Drawing.Size(440, 282);
			base.Controls.Add(panel1);
			Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmCheckGateWayPort";
			base.ShowInTaskbar = false;
			Load += new System.EventHandler(FrmCheckUDP_Load);
			panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvPro).EndInit();
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
