/*
 * Shows and edits one floor-heating module held in the owning panel's DLPFH object, which other
 * panels may also read and write. On load it fills the mode list and shows the stored switch,
 * mode, current temperature and four set-points. It then applies localised text, asks DLPFH to
 * read the live status from the device and shows the result. The modify button copies the controls
 * back into DLPFH before sending them to the device. Two FloorHeating events, subscribed through
 * the type in the constructor and removed in Dispose, enable or disable the controls and re-clamp
 * the set-points to new limits.
 */
using System.Windows.Forms;
using System;
using System.Diagnostics;

namespace ZalteRo
{
	/// <summary>
	/// Panel for one floor-heating module, addressed by the subnet and device IDs taken from its
	/// name. It edits the shared oPanel.DLPFH data, reads status from the device and sends changes
	/// back to it.
	/// </summary>
	public class UserHeatingControl : UserControl
	{
		// 上位机收到下位机的命令时，会定义该命令来自于哪一个设备，这样可以避免一个界面被用于多个相同设备控制时，
		// 接收到下位机的命令会随机传送给相同设备，造成异常问题
		// 若收到下位机的命令来自于此设备，则可以操控界面
		public int mintIDIndex { get; set; } = -1;
		
		/// <summary>
		/// Owner of the shared DLPFH data and of the unit, LCD flag and IP used when showing and
		/// sending values; only the second constructor sets it.
		/// </summary>
		private HotelACPanel oPanel = null;
		private String MyDevName = null;
		/// <summary>
		/// Device type passed unchanged to every read and modify call on DLPFH.
		/// </summary>
		private int mywdDevicerType = 0;
		/// <summary>
		/// Module address parsed from the control name; with the device type and IP it addresses
		/// each read and modify.
		/// </summary>
		private byte SubNetID=0, DeviceID=0;
		private bool isRead = true;
		
		/// <summary>
		/// Creates the controls only; no panel, address or event subscription is set.
		/// </summary>
		public UserHeatingControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// oPan supplies the shared DLPFH data, the temperature unit, the LCD display flag and the
		/// device IP.
		/// </summary>
		public UserHeatingControl(HotelACPanel oPan, String strName, int intDeviceType, int intDIndex)
		{
			// The controls are created first so the fields and event handlers below can refer to
			// them.
			InitializeComponent();
			
			oPanel=oPan;
			mywdDevicerType = intDeviceType;
			MyDevName = strName;
			mintIDIndex = intDIndex;
			// strName must start with "subnet-device" before any backslash; for "1-23\Room"
			// SubNetID is 1 and DeviceID is 23. Convert.ToByte throws if either part is missing,
			// not numeric or above 255.
			String strdevname = strName.Split('\\')[0].ToString();
			// Only the text before the first '-' is the subnet and only the next part is the
			// device; for "1-23-4" the trailing "-4" is ignored.
			SubNetID = Convert.ToByte(strdevname.Split('-')[0]);
			DeviceID = Convert.ToByte(strdevname.Split('-')[1]);
			// These events are subscribed through the type, so every constructed panel reacts to
			// them, not only the one for this device.
			FloorHeating.FloorHeatingModeChangeEvent += new FloorHeating.FloorHeatingModeChangEventHander(FloorHeating_FloorHeatingModeChangeEvent);
			FloorHeating.TemperatureRangeChangeEvent += new FloorHeating.TemperatureRange(FloorHeating_TemperatureRangeChangeEvent);
		}

		void FloorHeating_FloorHeatingModeChangeEvent(int iType)
		{
			// Mode 0 disables the whole status group, including the switch, mode list, set-points
			// and both buttons; any other value enables it.
			if (iType == 0)
				grpStatus.Enabled = false;
			else
				grpStatus.Enabled = true;
		}

