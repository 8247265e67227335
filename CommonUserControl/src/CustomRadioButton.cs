/*
 * Paints a radio button as one of four bitmap glyphs chosen by Enabled and Checked, drawn at the
 * left edge and centred vertically, followed by the text left-aligned and vertically centred.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 自定义单选按钮
    /// </summary>
    public class CustomRadioButton : RadioButton
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Only the background comes from the base; the glyph and the text are drawn here.
            base.OnPaintBackground(pevent);

            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);


            rec.Offset(-1, -1);
            rec.Width += 2;
            rec.Height += 2;

            Pen penBorder = new Pen(Color.FromArgb(102, 102, 102));

            if (Enabled)
            {
                // Glyph placement assumes a 14-pixel-high bitmap: with Height 24 its top is at (24
                // - 14) / 2 = 5.
                if (Checked)
                    pevent.Graphics.DrawImage(global::CommonUserControl.Properties.Resources.RadioCheck, 0,(this.Height-14)/2);
                else
                    pevent.Graphics.DrawImage(global::CommonUserControl.Properties.Resources.RadioUnCheck, 0, (this.Height - 14) / 2);
            }
            else
            {
                if (Checked)
                    pevent.Graphics.DrawImage(global::CommonUserControl.Properties.Resources.DisableRadio, 0,(this.Height-14)/2);
                else
                    pevent.Graphics.DrawImage(global::CommonUserControl.Properties.Resources.DisableRaido2,0,(this.Height-14)/2);
            }
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    // The text starts 16 pixels right of the left padding to clear the glyph, and
                    // it uses ForeColor whether or not the control is enabled.
                    rec = new Rectangle(this.Padding.Left+16, 0, this.Width - this.Padding.Left -14, this.Height);
                    pevent.Graphics.DrawString(Text, Font, brush, rec, sf);
                }
            }
            penBorder.Dispose();
            pevent.Graphics.SmoothingMode = SmoothingMode.None;
        }
    }
}
