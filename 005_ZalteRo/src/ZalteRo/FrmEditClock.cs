using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 按键的定时(定时模式的按键，frmDLP 的定时按钮打开)：类型、时、分，确定后记在按键上(RENVETOButton.myClockInfo)。
    /// 按键定时在设备上的读写命令代码里哪里都没有，所以这里不发送
    /// </summary>
    public class FrmEditClock : Form
    {
        private RENVETOButton myKey;
        private NumericUpDown numType = new NumericUpDown();
        private NumericUpDown numHour = new NumericUpDown();
        private NumericUpDown numMinute = new NumericUpDown();
        private Button btnOK = new Button();

        /// <summary>
        /// strName 为 "子网-设备\备注"，intKeyNo 为按键号(从 1 起，跨页)
        /// </summary>
        public FrmEditClock(string strName, RENVETOButton oKey, int wdDeviceType, int intKeyNo, string strIP)
        {
            myKey = oKey;
            if (myKey.myClockInfo == null) myKey.myClockInfo = new ClockInfo();
            Text = strName + " " + intKeyNo.ToString();
            numType.Minimum = 1; numType.Maximum = 3;
            numHour.Maximum = 23;
            numMinute.Maximum = 59;
            numType.Value = Math.Max(1, Math.Min(3, (int)myKey.myClockInfo.ClockType));
            numHour.Value = Math.Min(23, (int)myKey.myClockInfo.bytHour);
            numMinute.Value = Math.Min(59, (int)myKey.myClockInfo.bytMinute);
            numType.Location = new Point(12, 12);
            numHour.Location = new Point(12, 40);
            numMinute.Location = new Point(12, 68);
            btnOK.Location = new Point(12, 100);
            btnOK.Text = "OK";
            btnOK.Click += (s, e) =>
            {
                myKey.myClockInfo.ClockType = (byte)numType.Value;
                myKey.myClockInfo.bytHour = (byte)numHour.Value;
                myKey.myClockInfo.bytMinute = (byte)numMinute.Value;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { numType, numHour, numMinute, btnOK });
            ClientSize = new Size(200, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
