/*
 * Wraps either a Form or a UserControl in a borderless window whose four edge panels act as a
 * custom title bar and resize borders. The constructors store the hosted content, and the Load
 * handler docks it into pnlMain. Resizing is a small state machine shared through the mouse field:
 * MouseMove on an edge panel picks a sizing cursor from the pointer position, MouseDown reads that
 * cursor to create a MouseAction, later MouseMove events pass it screen coordinates, and MouseUp
 * clears it. A press that finds no sizing cursor goes to RENVETOSysPF.MoveForm instead, unless the
 * window is maximized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    /// <summary>
    /// 修改过的Form
    /// </summary>
    public partial class FrmBorder : Form
    {
        /// <summary>
        /// Drag-resize in progress, created by a MouseDown handler and reset to null on MouseUp;
        /// while it is null, MouseMove only updates the cursor.
        /// </summary>
        private MouseAction mouse = null;

        /// <summary>
        /// Hosted form, set only by the Form constructor; when it is non-null, Load uses it instead
        /// of UserTemp.
        /// </summary>
        private Form frmTmp = null;

        public UserControl UserTemp = null;

        public bool isOFFlineMain = false;

        /// <summary>
        /// When true, the edge MouseMove handlers return at once, so the cursor never becomes a
        /// sizing cursor and every press on an edge moves the window.
        /// </summary>
        private bool isJustShowClose = false;

        public FrmBorder()
        {
            InitializeComponent();
            // A borderless form would otherwise maximize over the whole screen; this bound keeps
            // it within the primary screen's working area.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        public FrmBorder(Form temp)
        {
            InitializeComponent();
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            frmTmp = temp;
            // isOFFlineMain becomes true only when the hosted form has exactly this Name.
            if (frmTmp.Name == "FrmProjectDetail")
            {
                isOFFlineMain = true;
            }

            // Ties the two lifetimes together, so closing the hosted form also closes this frame.
            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
        }

        void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this != null)
                this.Close();
        }

        public FrmBorder(UserControl temp)
        {
            InitializeComponent();
            UserTemp = temp;
        }

        public FrmBorder(UserControl temp, bool isjustshowclose)
        {
            InitializeComponent();
            UserTemp = temp;
            isJustShowClose = isjustshowclose;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlMain.Controls.Count != 0)
                {   //釋放資源
                    // Counts down because closing or disposing a child can remove it from
                    // pnlMain.Controls, which would shift the indices of the children not yet
                    // visited.
                    for (int i = pnlMain.Controls.Count - 1; i >= 0; i--)
                    {
                        // Closing the embedded form also raises its FormClosed event, and
                        // frmTmp_FormClosed then closes this frame before the Close call below.
                        if (pnlMain.Controls[i] is Form)
                        {
                            (pnlMain.Controls[i] as Form).Close();
                        }
                        else if (pnlMain.Controls[i] is UserControl)
                        {
                            (pnlMain.Controls[i] as UserControl).Dispose();
                        }
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception is only written to debug output, so if it is thrown before
                // this.Close the window stays open.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 最大化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
            {
                this.WindowState = FormWindowState.Maximized;
                // This size limit is still in force after the window is restored, so it also caps
                // manual resizing.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            }
        }

        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            // SizeNS is set by pnlHead_MouseMove when the pointer is near the top edge, so this
            // press starts a top-edge resize from the current Y position.
            if (this.Cursor == Cursors.SizeNS)
            {
                mouse = new MouseSizeTop(this.Location.Y);
            }
            else
            {
                if (WindowState != FormWindowState.Maximized)
                {//非全屏化状态移动
                    RENVETOSysPF.MoveForm(this);
                }
            }
        }

        private void FrmBorder_Load(object sender, EventArgs e)
        {
            if (CsConst.isBraroren)
            {
                // Recolours all four frame panels, which the designer sets to Silver.
                this.pnlHead.BackColor = Color.FromArgb(0, 182, 241);
                this.pnlLeft.BackColor = Color.FromArgb(0, 182, 241);
                this.pnlRight.BackColor = Color.FromArgb(0, 182, 241);
                this.pnlDown.BackColor = Color.FromArgb(0, 182, 241);
            }

            #region 如果窗体是Form 则运行以下代码
            if (frmTmp != null)
            {
                LoadControlsText.DisplayTextToFormWhenFirstShow(frmTmp);
                frmTmp.Dock = DockStyle.Fill;

                frmTmp.FormBorderStyle = FormBorderStyle.None;
                // A Form must stop being top-level before it can be added to another control's
                // Controls collection, so this must come before the Add call.
                frmTmp.TopLevel = false;
                frmTmp.SendToBack();
                pnlMain.Controls.Add(frmTmp);
                frmTmp.Show();
            }
            #endregion

            #region 如果窗体是UserControl 则运行以下代码
            else if (UserTemp != null)
            {
                LoadControlsText.DisplayTextToFormWhenFirstShow(UserTemp);
                pnlMain.Controls.Add(UserTemp);

                // Fits the window to the control's designed size before docking it. For example,
                // with 4-pixel side panels and a 400-pixel control the width becomes 4 + 400 + 4 =
                // 408. If Dock were set first, UserTemp.Width would already be the panel's width.
                if (isJustShowClose)
                {
                    // The minimize button takes the hidden maximize button's place.
                    picMin.Left = picMax.Left;
                    picMax.Visible = false;
                    this.Width = pnlLeft.Width + UserTemp.Width + pnlRight.Width;
                    this.Height = pnlHead.Height + UserTemp.Height + pnlDown.Height;
                }

                UserTemp.Dock = DockStyle.Fill;
            }
            #endregion
        }

        /// <summary>
        /// Shared by all four edge panels, so leaving any edge resets the sizing cursor.
        /// </summary>
        private void pnlHead_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (isJustShowClose)
                return;
            // Only the outer half of the panel counts as the resize zone. For example, in a
            // 6-pixel panel, X values 3 to 5 show the SizeWE cursor.
            if (e.X >= pnlRight.Width / 2)
            {
                this.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            // The panel that received MouseDown keeps the mouse capture, so moves outside it still
            // arrive here during a drag; screen coordinates are passed because the panel itself
            // moves as the form is resized.
            if (mouse != null)
                mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (isJustShowClose)
                return;
            // The top zone is measured with half of pnlDown's height, not pnlHead's.
            if (e.Y <= pnlDown.Height / 2)
            {
                this.Cursor = Cursors.SizeNS;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            if (mouse != null)
                mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
        }

        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (isJustShowClose)
                return;
            if (e.X <= pnlLeft.Width / 2)
            {
                Cursor = Cursors.SizeWE;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            if (mouse != null)
                mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
        }

        private void pnlDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (isJustShowClose)
                return;
            // Checks corners first. Pointers in the lower half of the panel and under pnlRight's
            // width get the bottom-right cursor; those left of half of pnlLeft's width get the
            // bottom-left cursor. For example, on an 800-pixel panel with a 6-pixel right edge, X
            // 794 or more is the corner.
            if (e.X >= (pnlDown.Width - pnlRight.Width) && e.Y >= pnlDown.Height / 2)
            {
                this.Cursor = Cursors.SizeNWSE;
            }
            else if (e.X < (pnlLeft.Width / 2) && e.Y >= pnlDown.Height / 2)
            {
                this.Cursor = Cursors.SizeNESW;
            }
            else if (e.Y >= pnlDown.Height / 2)
            {
                this.Cursor = Cursors.SizeNS;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            if (mouse != null)
                mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
        }

        /// <summary>
        /// 移除鼠标移动事件，用于创建新工程
        /// </summary>
        public void RemoveMouseMove()
        {
            // Removing a handler that is not attached does nothing, so calling this more than once
            // is harmless. Afterwards the cursor no longer turns into a sizing cursor, so edge
            // presses fall through to moving.
            this.pnlDown.MouseMove -= pnlDown_MouseMove;
            this.pnlLeft.MouseMove -= pnlLeft_MouseMove;
            this.pnlHead.MouseMove -= pnlHead_MouseMove;
            this.pnlRight.MouseMove -= pnlRight_MouseMove;
        }

        /// <summary>
        /// Attached to MouseUp on the left, right and bottom panels; pnlHead uses
        /// pnlHead_MouseUp_1, which does the same.
        /// </summary>
        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            mouse = null;
        }

        private void pnlRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Cursor == Cursors.SizeWE)
            {
                mouse = new MouseSizeRight(this.Location.X);
            }
            else
            {
                if (WindowState != FormWindowState.Maximized)
                {//非全屏化状态移动
                    RENVETOSysPF.MoveForm(this);
                }
            }
        }

        private void pnlHead_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.Invalidate();
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Invalidate();
            }
        }

        private void pnlLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Cursor == Cursors.SizeWE)
            {
                mouse = new MouseSizeLeft(this.Location.X);
            }
            else
            {
                if (WindowState != FormWindowState.Maximized)
                {//非全屏化状态移动
                    RENVETOSysPF.MoveForm(this);
                }
            }
        }

        private void pnlDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Chooses the resize from the cursor that pnlDown_MouseMove last set, and records the
            // starting position for the MouseAction.
            if (this.Cursor == Cursors.SizeNS)
            {
                mouse = new MouseSizeBottom(this.Location.Y);
            }
            else if (this.Cursor == Cursors.SizeNWSE)
            {
                mouse = new MouseSizeBottomRight(this.Location.X, this.Location.Y);
            }
            else if (this.Cursor == Cursors.SizeNESW)
            {
                mouse = new MouseSizeBottomLeft(this.Location.X, this.Location.Y);
            }
            else
            {
                if (WindowState != FormWindowState.Maximized)
                {//非全屏化状态移动
                    RENVETOSysPF.MoveForm(this);
                }
            }
        }

        public void SetPicMain()
        {
            SetPicMain(CsConst.softwareverson);
        }
        /// <summary>
        /// 设置窗体标题及图片
        /// </summary>
        public void SetPicMain(string strText)
        {
            picMain.Visible = true;
            // GetFormIcon is called once for the image and again for the icon, so each gets its
            // own result.
            picMain.Image = Image.FromStream(RENVETOSysPF.GetFormIcon());
            this.Icon = new Icon(RENVETOSysPF.GetFormIcon());
            // Places the caption 5 pixels to the right of the icon.
            lbName.Left = picMain.Left + picMain.Width + 5; //添加一个偏差值

            // A null or empty caption falls back to CsConst.softwareverson.
            if (strText != null && strText != "")
            {
                lbName.Text = strText;
                this.Text = strText;
            }
            else
            {
                lbName.Text = CsConst.softwareverson;
                this.Text = CsConst.softwareverson;
            }
        }

        /// <summary>
        /// 窗口改变大小时，自动调整窗口上最大化按钮和关闭按钮的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHead_SizeChanged(object sender, EventArgs e)
        {
            // These positions are counted back from the header's right edge. For example, with a
            // 1000-pixel header and 30-pixel buttons, minimize goes to 850, maximize to 900 and
            // close to 960.
            picMin.Left = this.pnlHead.Width - 180 + picMin.Width;
            picMax.Left = this.pnlHead.Width - 85 - picMax.Width / 2;
            if (isJustShowClose)
            {
                picMin.Left = picMax.Left;
            }
            picClose.Left = this.pnlHead.Width - 10 - picClose.Width;
        }

        private void FrmBorder_Shown(object sender, EventArgs e)
        {
        }

        private void pnlHead_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FrmBorder_Activated(object sender, EventArgs e)
        {
            if (!CsConst.isAllwaysShowChooseProject)
            {
                // Hides a visible owner named FrmProject whenever this window gets focus, unless
                // CsConst.isAllwaysShowChooseProject is set.
                if (this.Owner != null && this.Owner.Name == "FrmProject" && this.Owner.Visible)
                {
                    this.Owner.Hide();
                }
            }
        }

        private void pnlHead_MouseUp_1(object sender, MouseEventArgs e)
        {
            mouse = null;
        }
    }
}
