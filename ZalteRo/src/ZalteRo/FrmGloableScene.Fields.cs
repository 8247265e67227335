/*
 * Holds the designer controls of the global scene window and the state its handler files share.
 * That state covers the device chosen on the channel page, the zone and scene chosen in the scene
 * table, and the column positions of that table. It also holds the two floating cell editors, the
 * widths restored when the pages switch, and the load and busy flags. The sort flags and target
 * lists of the target page live here too. The constructor only builds the designer controls; the
 * floating editors, their handlers and the saved widths are set up later in the Load handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口的控件(由 InitializeComponent 创建)和各片用到的字段
    /// </summary>
    public partial class FrmGloableScene : Form
    {
        private IContainer components = null;
        private Panel pnlZone;
        private Panel pnlZone1;
        private Button btnAddNewZone;
        private Label lbZone2;
        private Label lbZone1;
        private Panel pnlZone2;
        private Panel pnlChannle;
        private Panel pnlChannel2;
        private Panel pnlChannel4;
        private Panel pnlChannel3;
        private Label lbChannel3;
        private Label lbChannel2;
        private Label lbChannel1;
        private CheckBox chbOutput;
        private Panel pnlTarget;
        private Panel pnlTarget4;
        private Panel pnlTarget1;
        private ComboBox cbChooseDevice2;
        private ComboBox cbChooseDevice;
        private Panel P3;
        private Panel P5;
        private Panel P9;
        private Panel pnlTargetScene;
        private Panel pnlScene2;
        private Panel pnlScene1;
        private Label lbScene5;
        private Label lbScene3;
        private Label lbScene2;
        private Label lbScene1;
        private Label lbScene6;
        private Panel pnlScene3;
        private Label lbCount;
        private Button btnRead;
        private Button btnSave;
        private Panel P8;
        private DataGridView dgvScenes;
        private DataGridViewTextBoxColumn clS1;
        private DataGridViewTextBoxColumn clS2;
        private DataGridViewTextBoxColumn clS3;
        private DataGridViewTextBoxColumn clS4;
        private Button btnAddScene;
        private Panel P1;
        private Panel P13;
        private Panel P2;
        private Panel P15;
        private Panel P16;
        private Panel P14;
        private Panel P4;
        private Panel P18;
        private Button btnSwitch;
        private Button btnSysRuntime;
        private Button btnSysName;
        private Panel P17;
        private Panel panel1;
        private Button btnSceneRunTimeEdit;
        private Label lbModel;
        private Panel P20;
        private ImageList imageList1;

        /// <summary>当前所选设备(通道页的设备下拉框)</summary>
        private byte CurSubnetID;
        private byte CurDeviceID;
        private int CurDeviceType;
        /// <summary>
        /// Empty rather than null until a device is chosen.
        /// </summary>
        private string CurDevicestrIP = "";
        /// <summary>当前所选设备打开过的设备对象</summary>
        private object RenvetoDeviceBackupAndRestoreTmp = null;
        /// <summary>当前所选区域(全局场景)</summary>
        private GloableScen GloableScenTmp = null;
        /// <summary>
        /// 0 means no zone is selected; it is set only after the clicked zone's global scene has
        /// been found.
        /// </summary>
        private byte CurrentSelectedZoneID = 0;
        private int CurrentSelectSceneIndex = 0;
        /// <summary>场景表的备注、运行时间、DALI 渐变时间列</summary>
        private int SceneRemarkIndex = 1;
        /// <summary>
        /// These must match the order in which scene rows are added (number, remark, run time, DALI
        /// time), so column 0 holds the scene number.
        /// </summary>
        private int SceneRuntimeIndex = 2;
        private int SceneDALITimeIndex = 3;
        /// <summary>
        /// A single run-time editor reused for every row. Load adds it hidden to dgvScenes, and its
        /// text change writes the current row's run time.
        /// </summary>
        private TimeText TimeTextTmp = new TimeText();
        /// <summary>
        /// A single DALI time drop-down, filled from CsConst.arayDALITime in Load and also hosted
        /// hidden in dgvScenes.
        /// </summary>
        private ComboBox ComboBoxTmp = new ComboBox();
        /// <summary>通道页/目标页切换时恢复的宽度</summary>
        private int P2Width;
        /// <summary>
        /// Both are taken in Load from the designer widths, before the first page switch and the
        /// Fill docking change them.
        /// </summary>
        private int P15With;

        private bool isLoad = false;
        /// <summary>
        /// True while a zone click fills the scene table, so events raised by rows added in code
        /// can be told apart from edits.
        /// </summary>
        private bool isLoadScene = false;
        private bool isReadZone = false;
        private bool isAddZone = false;
        private bool isAddScene = false;
        private bool isPaintChannelList = false;
        private bool isPaintSceneList = false;
        private bool isStopBackground = false;
        private bool isChooseOtherScene = false;
        private bool isChooseOtherDeviceTarget = false;
        private BackgroundWorker myBackgroundWorker = null;
        private BackgroundWorker TargetBackgroundWorker = null;

        /// <summary>目标页场景列表的排序(设备、通道号、备注、亮度；升/降)</summary>
        private bool isDeviceDown = false;
        private bool isChannelUp = false;
        private bool isChannelDown = false;
        private bool isRemarkUp = false;
        private bool isRemarkDown = false;
        private bool isPercentUp = false;
        private bool isPercentDown = false;

        /// <summary>目标页：所选按键/逻辑页、RCU 页类型</summary>
        private byte bytSelectedPageID = 0;
        private byte bytSelectedRcuType = 0;
        /// <summary>目标页：已显示的目标通道</summary>
        private List<GloableScenChannelList> DeviceChannelListTmp1 = new List<GloableScenChannelList>();
        private List<GloableScenChannelList> DeviceChannelListTmp2 = new List<GloableScenChannelList>();
        /// <summary>目标页：目标里的场景(子网、设备、区域、场景)</summary>
        private List<SceneInfo> myCurrentSceneInfo = new List<SceneInfo>();

        public FrmGloableScene()
        {
            InitializeComponent();
        }
    }
}
