using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo.Tests
{
    /// <summary>What the window tests do with a form: find a control by name, pump it until done, answer its dialogs.</summary>
    internal static class Ui
    {
        /// <summary>The one control of that name anywhere inside the parent.</summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Pumps the window messages until done, at most 20 s.</summary>
        internal static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the program's dialogs as a user would while the returned timer runs (stop it
        /// after): a file dialog gets the path typed and its Open/Save clicked; a message box's text
        /// goes into boxes and the box is closed with OK.
        /// </summary>
        internal static Timer AnswerDialogs(string path, List<string> boxes)
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                {
                    object dialog = f.GetType().GetField("owner", hidden)?.GetValue(f);
                    if (dialog is FileDialog)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = path;
                        f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", hidden).GetValue(dialog)).PerformClick));
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        lock (boxes) boxes.Add((string)f.GetType().GetField("msgbox_text", hidden).GetValue(f));
                        f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK)); // a box may be on another thread
                    }
                    else continue;
                    answered.Add(f);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Double-clicks the control as a user would, the dialogs it opens answered with path
        /// (AnswerDialogs); returns the texts of the message boxes shown.
        /// </summary>
        internal static List<string> DoubleClick(Control control, string path)
        {
            var boxes = new List<string>();
            using (AnswerDialogs(path, boxes))
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
            return boxes;
        }
    }
}