		void FloorHeating_TemperatureRangeChangeEvent(byte min, byte max)
		{
			// The new limits are read from oPanel.DLPFH; the min and max arguments are not used.
			FloorHeating oFloorHeating = oPanel.DLPFH;

			// All four scroll bars share the one minTemp to maxTemp range from DLPFH.
			sbHeatTemp1.Minimum = oFloorHeating.minTemp;
			sbHeatTemp2.Minimum = oFloorHeating.minTemp;
			sbHeatTemp3.Minimum = oFloorHeating.minTemp;
			sbHeatTemp4.Minimum = oFloorHeating.minTemp;

			sbHeatTemp1.Maximum = oFloorHeating.maxTemp;
			sbHeatTemp2.Maximum = oFloorHeating.maxTemp;
			sbHeatTemp3.Maximum = oFloorHeating.maxTemp;
			sbHeatTemp4.Maximum = oFloorHeating.maxTemp;

			// A set-point outside the new range is shown at the nearest limit; with limits 5..35 a
			// stored 40 becomes 35.
			if ((sbHeatTemp1.Minimum <= oFloorHeating.ModeTemp[0]) && (oFloorHeating.ModeTemp[0] <= sbHeatTemp1.Maximum))
				sbHeatTemp1.Value = Convert.ToInt32(oFloorHeating.ModeTemp[0]);
			else if (sbHeatTemp1.Minimum > oFloorHeating.ModeTemp[0])
				sbHeatTemp1.Value = sbHeatTemp1.Minimum;
			else if (oFloorHeating.ModeTemp[0] > sbHeatTemp1.Maximum)
				sbHeatTemp1.Value = sbHeatTemp1.Maximum;
			
			if ((sbHeatTemp2.Minimum <= oFloorHeating.ModeTemp[1]) && (oFloorHeating.ModeTemp[1] <= sbHeatTemp2.Maximum))
				sbHeatTemp2.Value = Convert.ToInt32(oFloorHeating.ModeTemp[1]);
			else if (sbHeatTemp2.Minimum > oFloorHeating.ModeTemp[1])
				sbHeatTemp2.Value = sbHeatTemp2.Minimum;
			else if (oFloorHeating.ModeTemp[1] > sbHeatTemp2.Maximum)
				sbHeatTemp2.Value = sbHeatTemp2.Maximum;
			
			if ((sbHeatTemp3.Minimum <= oFloorHeating.ModeTemp[2]) && (oFloorHeating.ModeTemp[2] <= sbHeatTemp3.Maximum))
				sbHeatTemp3.Value = Convert.ToInt32(oFloorHeating.ModeTemp[2]);
			else if (sbHeatTemp3.Minimum > oFloorHeating.ModeTemp[2])
				sbHeatTemp3.Value = sbHeatTemp3.Minimum;
			else if (oFloorHeating.ModeTemp[2] > sbHeatTemp3.Maximum)
				sbHeatTemp3.Value = sbHeatTemp3.Maximum;
			
			if ((sbHeatTemp4.Minimum <= oFloorHeating.ModeTemp[3]) && (oFloorHeating.ModeTemp[3] <= sbHeatTemp4.Maximum))
				sbHeatTemp4.Value = Convert.ToInt32(oFloorHeating.ModeTemp[3]);
			else if (sbHeatTemp4.Minimum > oFloorHeating.ModeTemp[3])
				sbHeatTemp4.Value = sbHeatTemp4.Minimum;
			else if (oFloorHeating.ModeTemp[3] > sbHeatTemp2.Maximum)
				sbHeatTemp4.Value = sbHeatTemp4.Maximum;

			// Called directly so the value labels also refresh when a scroll bar value did not
			// change and ValueChanged did not fire.
			sbHeatTemp1_ValueChanged(null, null);
			sbHeatTemp2_ValueChanged(null, null);
			sbHeatTemp3_ValueChanged(null, null);
			sbHeatTemp4_ValueChanged(null, null);
		
			// Writes the switch, mode and clamped set-points back into DLPFH, so the clamped
			// values replace the stored ones.
			UpdateFloorheatingCurrentStatusToStruct();
		}

		/// <summary>
		/// 调节地热采暖模块温度值1
		/// </summary>
		void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
		{
			// LCD display mode 1 shows a plain "P" suffix whatever the temperature unit is.
			if (oPanel.LcdDisplayFlag == 1)
			{
				// Neither argument is used, since Load and the range handler call this with null
				// for both.
				lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString() + "P";
			}
			else
			{
				// Any unit value other than C, F included, gets an F suffix.
				if (oPanel.bytTempType == (int)FloorHeating.TemperatureType.C)
				{
					lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString() + "C";
				}
				else
				{
					lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString() + "F";
				}
			}
		}
		
		/// <summary>
		/// 调节地热采暖模块温度值2
		/// </summary>
		void sbHeatTemp2_ValueChanged(object sender, EventArgs e)
		{
			if (oPanel.LcdDisplayFlag == 1)
			{
				lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString() + "P";
			}
			else
			{
				// Same suffix rule as the first set-point, applied to the second scroll bar and
				// its label.
				if (oPanel.bytTempType == (int)FloorHeating.TemperatureType.C)
				{
					lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString() + "C";
				}
				else
				{
					lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString() + "F";
				}
			}
		}
		
		/// <summary>
		/// 调节地热采暖模块温度值3
		/// </summary>
		void sbHeatTemp3_ValueChanged(object sender, EventArgs e)
		{
			if (oPanel.LcdDisplayFlag == 1)
			{
				lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString() + "P";
			}
			else
			{
				if (oPanel.bytTempType == (int)FloorHeating.TemperatureType.C)
				{
					lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString() + "C";
				}
				else
				{
					lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString() + "F";
				}
			}
		}
		
