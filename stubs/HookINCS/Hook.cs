// Stand-in for the HookINCS message-box hook library (no registry serves it). While installed,
// the hook watches for a modal box opening (a WinForms timer, which keeps running inside the box's
// modal loop) and hands its window handle to OnMessageBoxShow once; Win32Api_Hook finds a box's
// button by its dialog item id (1 OK, 2 Cancel, 6 Yes, 7 No: the same numbers as DialogResult)
// and sets its text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HookINCS
{
    /// <summary>
    /// The box that opened: hChildWnd is its window handle.
    /// </summary>
    public class MessageBoxEventArgs : EventArgs
    {
        public IntPtr hChildWnd;
    }

    public class Hook
    {
        public event EventHandler<MessageBoxEventArgs> OnMessageBoxShow;

        private Timer timer;
        private HashSet<Form> seen;

        public void InstallMessageBoxHook()
        {
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (box.Modal && seen.Add(box) && OnMessageBoxShow != null)
                        OnMessageBoxShow(this, new MessageBoxEventArgs { hChildWnd = box.Handle });
                }
            };
            timer.Start();
        }

        public void UninstallMessageBoxHook()
        {
            if (timer == null)
                return;
            timer.Stop();
            timer.Dispose();
            timer = null;
        }
    }

    public static class Win32Api_Hook
    {
        /// <summary>
        /// The button of the box whose dialog id is nIDDlgItem, as a handle; 0 when it has none.
        /// </summary>
        public static int GetDlgItem(IntPtr hDlg, int nIDDlgItem)
        {
            Button button = FindButton(hDlg, nIDDlgItem);
            return button == null ? 0 : button.Handle.ToInt32();
        }

        /// <summary>
        /// Puts lpString on the button whose dialog id is nIDDlgItem; 0 when the box has none.
        /// </summary>
        public static int SetDlgItemTextA(IntPtr hDlg, int nIDDlgItem, string lpString)
        {
            Button button = FindButton(hDlg, nIDDlgItem);
            if (button == null)
                return 0;
            button.Text = lpString;
            return 1;
        }

        private static Button FindButton(IntPtr hDlg, int nIDDlgItem)
        {
            Control box = Control.FromHandle(hDlg);
            if (box == null)
                return null;
            return FindButton(box.Controls, (DialogResult)nIDDlgItem);
        }

        private static Button FindButton(Control.ControlCollection controls, DialogResult id)
        {
            foreach (Control control in controls)
            {
                Button button = control as Button;
                if (button != null && button.DialogResult == id)
                    return button;
                button = FindButton(control.Controls, id);
                if (button != null)
                    return button;
            }
            return null;
        }
    }
}
