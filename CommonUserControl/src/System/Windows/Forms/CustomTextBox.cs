/*
 * Extends the WinForms text box with keyboard shortcuts handled on key release, optional
 * numeric-only input and a border repaint. The constructor wires the shared key-up handler, the
 * numeric flag adds or removes a key-press filter from ControlCommonFunction, and the message hook
 * redraws the border after default handling when the style is FixedSingle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonUserControl;

namespace System.Windows.Forms
{
    public class CustomTextBox : TextBox
    {
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Every instance gets the static key-up handler, so Ctrl+C, Ctrl+X, Ctrl+A and Ctrl+D act
        /// when the keys are released.
        /// </summary>
        public CustomTextBox():base()
        {
            KeyUp += new KeyEventHandler(txt_KeyUp);
        }

        public int ItemIndex { get; set; } = 0;
        private bool _isNumInput = false;
        [DefaultValue(false)]
        public bool isNumInput
        {
            get { return _isNumInput; }
            // Clearing the flag removes the handler again, because delegates to one static method
            // compare equal.
            set
            {
                _isNumInput = value;
                if (_isNumInput) this.KeyPress += new KeyPressEventHandler(ControlCommonFunction.txt_KeyPress);
                else this.KeyPress -= new KeyPressEventHandler(ControlCommonFunction.txt_KeyPress);
            }
        }

        [Browsable(false)]
        public bool isAddControCV { get; set; } = false;

        /// <summary>
        /// Ignores its argument and sends a right-button-down message to its own window, as if the
        /// user had right-clicked.
        /// </summary>
        public void ShowMouseEvent(MouseEventArgs e)
        {
            int WM_RBUTTONDOWN = 0x0204;
            SendMessage(Handle, WM_RBUTTONDOWN, 0, 0);
        }

        public static void txt_KeyUp(object sender,KeyEventArgs e)
        {
            try {
                // KeyData must match exactly, so extra modifiers such as Shift fail every branch.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    if (((TextBox)sender).SelectedText != "") Clipboard.SetDataObject(((TextBox)sender).SelectedText);
                }
                else if (e.KeyData == (Keys.X | Keys.Control))
                {
                    // Cut copies only the selection, then removes it from the box.
                    if (((TextBox)sender).SelectedText != "")
                    {
                        Clipboard.SetDataObject(((TextBox)sender).SelectedText);
                        ((TextBox)sender).SelectedText = "";
                    }
                }
                else if (e.KeyData == (Keys.A | Keys.Control))
                {
                    TextBox ss = (TextBox)sender;
                    ss.SelectionStart = 0;
                    ss.SelectionLength = ss.TextLength;
                }
                else if (e.KeyData == (Keys.D | Keys.Control))
                {
                    ((TextBox)sender).Clear();
                }
                else if (e.KeyData == (Keys.V | Keys.Control))
                {
                }
            }
            catch(Exception m)
            {
                // Failures, such as a sender that is not a TextBox or a clipboard in use, are only
                // written to debug output.
                System.Diagnostics.Debug.WriteLine(m.ToString());
            }
        }
        
        private void DrawBorder()
        {
            Graphics g = this.CreateGraphics();
            base.OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, this.Width, this.Height)));
            // Outlines the full control size in BackColor, so the border blends into the
            // background.
            ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), this.BackColor, ButtonBorderStyle.Solid);
            g.Dispose();
        }
        
        protected override void WndProc(ref Message m)
        {
            // The redraw runs only after base handling, so the outline is drawn on top.
            if (m.Msg == 15 ||m.Msg==0x133  )
            {
                base.WndProc(ref m);
                if (this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                    this.DrawBorder();
            }
            else
                base.WndProc(ref m);
        }

    }
}
