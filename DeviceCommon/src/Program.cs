/*
 * Entry point that turns on Windows Forms visual styles and sets the default text rendering before
 * any form is created.
 */
using System;
using System.Windows.Forms;
using CommonUserControl;

namespace DeviceCommon
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
