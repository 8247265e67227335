/*
 * Shows and edits the Modbus serial settings (baud rate, stop and parity bit choice, polling time)
 * stored in the EnergyModule passed to the constructor. On Load, both bit lists get six entries
 * from the default INI file. In Modbus mode, Load then hides the M-Bus group and copies the stored
 * values into the controls. The Modbus change handlers write each new value back into
 * EM.oModbusCommonInfo and raise its save flags, but only while EM.isLoadFinshed is true.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserControlEnergyBasicInfo : UserControl
    {
        EnergyModule EM = new EnergyModule();
        byte bTypeOfModbusOrM_Bus = 0x00;//0x00为M_Bus,0x01为Modbus

        public UserControlEnergyBasicInfo(EnergyModule tmp, byte bType)
        {
            // InitializeComponent runs first so the controls exist before LoadControlsText
            // receives this control.
            InitializeComponent();
            EM = tmp;
            bTypeOfModbusOrM_Bus = bType;

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void UserControlEnergyBasicInfo_Load(object sender, EventArgs e)
        {
            cbBit.Items.Clear();
            cbBit1.Items.Clear();
            // Both lists get the same six entries, keys "00190" to "00195", so an index means the
            // same choice in either group.
            for (int i = 0; i < 6; i++)
            {
                cbBit.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0019" + i.ToString(), ""));
                cbBit1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0019" + i.ToString(), ""));
            }

            //以下内容只有在Modbus的情况下使用
            if (bTypeOfModbusOrM_Bus == 0x01)
            {
                gbM_Bus.Visible = false;
                // The baud rate is stored as an index into cbRate's list, so 3 selects "9600".
                cbRate.SelectedIndex = EM.oModbusCommonInfo.bytBaudRate;
                // Parity is stored one above the list index: a stored 1 selects the first entry.
                cbBit.SelectedIndex = EM.oModbusCommonInfo.bytParityBit-0x01;
                nudPollingTime.Value = EM.oModbusCommonInfo.iPollingTime;
            }
        }

        private void cbBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //只有在Modbus的情况下使用
            if (EM.isLoadFinshed == true)
            {
                EM.oModbusCommonInfo.isSaveBaudRate = true;
                // Reverses the Load mapping: index 2 is stored as 3.
                EM.oModbusCommonInfo.bytParityBit = Convert.ToByte(cbBit.SelectedIndex + 0x01);
            }
        }

        private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            //只有在Modbus的情况下使用
            if (EM.isLoadFinshed == true)
            {
                EM.oModbusCommonInfo.isSaveBaudRate = true;
                EM.oModbusCommonInfo.bytBaudRate = Convert.ToByte(cbRate.SelectedIndex);
            }
        }

        private void nudPollingTime_ValueChanged(object sender, EventArgs e)
        {
            //只有在Modbus的情况下使用
            if (EM.isLoadFinshed == true)
            {
                EM.oModbusCommonInfo.isSavePollingTime = true;
                // The Maximum of 60 keeps the value within Int16.
                EM.oModbusCommonInfo.iPollingTime = Convert.ToInt16(nudPollingTime.Value);
            }
        }

        private void cbBit1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbRate1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void nudPollingTime1_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
