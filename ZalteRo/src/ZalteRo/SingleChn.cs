using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One-channel level box placed over a grid cell: a digits-only text field whose text is
    /// UserControlText; UserControlTextChanged is raised on each change.
    /// </summary>
    public class SingleChn : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);

        public event TextChangedEventHandler UserControlTextChanged;

        private readonly TextBox txtValue = new TextBox();

        public SingleChn()
        {
            Size = new Size(60, 20);
            txtValue.Dock = DockStyle.Fill;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true; };
            txtValue.TextChanged += (s, e) => UserControlTextChanged?.Invoke(this, e);
            Controls.Add(txtValue);
        }

        public string UserControlText
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }
    }
}
