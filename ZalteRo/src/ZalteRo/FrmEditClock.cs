/*
 * Shows a small fixed dialog that edits one key's clock type, hour and minute directly on the
 * ClockInfo object the key owns. Both public constructors take the key's myClockInfo and pass it
 * to the private constructor. If the key has none, they first create one and attach it, so a key
 * without one keeps that new default object even if the dialog is cancelled. Values are copied
 * into the spinners when the dialog is built and are written back only when OK is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 按键的定时(定时模式的按键，frmDLP 的定时按钮打开)：类型、时、分，确定后记在按键上(RENVETOButton / ButtonBasic 的 myClockInfo)。
    /// 按键定时在设备上的读写命令代码里哪里都没有，所以这里不发送
    /// </summary>
    public class FrmEditClock : Form
    {
        /// <summary>
        /// This is the key's own instance, not a copy, so the OK handler changes the key itself.
        /// </summary>
        private ClockInfo myClockInfo;
        private NumericUpDown numType = new NumericUpDown();
        private NumericUpDown numHour = new NumericUpDown();
        private NumericUpDown numMinute = new NumericUpDown();
        private Button btnOK = new Button();

        /// <summary>
        /// strName 为 "子网-设备\备注"，intKeyNo 为按键号(从 1 起，跨页)
        /// </summary>
        public FrmEditClock(string strName, RENVETOButton oKey, int wdDeviceType, int intKeyNo, string strIP)
            : this(strName, oKey.myClockInfo ?? (oKey.myClockInfo = new ClockInfo()), intKeyNo)
        {
        }

        /// <summary>
        /// 同上，按键是 DeviceCommon 的按键(ButtonBasic.myClockInfo)
        /// </summary>
        public FrmEditClock(string strName, ButtonBasic oKey, int wdDeviceType, int intKeyNo, string strIP)
            : this(strName, oKey.myClockInfo ?? (oKey.myClockInfo = new ClockInfo()), intKeyNo)
        {
        }

        FrmEditClock(string strName, ClockInfo oClockInfo, int intKeyNo)
        {
            myClockInfo = oClockInfo;
            Text = strName + " " + intKeyNo.ToString();
            numType.Minimum = 1; numType.Maximum = 3;
            numHour.Maximum = 23;
            numMinute.Maximum = 59;
            // Stored values are clamped into each spinner's range first, because
            // NumericUpDown.Value throws outside Minimum to Maximum. For example, a ClockType of 0
            // shows as 1 and an hour of 30 shows as 23; the stored value changes only if OK is
            // then clicked.
            numType.Value = Math.Max(1, Math.Min(3, (int)myClockInfo.ClockType));
            numHour.Value = Math.Min(23, (int)myClockInfo.bytHour);
            numMinute.Value = Math.Min(59, (int)myClockInfo.bytMinute);
            numType.Location = new Point(12, 12);
            numHour.Location = new Point(12, 40);
            numMinute.Location = new Point(12, 68);
            btnOK.Location = new Point(12, 100);
            btnOK.Text = "OK";
            btnOK.Click += (s, e) =>
            {
                // The byte casts cannot lose data, since the spinners hold whole numbers within
                // 1–3, 0–23 and 0–59.
                myClockInfo.ClockType = (byte)numType.Value;
                myClockInfo.bytHour = (byte)numHour.Value;
                myClockInfo.bytMinute = (byte)numMinute.Value;
                // Setting DialogResult closes the modal dialog, and this is the only path that
                // returns OK.
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { numType, numHour, numMinute, btnOK });
            ClientSize = new Size(200, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