		/// <summary>
		/// 调节地热采暖模块温度值4
		/// </summary>
		void sbHeatTemp4_ValueChanged(object sender, EventArgs e)
		{
			if (oPanel.LcdDisplayFlag == 1)
			{
				lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString() + "P";
			}
			else
			{
				// Same suffix rule again for the fourth scroll bar; an unknown unit value also
				// shows F.
				if (oPanel.bytTempType == (int)FloorHeating.TemperatureType.C)
				{
					lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString() + "C";
				}
				else
				{
					lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString() + "F";
				}
			}
		}

		/// <summary>
		/// 在界面中显示当前参数
		/// </summary>
		private void DisplayCurrentStatusFloorheating()
		{
			// Any exception, such as a ModeTemp array with fewer than four entries, goes to debug
			// output and leaves the remaining controls as they were.
			try
			{
				// Read once here; every control below is set from this same object.
				FloorHeating oFloorHeating = oPanel.DLPFH;

				//当前的工作状态
				if (oFloorHeating.WorkingSwitch == 1)
					chbHeatSwitch.Checked = true;
				else
					chbHeatSwitch.Checked = false;

				//获得温度值
				switch (oPanel.bytTempType)
				{
						// C
					case 0:
						//地热温度属于带符号的
						if (RENVETOSysPF.GetBit(oFloorHeating.CurrentTemp, 7) == 1)//该温度为负温度
                            lbHeatCurrentTempValue.Text = "-" +(oFloorHeating.CurrentTemp & 0x7F).ToString() + "C";
						else
							lbHeatCurrentTempValue.Text = oFloorHeating.CurrentTemp.ToString() + "C";
						break;
						// F
					case 1:
						//地热温度属于带符号的
						if (RENVETOSysPF.GetBit(oFloorHeating.CurrentTemp, 7) == 1)//该温度为负温度
							lbHeatCurrentTempValue.Text = "-" + (oFloorHeating.CurrentTemp & 0x7F).ToString() + "F";
						else
							lbHeatCurrentTempValue.Text = oFloorHeating.CurrentTemp.ToString() + "F";
						// A unit other than 0 or 1 leaves the current temperature label unchanged.
						break;
				}

				//当前的采暖模式
				if ((oFloorHeating.WorkingTempMode >= 1) && (oFloorHeating.WorkingTempMode <= 5))
					cbCurrentMode.SelectedIndex = oFloorHeating.WorkingTempMode - 1;
				else
					cbCurrentMode.SelectedIndex = 0;

				// Unlike the range-change handler, this does not clamp: an out-of-range set-point
				// leaves the scroll bar at its previous value.
				if ((sbHeatTemp1.Minimum <= oFloorHeating.ModeTemp[0]) && (oFloorHeating.ModeTemp[0] <= sbHeatTemp1.Maximum))
					sbHeatTemp1.Value = Convert.ToInt32(oFloorHeating.ModeTemp[0]);

				// Each set-point is checked on its own, so one out-of-range entry does not stop
				// the others from updating.
				if ((sbHeatTemp2.Minimum <= oFloorHeating.ModeTemp[1]) && (oFloorHeating.ModeTemp[1] <= sbHeatTemp2.Maximum))
					sbHeatTemp2.Value = Convert.ToInt32(oFloorHeating.ModeTemp[1]);

				if ((sbHeatTemp3.Minimum <= oFloorHeating.ModeTemp[2]) && (oFloorHeating.ModeTemp[2] <= sbHeatTemp3.Maximum))
					sbHeatTemp3.Value = Convert.ToInt32(oFloorHeating.ModeTemp[2]);

				// The value labels follow only through ValueChanged, which a scroll bar raises
				// only when its value actually changes.
				if ((sbHeatTemp4.Minimum <= oFloorHeating.ModeTemp[3]) && (oFloorHeating.ModeTemp[3] <= sbHeatTemp4.Maximum))
					sbHeatTemp4.Value = Convert.ToInt32(oFloorHeating.ModeTemp[3]);

			}
			catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
		}

		/// <summary>
		/// 读取地热采暖模块的当前状态
		/// </summary>
		void btnStatusFH_Click(object sender, EventArgs e)
		{
			// The display step shows whatever DLPFH holds after this call returns.
			oPanel.DLPFH.ReadCurrentStatusFromFloorheatingModule(SubNetID, DeviceID, mywdDevicerType, oPanel.DevicestrIP);

			// Scroll bar limits are left alone here; they change only in Load and in the range
			// event handler.
			this.DisplayCurrentStatusFloorheating();
		}

