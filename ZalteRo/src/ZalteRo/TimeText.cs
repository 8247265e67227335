/*
 * A delay input made of two digit-only boxes, minutes and seconds, with a separator label between
 * them. UserControlText turns the pair into one total number of seconds and splits such a total
 * back into the boxes. Any text change in either box is passed on as UserControlTextChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Delay box of two number fields (minute, sencond) shown with a separator (":" or ".").
    /// UserControlText is the whole delay in seconds: minute * 60 + sencond.
    /// </summary>
    public class TimeText : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);

        public event TextChangedEventHandler UserControlTextChanged;

        public TextBox minute = new TextBox();
        public TextBox sencond = new TextBox();
        private readonly Label lbSeparator = new Label();

        public TimeText() : this(":") { }

        public TimeText(string separator)
        {
            Size = new Size(80, 20);
            // Docked controls are laid out in the reverse of the order they are added, so adding
            // sencond first puts minute leftmost, then the separator, then sencond.
            foreach (TextBox tb in new[] { sencond, minute })
            {
                tb.BorderStyle = BorderStyle.None;
                tb.Width = 30;
                tb.Dock = DockStyle.Left;
                tb.Text = "0";
                // Only digits and control keys such as Backspace get through; other typed
                // characters are dropped.
                tb.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true; };
                // This fires for each box on its own, so setting UserControlText can raise the
                // event twice.
                tb.TextChanged += (s, e) => UserControlTextChanged?.Invoke(this, e);
                Controls.Add(tb);
                if (tb == sencond)
                {
                    lbSeparator.Text = separator;
                    lbSeparator.Width = 8;
                    lbSeparator.Dock = DockStyle.Left;
                    Controls.Add(lbSeparator);
                }
            }
        }

        /// <summary>
        /// The separator shown between minute and sencond.
        /// </summary>
        public string SplitText
        {
            get { return lbSeparator.Text; }
            set { lbSeparator.Text = value; }
        }

        public string UserControlText
        {
            get
            {
                // Text that does not parse counts as 0, because TryParse sets the out value to 0
                // on failure; minute 2 and sencond 5 give "125".
                int m, s;
                // sencond is not limited to 59 here: minute 1 and sencond 90 give "150".
                int.TryParse(minute.Text, out m);
                int.TryParse(sencond.Text, out s);
                return (m * 60 + s).ToString();
            }
            set
            {
                // Unparsable input becomes 0. A total of 125 is split by division and remainder
                // into minute "2" and sencond "5".
                int v;
                int.TryParse(value, out v);
                minute.Text = (v / 60).ToString();
                sencond.Text = (v % 60).ToString();
            }
        }
    }
}
