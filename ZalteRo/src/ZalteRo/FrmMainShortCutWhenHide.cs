/*
 * A small tool window, always on top and kept out of the taskbar, that hides itself and shows its
 * owner when clicked, provided the owner is a FrmMainShortCut. The isHide flag starts true, so
 * clicks are ignored until other code sets it false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 快捷窗口(FrmMainShortCut)关掉时显示的小窗(它的 picClose_Click 把本窗显示出来并把 isHide 设为 false)；
    /// 点它再显示快捷窗口(本窗的 Owner)。(defined nowhere，按调用写)
    /// </summary>
    public class FrmMainShortCutWhenHide : Form
    {
        /// <summary>
        /// 本窗是否藏着(快捷窗口显示时)
        /// </summary>
        public bool isHide = true;

        public FrmMainShortCutWhenHide()
        {
            Name = "FrmMainShortCutWhenHide";
            Text = "FrmMainShortCut";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(160, 30);
            Click += (s, e) => ShowShortCut();
        }

        private void ShowShortCut()
        {
            FrmMainShortCut frmShortCut = Owner as FrmMainShortCut;
            // Does nothing while isHide is true, or when Owner is missing or is not a
            // FrmMainShortCut.
            if (isHide || frmShortCut == null) return;
            isHide = true;
            Visible = false;
            frmShortCut.isShow = true;
            frmShortCut.Visible = true;
        }
    }
}
