using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Number and text input helpers the configuration forms share.
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// True when the text is a whole number from intMin to intMax.
        /// </summary>
        public static bool IsRightNumStringMode(string strValue, int intMin, int intMax)
        {
            int value;
            if (!int.TryParse((strValue ?? "").Trim(), out value)) return false;
            return value >= intMin && value <= intMax;
        }

        /// <summary>
        /// The text as a number kept within intMin..intMax: a value below the range (or no number)
        /// gives intMin, a value above it gives intMax.
        /// </summary>
        public static string IsNumStringMode(string strValue, int intMin, int intMax)
        {
            int value;
            if (!int.TryParse((strValue ?? "").Trim(), out value) || value < intMin) return intMin.ToString();
            if (value > intMax) return intMax.ToString();
            return value.ToString();
        }

        /// <summary>
        /// KeyPress handler of number boxes: lets digits and control keys (backspace) through only.
        /// </summary>
        public static void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// KeyUp handler of number boxes: Enter moves on to the next control.
        /// </summary>
        public static void txt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            Control ctrl = sender as Control;
            if (ctrl != null && ctrl.Parent != null) ctrl.Parent.SelectNextControl(ctrl, true, true, true, true);
        }

        /// <summary>
        /// Bytes as the device stores a name: default code page, trailing zeros dropped.
        /// </summary>
        public static string Byte2String(byte[] InBytes)
        {
            if (InBytes == null) return "";
            return System.Text.Encoding.Default.GetString(InBytes).TrimEnd('\0');
        }

        /// <summary>
        /// Seconds in a time text whose parts are split by chSeparator ("m:s" or "h:m:s").
        /// </summary>
        public static string GetTimeFromString(string strTime, char chSeparator)
        {
            int total = 0;
            foreach (string part in (strTime ?? "").Split(chSeparator))
            {
                int value;
                int.TryParse(part.Trim(), out value);
                total = total * 60 + value;
            }
            return total.ToString();
        }
    }
}
