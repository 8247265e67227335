using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo.Tests
{
    /// <summary>What the window tests do with a form: find a control by name, pump it until done.</summary>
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
    }
}
