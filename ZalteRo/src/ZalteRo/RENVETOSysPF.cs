/*
 * Window helpers: finding an already open form by its Name and bringing its top-level window
 * forward, scaling a form from a 96 DPI design to the screen DPI, and opening the icon resource.
 * The two open-form checks differ only in whether forms embedded inside another window count. Both
 * return true after activating the window, so callers can skip creating a second instance.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(窗体)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 窗体(或边框窗体里的窗体)已经打开时，把它所在的窗口提到前面并返回 true
        /// </summary>
        public static bool IsAlreadyOpenedForm(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == formName)
                {
                    // A form embedded in another window cannot be activated itself, so its
                    // top-level form is brought forward instead; if there is none, the form itself
                    // is used.
                    Form window = form.TopLevel ? form : (form.TopLevelControl as Form ?? form);
                    ActivateForm(window);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 独立窗口(不在边框窗体里)已经打开时，把它提到前面并返回 true
        /// </summary>
        public static bool IsAlreadyOpenedStandardForm(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                // Embedded forms are skipped here, so only a separate window with this name counts
                // as open.
                if (form.TopLevel && form.Name == formName)
                {
                    ActivateForm(form);
                    return true;
                }
            }
            return false;
        }

        private static void ActivateForm(Form form)
        {
            // Setting TopMost on and then off pulls the window above others and then restores
            // normal stacking. A minimized window is restored first so that activation makes it
            // visible.
            form.TopMost = true;
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
            form.TopMost = false;
        }

        /// <summary>
        /// 按屏幕的 DPI 缩放窗体(窗体按 96 DPI 设计)
        /// </summary>
        public static void AutoScale(Form form)
        {
            float dpi;
            using (Graphics g = form.CreateGraphics())
            {
                dpi = g.DpiX;
            }
            // Scales only when the screen DPI differs from the design DPI, for example 144 DPI ->
            // factor 1.5.
            if (dpi != 96f)
            {
                form.Scale(new SizeF(dpi / 96f, dpi / 96f));
            }
        }

        /// <summary>
        /// 程序窗体的图标(.ico)，每次返回新的流
        /// </summary>
        public static Stream GetFormIcon()
        {
            // A new stream is created on every call, so each caller owns and disposes its own
            // copy.
            return new MemoryStream(ZalteRo.Properties.Resources.FormIcon);
        }
    }
}
