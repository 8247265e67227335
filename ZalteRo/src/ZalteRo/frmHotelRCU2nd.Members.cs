using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The small type of a room module's hardware object that sits on one of the module's own dry contacts
    /// (small type 1 of the card reader and of the PIR sensors: iCardReader/iPIRSensor.DrycontactNo).
    /// </summary>
    public enum RS485HotelDeviceSmallType
    {
        CardReader = 1,
        PIRSensor = 1,
    }

    public partial class frmHotelRCU2nd : Form
    {
        private HotelModule2nd oHotelModule2nd;
        private string myDevName;
        private int mywdDeviceType;
        private int mintIDIndex;
        private byte SubNetID;
        private byte DeviceID;
        /// <summary>
        /// True while the controls are filled from the module, so their change handlers write nothing back.
        /// </summary>
        private bool isRead;
        private bool isLoading;
        private bool isNeedShowSleepIgnoreDryContact;
        private bool isStopDownloadCodes;
        private int iCurrentScollButtonLogicID;
        /// <summary>
        /// The module whose learned IR codes (IRCodes) the IR page sends to the unit's keys.
        /// </summary>
        private HotelModule2nd tempSend;
        private BackgroundWorker MyBackGroup;
        /// <summary>
        /// The names the shielding/restore and recovery lists give their rows ("number-name"): 0 dimmers and relays,
        /// 1 air conditioners, 2 curtains, 3 fans, 4 dry contacts.
        /// </summary>
        private readonly string[] ControlTypeList = { "Dimmer/Relay", "AC", "Curtain", "Fan", "Dry contact" };
        private SingleChn txtLight = new SingleChn();
        private ComboBox cbSleepACNo = new ComboBox();

        public frmHotelRCU2nd()
        {
            InitializeComponent();
        }

        public frmHotelRCU2nd(HotelModule2nd oHotel, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            oHotelModule2nd = oHotel;
            tempSend = oHotel;
            myDevName = strName;
            mywdDeviceType = intDeviceType;
            mintIDIndex = intDIndex;
            string strDevName = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strDevName.Split('-')[0]);
            DeviceID = Convert.ToByte(strDevName.Split('-')[1]);

            txtLight.Visible = false;
            cbSleepACNo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSleepACNo.Visible = false;
            cbSleepACNo.SelectedIndexChanged += new EventHandler(cbSleepACNo_SelectedIndexChanged);
            MyBackGroup = new BackgroundWorker();
            MyBackGroup.WorkerReportsProgress = true;
            MyBackGroup.WorkerSupportsCancellation = true;
            MyBackGroup.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
        }
    }
}
