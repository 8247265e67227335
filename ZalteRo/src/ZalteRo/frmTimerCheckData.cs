/*
 * Declares, inside a partial Windows Forms class, the data shapes for timed check settings and
 * their recorded history, plus static fields that hold state at the type level. TimerObject groups
 * ten TimerCheckDataObject slots, and TimerCheckHistoryObj keeps one start-date string and one
 * record string per slot. The static fields belong to the type rather than to any one form
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmTimerCheckData : Form
    {
        [Serializable]
        public class TimerObject
        {
            /// <summary>
            /// Each slot is built along with its owner, so a new TimerObject holds ten non-null
            /// entries, each with isEnable false and every number zero.
            /// </summary>
            public TimerCheckDataObject timer1 = new TimerCheckDataObject();
            public TimerCheckDataObject timer2 = new TimerCheckDataObject();
            public TimerCheckDataObject timer3 = new TimerCheckDataObject();
            public TimerCheckDataObject timer4 = new TimerCheckDataObject();
            public TimerCheckDataObject timer5 = new TimerCheckDataObject();
            public TimerCheckDataObject timer6 = new TimerCheckDataObject();
            public TimerCheckDataObject timer7 = new TimerCheckDataObject();
            public TimerCheckDataObject timer8 = new TimerCheckDataObject();
            public TimerCheckDataObject timer9 = new TimerCheckDataObject();
            public TimerCheckDataObject timer10 = new TimerCheckDataObject();
        }
        [Serializable]
        public class TimerCheckDataObject
        {
            /// <summary>
            /// Date and time are kept as separate ints rather than a DateTime, so nothing here
            /// checks ranges; a value such as iMonth 13 is stored as-is.
            /// </summary>
            public bool isEnable { get; set; }
            public int iYear { get; set; }
            public int iMonth { get; set; }
            public int iDay { get; set; }
            public int iHour { get; set; }
            public int iMinute { get; set; }
            public int iCommand { get; set; }
            /// <summary>
            /// Starts null until assigned, unlike the numeric properties, which start at zero.
            /// </summary>
            public String strAppendData { get; set; }
        }
        [Serializable]
        public class TimerCheckHistoryObj
        {
            /// <summary>
            /// Every field here is a string and starts null, so an unset timer record reads as null
            /// rather than empty.
            /// </summary>
            public string strTimer1StartDate { get; set; }
            public string strRoomName { get; set; }
            public string strIpAddress { get; set; }
            public string strDeviceAddress { get; set; }
            public string strTimer1Record { get; set; }
            public string strTimer2StartDate { get; set; }
            public string strTimer2Record { get; set; }
            public string strFinalRecord { get; set; }
            
            public string strTimer3StartDate { get; set; }
            public string strTimer3Record { get; set; }
            public string strTimer4StartDate { get; set; }
            public string strTimer4Record { get; set; }
            public string strTimer5StartDate { get; set; }
            public string strTimer5Record { get; set; }
            public string strTimer6StartDate { get; set; }
            public string strTimer6Record { get; set; }
            public string strTimer7StartDate { get; set; }
            public string strTimer7Record { get; set; }
            public string strTimer8StartDate { get; set; }
            public string strTimer8Record { get; set; }
            public string strTimer9StartDate { get; set; }
            public string strTimer9Record { get; set; }
            public string strTimer10StartDate { get; set; }
            public string strTimer10Record { get; set; }
        }

        public class IPAddressAnd15FE
        {
            /// <summary>
            /// Starts as an empty string and false, so a new entry never holds a null address.
            /// </summary>
            public string strIPAddress = "";
            public bool bIsWaitFor15FE = false;
            public IPAddressAnd15FE() { }
        }
        public class UpgradeHistoryOfGW
        {
            /// <summary>
            /// A new instance starts with rowindex 0 and both flags false.
            /// </summary>
            public int rowindex { get; set; }
            public bool history1 { get; set; }
            public bool history2 { get; set; }
            public UpgradeHistoryOfGW() { }
        }
        /// <summary>
        /// These statics keep their values for the life of the process and are shared by every
        /// instance of the form; the counters start at 0 and the flag at false.
        /// </summary>
        public static int iCurrentTaskIndex = 0;
        public static bool bIsStartQC = false;
        public static List<IPAddressAnd15FE> iPAddressAnd15FEs = new List<IPAddressAnd15FE>();
        public static int iTotalRoomsPage = 0;
        public static int iCurrenteRoomsPage = 0;
        public static int iMaxDevicesCount = 0;
        public static int iCurrentIndexOfDeviceListsOfMaxDevciesCount = 0;


        /// <summary>
        /// Like the other static list, it starts empty rather than null, so items can be added
        /// without first checking for null.
        /// </summary>
        public static List<string> listStrIpAddress = new List<string>();
        
    }
}
