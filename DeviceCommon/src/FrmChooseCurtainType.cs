/*
 * Shows a borderless popup where the user picks a curtain function type for one row, and reports
 * the choice through SureEvent. The load and click handlers read the device and function given to
 * the three-argument constructor. Devices whose type is in CMCurtainModuleDeviceType get two
 * options instead of three, and those options map to different enum values. Choosing an option
 * writes the type into the given FunctionBasic, raises SureEvent with the row index, then closes
 * the form.
 */
using CommonUserControl;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class FrmChooseCurtainType : Form
    {
        private FunctionBasic FunctionBasicTmp;
        private Int32 RowIndex;
        private DeviceBasic CurtainBasicTmp;

        /// <summary>
        /// Subscribers get the stored RowIndex and the function type just written into
        /// FunctionBasicTmp.
        /// </summary>
        public event SureDelegate SureEvent;
        public delegate void SureDelegate(Int32 RowIndex, CommonEnum.FunctionList roomGuid);

        public FrmChooseCurtainType()
        {
            InitializeComponent();
        }

        public FrmChooseCurtainType(Int32 rowindex, FunctionBasic function, DeviceBasic curtainTmp)
        {
            RowIndex = rowindex;
            FunctionBasicTmp = function;
            CurtainBasicTmp = curtainTmp;
            InitializeComponent();

        }

        private void FrmChooseZone_Load(object sender, EventArgs e)
        {
            CommonUserControl.LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // These texts override the designer texts; for module devices, the branch below swaps
            // them again.
            lb1.Text = CommonUserControl.ControlCommonCscont.myLanguageList[1055].CurrentDisplay;
            lb2.Text = CommonUserControl.ControlCommonCscont.myLanguageList[1057].CurrentDisplay;
            lb3.Text = CommonUserControl.ControlCommonCscont.myLanguageList[1058].CurrentDisplay;

            if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(CurtainBasicTmp.DeviceType))
            {
                lb3.Visible = false;
                // With each label 40 high, the form shrinks to 80, which cuts off lb3's slot at
                // y=83.
                this.Height = lb1.Height + lb2.Height;
                lb1.Text = CommonUserControl.ControlCommonCscont.myLanguageList[1056].CurrentDisplay;
                lb2.Text = CommonUserControl.ControlCommonCscont.myLanguageList[1058].CurrentDisplay;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Adds an extended window style bit to the base parameters before the window
                // handle is created.
                param.ExStyle |= 0x80;
                return param;
            }
        }

        private void FrmChooseZone_Deactivate(object sender, EventArgs e)
        {
            // Clicking elsewhere dismisses the popup without raising SureEvent.
            this.Close();
        }

        private void FrmNewChooseZone_SizeChanged(object sender, EventArgs e)
        {

        }

        private void lb1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FunctionBasicTmp.Type = CommonEnum.FunctionList.CurtainModule;

            // For example, a module device choosing lb1 ends with CurtainShutters rather than
            // CurtainModule.
            if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(CurtainBasicTmp.DeviceType))
            {
                FunctionBasicTmp.Type = CommonEnum.FunctionList.CurtainShutters;
            }

            // The event fires only when it has subscribers, and before Close.
            if (SureEvent != null) SureEvent(RowIndex, FunctionBasicTmp.Type);
            this.Close();
        }

        private void lb2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FunctionBasicTmp.Type = CommonEnum.FunctionList.CurtainTrietex;

            if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(CurtainBasicTmp.DeviceType))
            {
                FunctionBasicTmp.Type = CommonEnum.FunctionList.CurtainRoller;
            }

            if (SureEvent != null) SureEvent(RowIndex, FunctionBasicTmp.Type);
            this.Close();
        }

        private void lb3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // lb3 is hidden for module devices, so it needs no module override.
            FunctionBasicTmp.Type = CommonEnum.FunctionList.CurtainRoller;

            if (SureEvent != null) SureEvent(RowIndex, FunctionBasicTmp.Type);
            this.Close();
        }
    }
}
