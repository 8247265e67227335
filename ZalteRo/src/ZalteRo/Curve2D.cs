/*
 * Draws a list of values as a line over evenly spaced, labelled slots on a white bitmap that the
 * caller receives. Fit sets the Y range from the values, and CreateImage maps each value linearly
 * into that range. Fit, or a range set by hand with max above min, must therefore come before
 * CreateImage.
 */
using System;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Draws a simple 2D curve of values over labelled slots (FrmEcexlEditor's count per group):
    /// slot i is at x label strKeys[i] with height fltValues[i]. Fit widens the Y range so every
    /// value is inside it; CreateImage draws the axes, the labels and the curve.
    /// </summary>
    public class Curve2D
    {
        /// <summary>
        /// Both bounds start at 0 and Fit only widens them, so the range always includes 0 unless
        /// it is set beforehand: values {3, 7} give 0..7.
        /// </summary>
        public float fltYMinValue = 0;
        public float fltYMaxValue = 0;

        private int intWidth;
        private int intHeight;
        private float[] fltValues;
        private string[] strKeys;

        public Curve2D(int width, int height, float[] values, string[] keys)
        {
            intWidth = Math.Max(width, 1);
            intHeight = Math.Max(height, 1);
            fltValues = values;
            strKeys = keys;
        }

        public void Fit()
        {
            foreach (float value in fltValues)
            {
                if (value > fltYMaxValue) fltYMaxValue = value;
                if (value < fltYMinValue) fltYMinValue = value;
            }
            // If all values are equal (all 0, for instance), the range would have zero height. Max
            // becomes min + 1, so the divisor in CreateImage is 1 instead of 0.
            if (fltYMaxValue <= fltYMinValue) fltYMaxValue = fltYMinValue + 1;
        }

        public Image CreateImage()
        {
            Bitmap bmp = new Bitmap(intWidth, intHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("Calibri", 8F))
            {
                g.Clear(Color.White);
                int left = 30, bottom = intHeight - 20, top = 10, right = intWidth - 10;
                g.DrawLine(Pens.Black, left, top, left, bottom);
                g.DrawLine(Pens.Black, left, bottom, right, bottom);
                g.DrawString(fltYMaxValue.ToString(), font, Brushes.Black, 2, top);
                g.DrawString(fltYMinValue.ToString(), font, Brushes.Black, 2, bottom - 10);
                if (fltValues.Length == 0) return bmp;

                // The slots start at left, and the last point sits one step short of right. Width
                // 230 with 5 values gives right = 220 and step = 190 / 5 = 38.
                float step = (float)(right - left) / fltValues.Length;
                PointF[] points = new PointF[fltValues.Length];
                for (int i = 0; i < fltValues.Length; i++)
                {
                    float x = left + step * i;
                    // fltYMinValue maps to bottom and fltYMaxValue to top. Height 120 gives bottom
                    // 100 and top 10, so the value 7 in range 0..7 lands at y = 100 - 7 * 90 / 7 =
                    // 10.
                    float y = bottom - (fltValues[i] - fltYMinValue) * (bottom - top) / (fltYMaxValue - fltYMinValue);
                    points[i] = new PointF(x, y);
                    if (strKeys != null && i < strKeys.Length && strKeys[i] != null)
                        g.DrawString(strKeys[i], font, Brushes.Black, x, bottom + 2);
                }
                if (points.Length > 1) g.DrawLines(Pens.Blue, points);
            }
            return bmp;
        }
    }
}
