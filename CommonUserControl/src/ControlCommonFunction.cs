/*
 * Static helpers used by the custom controls for validating typed text, mapping alignment enums to
 * StringFormat settings, building rounded-rectangle paths, measuring text and dragging a
 * borderless form. IsNumStringMode calls IsNumeric to reject text before converting it to long and
 * clamping it into a range. When it is given a grid cell, it also writes the corrected value back
 * and refreshes the cell's editor. MoveForm sends a system move command to the form through the
 * two user32 imports. The class holds no state of its own; its only fields are the message
 * constants that MoveForm passes to SendMessage.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using myCustonForm;
using CommonUserControl;

namespace CommonUserControl
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class ControlCommonFunction
    {
        /// <summary>
        /// Message values for MoveForm. SC_MOVE plus HTCAPTION gives the wParam that starts a
        /// system move as if the caption bar were being dragged.
        /// </summary>
        public static int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// ReleaseCapture has to run before SendMessage. It drops the mouse capture the control
        /// took on mouse-down, so the system move loop can track the mouse.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Uses double.TryParse with the current culture, so decimals, exponents and surrounding
        /// whitespace are accepted. A null value gives false.
        /// </summary>
        public static bool IsDoubleNumeric(string value)
        {
            double temp;
            return double.TryParse(value, out temp);
        }
        /// <summary>
        /// 判断是否是数字型，整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value)
        {
            // Accepts one optional leading minus and then only ASCII digits; "+5", "1.0" and " 5"
            // fail. The pattern also matches an empty remainder, so "-" alone returns true. There
            // is no length limit, so a true result does not mean the value fits in a long.
            try
            {
                if (value == null || value.Trim() == "")
                    return false;
                if (value.StartsWith("-"))
                {
                    // Drops the minus sign. For example "-12" becomes "12", which matches, while
                    // "--1" becomes "-1", which does not.
                    string substring = value.Substring(1, value.Length - 1);
                    return Regex.IsMatch(substring, @"^[0-9]*$");
                }
                return Regex.IsMatch(value, @"^[0-9]*$");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
        }
        public static bool IsHexString(string value)
        {
            try
            {
                if (value == null || value.Trim() == "")
                    return false;

                // Needs at least one hex digit and allows nothing else, so a "0x" prefix, a sign
                // or any whitespace makes it fail.
                return Regex.IsMatch(value, @"^[0-9A-Fa-f]+$");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 只允许输入数字和退格键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the character. Only digits and backspace reach the
            // text box; char.IsDigit also lets through non-ASCII decimal digits such as full-width
            // ones.
            if ((char.IsDigit(e.KeyChar)) || (e.KeyChar == 8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Changes the caller's StringFormat in place. The column of the alignment (Left, Center,
        /// Right) sets Alignment to Near, Center or Far, and the row (Top, Middle, Bottom) sets
        /// LineAlignment the same way. For example, BottomCenter gives Center and Far. When
        /// isSetNoWarp is true, FormatFlags is replaced with NoWrap rather than combined with the
        /// existing flags.
        /// </summary>
        public static void GetStringFormat(ContentAlignment TextAlign, ref StringFormat sf,bool isSetNoWarp=true)
        {
            if (isSetNoWarp)
                sf.FormatFlags = StringFormatFlags.NoWrap;
            if (TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.BottomLeft)
            {
                sf.Alignment = StringAlignment.Near;
                if (TextAlign == ContentAlignment.MiddleLeft)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == ContentAlignment.TopLeft)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == ContentAlignment.BottomLeft)
                    sf.LineAlignment = StringAlignment.Far;
            }
            else if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter)
            {
                sf.Alignment = StringAlignment.Center;
                if (TextAlign == ContentAlignment.MiddleCenter)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == ContentAlignment.TopCenter)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == ContentAlignment.BottomCenter)
                    sf.LineAlignment = StringAlignment.Far;
            }
            else
            {
                // Every value outside the left and center groups lands here. A value that is also
                // not one of the three right-hand cases keeps its previous LineAlignment.
                sf.Alignment = StringAlignment.Far;
                if (TextAlign == ContentAlignment.MiddleRight)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == ContentAlignment.TopRight)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == ContentAlignment.BottomRight)
                    sf.LineAlignment = StringAlignment.Far;
            }
        }
        /// <summary>
        /// Any exception, for example from reading the form's Handle, is written to the debug
        /// output and not rethrown.
        /// </summary>
        public static void MoveForm(Form form1)
        {
            try
            {
                ControlCommonFunction.ReleaseCapture();
                ControlCommonFunction.SendMessage(form1.Handle, ControlCommonFunction.WM_SYSCOMMAND, ControlCommonFunction.SC_MOVE + ControlCommonFunction.HTCAPTION, 0);
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// This is the DataGridView version of the mapping above, and it always forces NoWrap.
        /// NotSet falls into the Far branch and leaves LineAlignment unchanged.
        /// </summary>
        public static void GetStringFormat(DataGridViewContentAlignment TextAlign, ref StringFormat sf)
        {
            sf.FormatFlags = StringFormatFlags.NoWrap;
            if(TextAlign == DataGridViewContentAlignment.MiddleLeft || TextAlign == DataGridViewContentAlignment.TopLeft || TextAlign == DataGridViewContentAlignment.BottomLeft)
            {
                sf.Alignment = StringAlignment.Near;
                if (TextAlign == DataGridViewContentAlignment.MiddleLeft)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == DataGridViewContentAlignment.TopLeft)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == DataGridViewContentAlignment.BottomLeft)
                    sf.LineAlignment = StringAlignment.Far;
            }
            else if(TextAlign == DataGridViewContentAlignment.MiddleCenter || TextAlign == DataGridViewContentAlignment.TopCenter || TextAlign == DataGridViewContentAlignment.BottomCenter)
            {
                sf.Alignment = StringAlignment.Center;
                if (TextAlign == DataGridViewContentAlignment.MiddleCenter)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == DataGridViewContentAlignment.TopCenter)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == DataGridViewContentAlignment.BottomCenter)
                    sf.LineAlignment = StringAlignment.Far;
            }
            else
            {
                sf.Alignment = StringAlignment.Far;
                if (TextAlign == DataGridViewContentAlignment.MiddleRight)
                    sf.LineAlignment = StringAlignment.Center;
                else if (TextAlign == DataGridViewContentAlignment.TopRight)
                    sf.LineAlignment = StringAlignment.Near;
                else if (TextAlign == DataGridViewContentAlignment.BottomRight)
                    sf.LineAlignment = StringAlignment.Far;
            }
        }
        /// <summary>
        /// 获取圆角矩形的路径
        /// </summary>
        /// <param name="rect">圆角矩形的范围</param>
        /// <param name="radius">圆角半径</param>
        /// <returns>圆角矩形路径</returns>
        public static GraphicsPath GetRoundRectPath(RectangleF rect, float radius)
        {
            GraphicsPath gp = GetRoundRectPath(rect.X, rect.Y, rect.Width, rect.Height, radius);
            return gp;
        }
        /// <summary>
        /// Adds four quarter arcs clockwise from the top-left, each inside a square of side
        /// 2×radius. AddArc joins consecutive arcs with straight edges, and CloseFigure adds the
        /// left edge. For example, a rect of 0,0,100,40 with radius 5 puts the arc squares at
        /// (0,0), (90,0), (90,30) and (0,30), each 10×10. The caller owns the returned path and
        /// must dispose it.
        /// </summary>
        public static GraphicsPath GetRoundRectPath(float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            //左上角
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);

            //右上角
            gp.AddArc(X + width - radius * 2, Y, radius * 2, radius * 2, 270, 90);

            //右下角
            gp.AddArc(X + width - radius * 2, Y + height - radius * 2, radius * 2, radius * 2, 0F, 90F);

            //左下角
            gp.AddArc(X, Y + height - radius * 2, radius * 2, radius * 2, 90F, 90F);

            gp.CloseFigure();

            return gp;
        }
        /// <summary>
        /// 输入数字自动转化处理（在输入框失去焦点和输入完成产生数据时处理）
        /// </summary>
        /// <param name="strTmp">输入字符串</param>
        /// <param name="intStart">最小值</param>
        /// <param name="intEnd">最大值</param>
        /// <param name="cell">如果cell为空时,表示在文本框UserNumberTextBox <see cref="UserNumberTextBox"/>调用此方法（DataGridView中的文本框为DataGridViewTextBoxCell其父类是DataGridViewCell,而UserNumberTextBox不是）</param>
        /// <returns></returns>
        public static string IsNumStringMode(string strTmp, long intStart, long intEnd,  DataGridViewCell cell = null, bool isHex = false, bool isAllowInput255 = false)
        {
            // Returns the corrected text. Null or empty input gives intStart without touching the
            // cell. Non-numeric text and values below the range also give intStart, and values
            // above it give intEnd. With a range of 0..100: "abc" gives "0", "-5" gives "0", "150"
            // gives "100" and "42" stays "42".
            if (strTmp == null || strTmp == "")
            {
                return intStart.ToString();
            }
            else if (strTmp.Trim() == "-")
            {
                // The cell value is set here without RefreshEdit, unlike the branches below.
                if (cell != null)
                {
                    cell.Value = intStart.ToString();
                }
                return intStart.ToString();
            }
            string strResult = strTmp.ToString();
            try
            {
                if (!IsNumeric(strTmp))
                {
                    strTmp = intStart.ToString();
                    if (cell != null)
                    {
                        cell.Value = strTmp;
                        // RefreshEdit pushes the new cell value into the active editing control so
                        // the user sees the correction. This requires the cell to belong to a
                        // grid.
                        cell.DataGridView.RefreshEdit();
                    }
                    return strTmp;
                }
                // Text that passes IsNumeric but is too long for a long makes Convert.ToInt64
                // throw OverflowException. The catch block then returns intEnd.
                if (Convert.ToInt64(strTmp) < intStart)
                {
                    strResult = intStart.ToString();
                    if (cell != null)
                    {
                        cell.Value = strResult;
                        cell.DataGridView.RefreshEdit();
                    }
                }
                else if (Convert.ToInt64(strTmp) > intEnd)
                {
                    // With isAllowInput255 set, the exact text "255" is kept even when it is above
                    // intEnd. Any other out-of-range text is clamped to intEnd.
                    if (isAllowInput255)
                    {
                        if (strResult != "255")
                        {
                            strResult = intEnd.ToString();
                        }
                    }
                    else
                    {
                        strResult = intEnd.ToString();
                    }
                    if (cell != null)
                    {
                        if (isHex)
                        {
                            // In hex mode the cell receives intEnd as at least two uppercase hex
                            // digits (for example 255 becomes "FF"). The returned string is still
                            // decimal.
                            cell.Value = intEnd.ToString("X2");
                        }
                        else
                        {
                            cell.Value = strResult;
                        }
                        cell.DataGridView.RefreshEdit();
                    }
                }
                else
                {
                    strResult = strTmp.ToString();
                }
            }
            catch
            {
                if (cell != null)
                {
                    cell.Value = intEnd.ToString();
                    cell.DataGridView.RefreshEdit();
                }
                return intEnd.ToString();
            }
            return strResult;
        }
        public static int Compare(System.DateTime dt1, System.DateTime dt2)
        {
            // Positive when dt1 is later. The millisecond difference is clamped to the int range
            // before the cast, so 30 days (2,592,000,000 ms) becomes int.MaxValue. The cast
            // truncates fractional milliseconds toward zero.
            double ms = (dt1 - dt2).TotalMilliseconds;
            int diff = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, ms));
            return diff;
        }
        public static SizeF MeasureString(string Text, Font f)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                // Measures the bounds of the glyph outlines, so the size has no padding and
                // leading or trailing spaces add no width. f.Size is passed as the em size
                // unchanged, so it is taken in path units whatever the font's Unit is.
                gp.AddString(Text, f.FontFamily, (int)f.Style, f.Size, new PointF(0, 0), new StringFormat());
                RectangleF rf = gp.GetBounds();
                return rf.Size;
            }
        }        
    }

}
