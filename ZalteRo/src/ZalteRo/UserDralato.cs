/*
 * A one-row editor for one input of a logic block in an SH5106BG object. The constructor lays out
 * a label, an enable checkbox, an ID spinner and a type/level button, then ShowInput fills them
 * from the stored input. Checkbox and spinner edits are written straight back into the shared
 * object and flag the input for saving. The button opens a chooser dialog; on OK, the type and
 * level are taken from CsConst.bytParam1 and bytParam2. All reads and writes go through
 * CurrentInput.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 串口转换器逻辑块的一个输入(FrmDralatoLogic 每个输入一行，defined nowhere，按调用写)：有效、传感器编号，
    /// 类型和等级由 FrmChooseDralatoLevel(串口转换器的三种类型、三个等级)选：类型取它选的类型序号，等级取它选的等级；改过的输入由窗体的保存写入
    /// </summary>
    public class UserDralato : UserControl
    {
        private SH5106BG myDralaToSensor;
        private int mintLogicIndex;
        private int mintInputIndex;
        /// <summary>
        /// isRead is true only while ShowInput fills the controls, so the events that filling
        /// raises are ignored instead of flagging the input as changed.
        /// </summary>
        private bool isRead = false;
        private Label lbID = new Label();
        private CheckBox chbEnable = new CheckBox();
        private NumericUpDown numDralatoID = new NumericUpDown();
        private Button btnLevel = new Button();

        public UserDralato(SH5106BG temp, int intLogicIndex, int intInputIndex)
        {
            myDralaToSensor = temp;
            mintLogicIndex = intLogicIndex;
            mintInputIndex = intInputIndex;
            this.Height = 30;
            lbID.Location = new Point(4, 8);
            lbID.Size = new Size(30, 20);
            chbEnable.Name = "chbEnable";
            chbEnable.Location = new Point(36, 5);
            chbEnable.Size = new Size(20, 20);
            chbEnable.CheckedChanged += InputChanged;
            numDralatoID.Name = "numDralatoID";
            numDralatoID.Location = new Point(60, 5);
            numDralatoID.Size = new Size(60, 20);
            // Capped at 255, with the default minimum of 0, so Convert.ToByte in InputChanged
            // cannot overflow.
            numDralatoID.Maximum = 255;
            numDralatoID.ValueChanged += InputChanged;
            btnLevel.Name = "btnLevel";
            btnLevel.Location = new Point(130, 3);
            btnLevel.Size = new Size(140, 23);
            btnLevel.Click += btnLevel_Click;
            this.Controls.Add(lbID);
            this.Controls.Add(chbEnable);
            this.Controls.Add(numDralatoID);
            this.Controls.Add(btnLevel);
            ShowInput();
        }

        private SH5106BG.LogicInput CurrentInput
        {
            // The indexes are fixed at construction; an out-of-range pair throws on first use,
            // which is the constructor's ShowInput call.
            get { return myDralaToSensor.myLogicInfo[mintLogicIndex].myInputs[mintInputIndex]; }
        }

        private void ShowInput()
        {
            isRead = true;
            lbID.Text = CurrentInput.ID.ToString();
            chbEnable.Checked = CurrentInput.Enable == 1;
            numDralatoID.Value = CurrentInput.DralatoID;
            // For example, type 2 and level 1 show as "2 - 1".
            btnLevel.Text = CurrentInput.bytType.ToString() + " - " + CurrentInput.bytLevel.ToString();
            isRead = false;
        }

        private void InputChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            CurrentInput.Enable = (byte)(chbEnable.Checked ? 1 : 0);
            CurrentInput.DralatoID = Convert.ToByte(numDralatoID.Value);
            CurrentInput.isSaveLogicInput = true;
        }

        private void btnLevel_Click(object sender, EventArgs e)
        {
            FrmChooseDralatoLevel frm = new FrmChooseDralatoLevel(true);
            // Cancelling leaves the input unchanged and unflagged.
            if (frm.ShowDialog() != DialogResult.OK) return;
            CurrentInput.bytType = CsConst.bytParam1;
            CurrentInput.bytLevel = CsConst.bytParam2;
            CurrentInput.isSaveLogicInput = true;
            // Refreshes the button caption; isRead keeps this refill from re-running InputChanged.
            ShowInput();
        }
    }
}
