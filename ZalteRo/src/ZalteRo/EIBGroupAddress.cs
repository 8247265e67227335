/*
 * Lays out three NumericUpDown boxes separated by "/" labels for editing a group address, and
 * exposes the whole address as one string through Text. Each box's ValueChanged raises the
 * control's TextChanged. A listener therefore sees one event for each part whose value actually
 * changes, and that includes each part the Text setter assigns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// EIB(KNX)组地址输入框："主组/中间组/子组"(0-31/0-7/0-255)。
    /// Text 读写整个地址，格式同 RENVETOSysPF.EIBArrayGroupAddressConvertToString。
    /// </summary>
    public class EIBGroupAddress : UserControl
    {
        private NumericUpDown numMain = new NumericUpDown();
        private NumericUpDown numMiddle = new NumericUpDown();
        private NumericUpDown numSub = new NumericUpDown();

        public EIBGroupAddress()
        {
            // Layout stays suspended while the boxes and labels are added, and is resumed without
            // a forced relayout at the end.
            this.SuspendLayout();
            NumericUpDown[] nums = { numMain, numMiddle, numSub };
            // The limits are indexed in the same order as nums, so index 0 is main (0-31), 1 is
            // middle (0-7) and 2 is sub (0-255).
            int[] max = { 31, 7, 255 };
            int x = 0;
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i].Minimum = 0;
                nums[i].Maximum = max[i];
                nums[i].BorderStyle = BorderStyle.None;
                nums[i].Location = new Point(x, 1);
                nums[i].Size = new Size(40, 20);
                nums[i].ValueChanged += new EventHandler(num_ValueChanged);
                this.Controls.Add(nums[i]);
                // Each box takes 40 px and each separator 12 px, so three boxes and two labels
                // leave x at 144 and the control 146 px wide.
                x += 40;
                // A label goes only between boxes, never after the last one.
                if (i < nums.Length - 1)
                {
                    Label lb = new Label();
                    lb.Text = "/";
                    lb.AutoSize = true;
                    lb.Location = new Point(x, 2);
                    this.Controls.Add(lb);
                    x += 12;
                }
            }
            this.Size = new Size(x + 2, 24);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 组地址 "主组/中间组/子组"；格式不对或超出范围的部分不改
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return numMain.Value.ToString() + "/" + numMiddle.Value.ToString() + "/" + numSub.Value.ToString();
            }
            set
            {
                if (value == null) return;
                string[] parts = value.Split('/');
                // Input without exactly two slashes leaves all three parts unchanged.
                if (parts.Length != 3) return;
                NumericUpDown[] nums = { numMain, numMiddle, numSub };
                for (int i = 0; i < 3; i++)
                {
                    decimal d;
                    // Each part is checked on its own, so "40/2/3" keeps the current main value
                    // (40 > 31) and still sets middle to 2 and sub to 3.
                    if (decimal.TryParse(parts[i], out d) && d >= nums[i].Minimum && d <= nums[i].Maximum)
                        nums[i].Value = d;
                }
            }
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            OnTextChanged(EventArgs.Empty);
        }
    }
}