        /// <summary>
		/// 更新地热控制模块的状态数据结构
		/// </summary>
        private void UpdateFloorheatingCurrentStatusToStruct()
        {
            // Only the fields editable on this panel are written; CurrentTemp and the limits in
            // DLPFH keep their values.
            if (chbHeatSwitch.Checked)
                oPanel.DLPFH.WorkingSwitch = (int)FloorHeating.SwitchMode.ON;
            else
                oPanel.DLPFH.WorkingSwitch = (int)FloorHeating.SwitchMode.OFF;

            // Adding 1 maps item 0..4 back to device mode 1..5; with nothing selected the mode
            // becomes 0.
            oPanel.DLPFH.WorkingTempMode = Convert.ToByte(cbCurrentMode.SelectedIndex + 1);
            // A new array replaces the previous ModeTemp array instead of filling it.
            // Convert.ToByte throws for a scroll bar value above 255.
            oPanel.DLPFH.ModeTemp = new byte[4];
            // Entries 0 to 3 come from scroll bars 1 to 4, labelled Normal, Day, Night and Away; a
            // bar at 22 stores 22.
            oPanel.DLPFH.ModeTemp[0] = Convert.ToByte(sbHeatTemp1.Value);
            oPanel.DLPFH.ModeTemp[1] = Convert.ToByte(sbHeatTemp2.Value);
            oPanel.DLPFH.ModeTemp[2] = Convert.ToByte(sbHeatTemp3.Value);
            oPanel.DLPFH.ModeTemp[3] = Convert.ToByte(sbHeatTemp4.Value);
        }

		/// <summary>
		/// 改变地热采暖模块的状态
		/// </summary>
		void btnModifyFH_Click(object sender, EventArgs e)
		{
            //更新数据结构
            UpdateFloorheatingCurrentStatusToStruct();

			// The struct is updated first so the values sent are the ones now on screen.
			oPanel.DLPFH.ModifyCurrentStatusFromFloorheatingModule(SubNetID, DeviceID, mywdDevicerType, oPanel.bytTempType, oPanel.DevicestrIP);
		}

		/// <summary>
		/// Runs on the control's Load event. It fills the mode list, shows the stored values,
		/// applies localised text and then reads the device.
		/// </summary>
		void UserHeatingControl_Load(object sender, EventArgs e)
		{
			try
			{
                // The mode list is filled before SelectedIndex is set below; with an empty list
                // that assignment throws and the catch skips the rest of the display.
                InitialFormCtrlsTextOrItems();

				// isRead stays true while the stored values are shown and becomes false just
				// before the live read.
				isRead = true;

				FloorHeating oFloorHeating = oPanel.DLPFH;

				//若开关是开
				if (oFloorHeating.WorkingSwitch == (int)FloorHeating.SwitchMode.ON)
					chbHeatSwitch.Checked = true;
				else
					chbHeatSwitch.Checked = false;

				// The current temperature byte is sign and magnitude: bit 7 set means negative and
				// the low 7 bits hold the size, so 0x85 shows as -5. A unit other than 0 or 1
				// leaves the label unchanged.
				switch (oPanel.bytTempType)
				{
					// C°
					case 0:
						if (RENVETOSysPF.GetBit(oFloorHeating.CurrentTemp, 7) == 1) //温度带正负号，所以显示的温度，都是获得值再&7F
							lbHeatCurrentTempValue.Text = "-" + (oFloorHeating.CurrentTemp & 0X7f).ToString() + "C";
						else
							lbHeatCurrentTempValue.Text = oFloorHeating.CurrentTemp.ToString() + "C";
						break;
					// F°
					case 1:
						if (RENVETOSysPF.GetBit(oFloorHeating.CurrentTemp, 7) == 1)
							lbHeatCurrentTempValue.Text = "-" + (oFloorHeating.CurrentTemp & 0X7f).ToString() + "F";
						else
							lbHeatCurrentTempValue.Text = oFloorHeating.CurrentTemp.ToString() + "F";
						break;
				}

				// Device modes 1 to 5 map to items 0 to 4, so mode 3 selects item 2; 0 or anything
				// above 5 selects the first item.
				if ((oFloorHeating.WorkingTempMode >= 1) && (oFloorHeating.WorkingTempMode <= 5))
					cbCurrentMode.SelectedIndex = oFloorHeating.WorkingTempMode - 1;
				else
					cbCurrentMode.SelectedIndex = 0;

				// The range is set before the values below so their range checks use the device
				// limits.
				sbHeatTemp1.Maximum = oFloorHeating.maxTemp;
				sbHeatTemp2.Maximum = oFloorHeating.maxTemp;
				sbHeatTemp3.Maximum = oFloorHeating.maxTemp;
				sbHeatTemp4.Maximum = oFloorHeating.maxTemp;

				sbHeatTemp1.Minimum = oFloorHeating.minTemp;
				sbHeatTemp2.Minimum = oFloorHeating.minTemp;
				sbHeatTemp3.Minimum = oFloorHeating.minTemp;
				sbHeatTemp4.Minimum = oFloorHeating.minTemp;

				// Unlike the range handler, an out-of-range set-point is not clamped here; the
				// scroll bar keeps its current value.
				if ((sbHeatTemp1.Minimum <= oFloorHeating.ModeTemp[0]) && (oFloorHeating.ModeTemp[0] <= sbHeatTemp1.Maximum))
					sbHeatTemp1.Value = Convert.ToInt32(oFloorHeating.ModeTemp[0]);

				if ((sbHeatTemp2.Minimum <= oFloorHeating.ModeTemp[1]) && (oFloorHeating.ModeTemp[1] <= sbHeatTemp2.Maximum))
					sbHeatTemp2.Value = Convert.ToInt32(oFloorHeating.ModeTemp[1]);

				if ((sbHeatTemp3.Minimum <= oFloorHeating.ModeTemp[2]) && (oFloorHeating.ModeTemp[2] <= sbHeatTemp3.Maximum))
					sbHeatTemp3.Value = Convert.ToInt32(oFloorHeating.ModeTemp[2]);

				if ((sbHeatTemp4.Minimum <= oFloorHeating.ModeTemp[3]) && (oFloorHeating.ModeTemp[3] <= sbHeatTemp4.Maximum))
					sbHeatTemp4.Value = Convert.ToInt32(oFloorHeating.ModeTemp[3]);

				// Refreshes the value labels even where the set-point was out of range and the
				// scroll bar value was not changed.
				sbHeatTemp1_ValueChanged(null, null);
				sbHeatTemp2_ValueChanged(null, null);
				sbHeatTemp3_ValueChanged(null, null);
				sbHeatTemp4_ValueChanged(null, null);
			}
			catch (Exception ex) { Debug.WriteLine(ex.ToString()); }

			// Localised text is applied after the values are shown.
			LoadControlsText.DisplayTextToFormWhenFirstShow(this);

			isRead = false;

			// The panel first shows the values already held in DLPFH, then reads the live status
			// from the device.
			btnStatusFH_Click(null, null);
		}

