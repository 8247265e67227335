/*
 * A pair input of two digit-only boxes shown as "txt1/txt2". Text joins both fields, each clamped
 * to 0..255, and splits a string on "/" to fill them. Every field change raises
 * UserControlValueChanged with the joined text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Pair box of the wall-app command grid: two number fields (txt1, txt2, 0-255) joined by "/".
    /// Text is "a/b"; UserControlValueChanged is raised when a field changes.
    /// </summary>
    public class UnivasalControl : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public event TextBoxChangedHandle UserControlValueChanged;

        public TextBox txt1;
        public TextBox txt2;

        public UnivasalControl()
        {
            Size = new Size(80, 22);
            // txt2 is created before the "/" label and txt1; because docking reverses the add
            // order, txt1 ends up leftmost, matching the "a/b" order of Text.
            txt2 = NewField();
            Controls.Add(new Label { Text = "/", Width = 8, Dock = DockStyle.Left });
            txt1 = NewField();
        }

        TextBox NewField()
        {
            // Text is set before the TextChanged handler is attached, so creating the fields
            // raises no event.
            TextBox tb = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, Width = 34, Dock = DockStyle.Left, TextAlign = HorizontalAlignment.Center, Text = "0" };
            tb.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true; };
            tb.TextChanged += Field_TextChanged;
            Controls.Add(tb);
            return tb;
        }

        public override string Text
        {
            get { return Field(txt1) + "/" + Field(txt2); }
            set
            {
                // "12/34" fills 12 and 34, and "7" gives txt2 "0". Each field that changes raises
                // the event, so one set can raise it twice, the first time with the old value
                // still in txt2.
                string[] parts = (value ?? "").Split('/');
                txt1.Text = parts[0].Trim();
                txt2.Text = parts.Length > 1 ? parts[1].Trim() : "0";
            }
        }

        static string Field(TextBox tb)
        {
            int v;
            int.TryParse(tb.Text, out v);
            // Empty or unparsable text reads as 0, and "300" (three digits are allowed) reads as
            // 255.
            return Math.Min(Math.Max(v, 0), 255).ToString();
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            UserControlValueChanged?.Invoke(this, new TextChangeEventArgs { Text = Text });
        }
    }
}
