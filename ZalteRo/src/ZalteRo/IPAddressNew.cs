/*
 * Edits an IPv4 address in four digit-only boxes separated by dot labels; UserControlText joins or
 * splits the dotted form, and any box edit raises UserControlValueChanged carrying the joined
 * address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// IPv4 address box: four number fields (0-255) joined by dots. UserControlText is the
    /// dotted address; UserControlValueChanged is raised when a field changes.
    /// </summary>
    public class IPAddressNew : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public event TextBoxChangedHandle UserControlValueChanged;

        private readonly TextBox[] fields = new TextBox[4];

        public IPAddressNew()
        {
            Size = new Size(150, 22);
            // Built from the last octet down: WinForms docks the last-added Left control first, so
            // fields[0], added last, sits leftmost.
            for (int i = 3; i >= 0; i--)
            {
                TextBox tb = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, Width = 30, Dock = DockStyle.Left, TextAlign = HorizontalAlignment.Center, Text = "0" };
                tb.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true; };
                tb.TextChanged += Field_TextChanged;
                fields[i] = tb;
                Controls.Add(tb);
                if (i > 0) Controls.Add(new Label { Text = ".", Width = 6, Dock = DockStyle.Left });
            }
        }

        public string UserControlText
        {
            get
            {
                string[] parts = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    int v;
                    int.TryParse(fields[i].Text, out v);
                    // Unparsable or empty text counts as 0 and values clamp to 0..255, so "300"
                    // reads as 255.
                    parts[i] = Math.Min(Math.Max(v, 0), 255).ToString();
                }
                return string.Join(".", parts);
            }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                    fields[i].Text = i < parts.Length ? parts[i].Trim() : "0";
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            UserControlValueChanged?.Invoke(this, new TextChangeEventArgs { Text = UserControlText });
        }
    }
}