		/// <summary>
		/// 下拉框控件的文本无法往其集合中添加
		/// </summary>
		private void InitialFormCtrlsTextOrItems()
		{
			try
			{
				//由于语言包不会重新加载，所以先清空Item再重新添加。
				cbCurrentMode.Items.Clear();
				// Five entries, keys "00070" to "00074" of the "Public" section, in the order of
				// device modes 1 to 5. A missing key adds an empty item; any exception leaves the
				// list empty or partly filled.
				for (int i = 0; i <= 4; i++)
				{
					// With i from 0 to 4 the key is "0007" plus one digit, so list item i stands
					// for device mode i + 1.
					cbCurrentMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), ""));
				}
			}
			catch
			{
				//忽略
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Removing with a new delegate works because delegates compare equal by target and
			// method. Without this, the type-level events would keep this disposed panel alive and
			// keep calling its handlers.
			if (disposing) {
				FloorHeating.FloorHeatingModeChangeEvent -= new FloorHeating.FloorHeatingModeChangEventHander(FloorHeating_FloorHeatingModeChangeEvent);
				FloorHeating.TemperatureRangeChangeEvent -= new FloorHeating.TemperatureRange(FloorHeating_TemperatureRangeChangeEvent);
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserHeatingControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.grpStatus = new System.Windows.Forms.GroupBox();
			this.lbCurMode = new System.Windows.Forms.Label();
			this.btnModifyFH = new System.Windows.Forms.Button();
			this.btnStatusFH = new System.Windows.Forms.Button();
			this.lbHeatCurrentTempValue = new System.Windows.Forms.Label();
			this.cbCurrentMode = new System.Windows.Forms.ComboBox();
			this.lbHeatCurrentTemp = new System.Windows.Forms.Label();
			this.lbHeatTemp2 = new System.Windows.Forms.Label();
			this.lbHeatTemp4 = new System.Windows.Forms.Label();
			this.lbHeatTemp3 = new System.Windows.Forms.Label();
			this.lbHeatTemp1 = new System.Windows.Forms.Label();
			this.lbHeatTempValue4 = new System.Windows.Forms.Label();
			this.lbHeatTempValue3 = new System.Windows.Forms.Label();
			this.lbHeatTempValue2 = new System.Windows.Forms.Label();
			this.lbHeatTempValue1 = new System.Windows.Forms.Label();
			this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
			this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
			this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
			this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
			this.chbHeatSwitch = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.grpStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.grpStatus);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(210, 155);
			this.panel1.TabIndex = 0;
			// 
			// grpStatus
			// 
			this.grpStatus.BackColor = System.Drawing.Color.White;
			this.grpStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.grpStatus.Controls.Add(this.lbCurMode);
			this.grpStatus.Controls.Add(this.btnModifyFH);
			this.grpStatus.Controls.Add(this.btnStatusFH);
			this.grpStatus.Controls.Add(this.cbCurrentMode);
			this.grpStatus.Controls.Add(this.lbHeatCurrentTemp);
			this.grpStatus.Controls.Add(this.lbHeatTemp2);
			this.grpStatus.Controls.Add(this.lbHeatTemp4);
			this.grpStatus.Controls.Add(this.lbHeatTemp3);
			this.grpStatus.Controls.Add(this.lbHeatTemp1);
			this.grpStatus.Controls.Add(this.lbHeatTempValue4);
			this.grpStatus.Controls.Add(this.lbHeatTempValue3);
			this.grpStatus.Controls.Add(this.lbHeatTempValue2);
			this.grpStatus.Controls.Add(this.lbHeatTempValue1);
			this.grpStatus.Controls.Add(this.sbHeatTemp4);
			this.grpStatus.Controls.Add(this.sbHeatTemp3);
			this.grpStatus.Controls.Add(this.sbHeatTemp2);
			this.grpStatus.Controls.Add(this.sbHeatTemp1);
			this.grpStatus.Controls.Add(this.chbHeatSwitch);
			this.grpStatus.Controls.Add(this.lbHeatCurrentTempValue);
			this.grpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpStatus.Font = new System.Drawing.Font("Calibri", 10F);
			this.grpStatus.Location = new System.Drawing.Point(0, 0);
			this.grpStatus.Margin = new System.Windows.Forms.Padding(2);
			this.grpStatus.Name = "grpStatus";
			this.grpStatus.Padding = new System.Windows.Forms.Padding(2);
			this.grpStatus.Size = new System.Drawing.Size(210, 155);
			this.grpStatus.TabIndex = 1;
			this.grpStatus.TabStop = false;
			this.grpStatus.Text = "Test";
			// 
			// lbCurMode
			// 
			this.lbCurMode.AutoSize = true;
			this.lbCurMode.Location = new System.Drawing.Point(8, 31);
			this.lbCurMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbCurMode.Name = "lbCurMode";
			this.lbCurMode.Size = new System.Drawing.Size(45, 17);
			this.lbCurMode.TabIndex = 103;
			this.lbCurMode.Text = "Mode:";
			// 
			// btnModifyFH
			// 
			this.btnModifyFH.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyFH.Image")));
			this.btnModifyFH.Location = new System.Drawing.Point(119, 124);
			this.btnModifyFH.Margin = new System.Windows.Forms.Padding(2);
			this.btnModifyFH.Name = "btnModifyFH";
			this.btnModifyFH.Size = new System.Drawing.Size(40, 20);
			this.btnModifyFH.TabIndex = 101;
			this.btnModifyFH.UseVisualStyleBackColor = true;
			this.btnModifyFH.Click += new System.EventHandler(this.btnModifyFH_Click);
			// 
			// btnStatusFH
			// 
			this.btnStatusFH.Image = ((System.Drawing.Image)(resources.GetObject("btnStatusFH.Image")));
			this.btnStatusFH.Location = new System.Drawing.Point(61, 124);
			this.btnStatusFH.Margin = new System.Windows.Forms.Padding(2);
			this.btnStatusFH.Name = "btnStatusFH";
			this.btnStatusFH.Size = new System.Drawing.Size(40, 20);
			this.btnStatusFH.TabIndex = 100;
			this.btnStatusFH.UseVisualStyleBackColor = true;
			this.btnStatusFH.Click += new System.EventHandler(this.btnStatusFH_Click);
			// 
			// lbHeatCurrentTempValue
			// 
			this.lbHeatCurrentTempValue.AutoSize = true;
			this.lbHeatCurrentTempValue.ForeColor = System.Drawing.Color.Black;
			this.lbHeatCurrentTempValue.Location = new System.Drawing.Point(148, 13);
			this.lbHeatCurrentTempValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatCurrentTempValue.Name = "lbHeatCurrentTempValue";
			this.lbHeatCurrentTempValue.Size = new System.Drawing.Size(15, 17);
			this.lbHeatCurrentTempValue.TabIndex = 22;
			this.lbHeatCurrentTempValue.Text = "0";
			// 
			// cbCurrentMode
			// 
			this.cbCurrentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCurrentMode.FormattingEnabled = true;
			this.cbCurrentMode.Location = new System.Drawing.Point(61, 29);
			this.cbCurrentMode.Margin = new System.Windows.Forms.Padding(2);
			this.cbCurrentMode.Name = "cbCurrentMode";
			this.cbCurrentMode.Size = new System.Drawing.Size(99, 23);
			this.cbCurrentMode.TabIndex = 2;
			// 
			// lbHeatCurrentTemp
			// 
			this.lbHeatCurrentTemp.AutoSize = true;
			this.lbHeatCurrentTemp.ForeColor = System.Drawing.Color.Black;
			this.lbHeatCurrentTemp.Location = new System.Drawing.Point(108, 13);
			this.lbHeatCurrentTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatCurrentTemp.Name = "lbHeatCurrentTemp";
			this.lbHeatCurrentTemp.Size = new System.Drawing.Size(38, 17);
			this.lbHeatCurrentTemp.TabIndex = 21;
			this.lbHeatCurrentTemp.Text = "Now:";
			// 
			// lbHeatTemp2
			// 
			this.lbHeatTemp2.AutoSize = true;
			this.lbHeatTemp2.Location = new System.Drawing.Point(7, 67);
			this.lbHeatTemp2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTemp2.Name = "lbHeatTemp2";
			this.lbHeatTemp2.Size = new System.Drawing.Size(34, 17);
			this.lbHeatTemp2.TabIndex = 16;
			this.lbHeatTemp2.Text = "Day:";
			// 
			// lbHeatTemp4
			// 
			this.lbHeatTemp4.AutoSize = true;
			this.lbHeatTemp4.Location = new System.Drawing.Point(8, 100);
			this.lbHeatTemp4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTemp4.Name = "lbHeatTemp4";
			this.lbHeatTemp4.Size = new System.Drawing.Size(43, 17);
			this.lbHeatTemp4.TabIndex = 15;
			this.lbHeatTemp4.Text = "Away:";
			// 
			// lbHeatTemp3
			// 
			this.lbHeatTemp3.AutoSize = true;
			this.lbHeatTemp3.Location = new System.Drawing.Point(7, 83);
			this.lbHeatTemp3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTemp3.Name = "lbHeatTemp3";
			this.lbHeatTemp3.Size = new System.Drawing.Size(43, 17);
			this.lbHeatTemp3.TabIndex = 14;
			this.lbHeatTemp3.Text = "Night:";
			// 
			// lbHeatTemp1
			// 
			this.lbHeatTemp1.AutoSize = true;
			this.lbHeatTemp1.Location = new System.Drawing.Point(7, 50);
			this.lbHeatTemp1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTemp1.Name = "lbHeatTemp1";
			this.lbHeatTemp1.Size = new System.Drawing.Size(54, 17);
			this.lbHeatTemp1.TabIndex = 13;
			this.lbHeatTemp1.Text = "Normal:";
			// 
			// lbHeatTempValue4
			// 
			this.lbHeatTempValue4.AutoSize = true;
			this.lbHeatTempValue4.Location = new System.Drawing.Point(161, 101);
			this.lbHeatTempValue4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTempValue4.Name = "lbHeatTempValue4";
			this.lbHeatTempValue4.Size = new System.Drawing.Size(29, 17);
			this.lbHeatTempValue4.TabIndex = 12;
			this.lbHeatTempValue4.Text = "20C";
			// 
			// lbHeatTempValue3
			// 
			this.lbHeatTempValue3.AutoSize = true;
			this.lbHeatTempValue3.Location = new System.Drawing.Point(161, 83);
			this.lbHeatTempValue3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTempValue3.Name = "lbHeatTempValue3";
			this.lbHeatTempValue3.Size = new System.Drawing.Size(29, 17);
			this.lbHeatTempValue3.TabIndex = 11;
			this.lbHeatTempValue3.Text = "20C";
			// 
			// lbHeatTempValue2
			// 
			this.lbHeatTempValue2.AutoSize = true;
			this.lbHeatTempValue2.Location = new System.Drawing.Point(161, 66);
			this.lbHeatTempValue2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTempValue2.Name = "lbHeatTempValue2";
			this.lbHeatTempValue2.Size = new System.Drawing.Size(29, 17);
			this.lbHeatTempValue2.TabIndex = 10;
			this.lbHeatTempValue2.Text = "20C";
			// 
			// lbHeatTempValue1
			// 
			this.lbHeatTempValue1.AutoSize = true;
			this.lbHeatTempValue1.Location = new System.Drawing.Point(161, 49);
			this.lbHeatTempValue1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbHeatTempValue1.Name = "lbHeatTempValue1";
			this.lbHeatTempValue1.Size = new System.Drawing.Size(29, 17);
			this.lbHeatTempValue1.TabIndex = 9;
			this.lbHeatTempValue1.Text = "20C";
			// 
			// sbHeatTemp4
			// 
			this.sbHeatTemp4.LargeChange = 1;
			this.sbHeatTemp4.Location = new System.Drawing.Point(61, 99);
			this.sbHeatTemp4.Name = "sbHeatTemp4";
			this.sbHeatTemp4.Size = new System.Drawing.Size(98, 17);
			this.sbHeatTemp4.TabIndex = 8;
			this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp4_ValueChanged);
			// 
			// sbHeatTemp3
			// 
			this.sbHeatTemp3.LargeChange = 1;
			this.sbHeatTemp3.Location = new System.Drawing.Point(61, 81);
			this.sbHeatTemp3.Name = "sbHeatTemp3";
			this.sbHeatTemp3.Size = new System.Drawing.Size(98, 17);
			this.sbHeatTemp3.TabIndex = 7;
			this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp3_ValueChanged);
			// 
			// sbHeatTemp2
			// 
			this.sbHeatTemp2.LargeChange = 1;
			this.sbHeatTemp2.Location = new System.Drawing.Point(61, 64);
			this.sbHeatTemp2.Name = "sbHeatTemp2";
			this.sbHeatTemp2.Size = new System.Drawing.Size(98, 17);
			this.sbHeatTemp2.TabIndex = 6;
			this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp2_ValueChanged);
			// 
			// sbHeatTemp1
			// 
			this.sbHeatTemp1.LargeChange = 1;
			this.sbHeatTemp1.Location = new System.Drawing.Point(61, 48);
			this.sbHeatTemp1.Name = "sbHeatTemp1";
			this.sbHeatTemp1.Size = new System.Drawing.Size(98, 17);
			this.sbHeatTemp1.TabIndex = 5;
			this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
			// 
			// chbHeatSwitch
			// 
			this.chbHeatSwitch.AutoSize = true;
			this.chbHeatSwitch.ForeColor = System.Drawing.Color.Blue;
			this.chbHeatSwitch.Location = new System.Drawing.Point(9, 13);
			this.chbHeatSwitch.Margin = new System.Windows.Forms.Padding(2);
			this.chbHeatSwitch.Name = "chbHeatSwitch";
			this.chbHeatSwitch.Size = new System.Drawing.Size(93, 21);
			this.chbHeatSwitch.TabIndex = 0;
			this.chbHeatSwitch.Text = "ON Heating";
			this.chbHeatSwitch.UseVisualStyleBackColor = true;
			// 
			// UserHeatingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "UserHeatingControl";
			this.Size = new System.Drawing.Size(210, 155);
			this.Load += new System.EventHandler(this.UserHeatingControl_Load);
			this.panel1.ResumeLayout(false);
			this.grpStatus.ResumeLayout(false);
			this.grpStatus.PerformLayout();
			this.ResumeLayout(false);

		}
		
		#region 内部成员变量和控件
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The mode-change event enables or disables this group as a whole.
		/// </summary>
		private System.Windows.Forms.GroupBox grpStatus;
		private System.Windows.Forms.Label lbCurMode;
		private System.Windows.Forms.Button btnModifyFH;
		private System.Windows.Forms.Button btnStatusFH;
		private System.Windows.Forms.Label lbHeatCurrentTempValue;
		/// <summary>
		/// Item index 0 to 4 stands for device mode 1 to 5, both when shown and when written back.
		/// </summary>
		private System.Windows.Forms.ComboBox cbCurrentMode;
		private System.Windows.Forms.Label lbHeatCurrentTemp;
		private System.Windows.Forms.Label lbHeatTemp2;
		private System.Windows.Forms.Label lbHeatTemp4;
		private System.Windows.Forms.Label lbHeatTemp3;
		private System.Windows.Forms.Label lbHeatTemp1;
		private System.Windows.Forms.Label lbHeatTempValue4;
		private System.Windows.Forms.Label lbHeatTempValue3;
		private System.Windows.Forms.Label lbHeatTempValue2;
		private System.Windows.Forms.Label lbHeatTempValue1;
		/// <summary>
		/// The set-point bars share DLPFH's minTemp to maxTemp range; LargeChange 1 makes a track
		/// click move one step.
		/// </summary>
		private System.Windows.Forms.HScrollBar sbHeatTemp4;
		private System.Windows.Forms.HScrollBar sbHeatTemp3;
		private System.Windows.Forms.HScrollBar sbHeatTemp2;
		private System.Windows.Forms.HScrollBar sbHeatTemp1;
		/// <summary>
		/// Checked maps to SwitchMode.ON in DLPFH and unchecked to OFF.
		/// </summary>
		private System.Windows.Forms.CheckBox chbHeatSwitch;
		#endregion
	}
}
