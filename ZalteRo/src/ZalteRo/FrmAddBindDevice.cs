using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Binds devices of a cloud house to one of its scenes (opened from the cloud window's scene
    /// tab). The checked devices are sent one by one to the scene; CsConst.UploadRENVETOCloundResult
    /// tells the cloud window that something was bound, so it reads the scene again.
    /// </summary>
    public partial class FrmAddBindDevice : Form
    {
        private string strBindDeviceToSceneURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/BindDeviceToScene";
        private RENVETOCloud.CloudInfo myCloundInfo;
        private int myZoneSelectedIndex;
        private int CurrentSelectSceneID;
        private FrmRENVETOClound frmParent;

        public FrmAddBindDevice(RENVETOCloud.CloudInfo cloundinfo, int zoneindex, int sceneindex, FrmRENVETOClound parent)
        {
            InitializeComponent();
            myCloundInfo = cloundinfo;
            myZoneSelectedIndex = zoneindex;
            CurrentSelectSceneID = sceneindex;
            frmParent = parent;
        }

        private void FrmAddBindDevice_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            dgvDevice.Rows.Clear();
            foreach (RENVETOCloud.Device device in myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList)
            {
                if (!device.isDelete)
                    dgvDevice.Rows.Add(false, device.DeviceType);
            }
        }

        /// <summary>
        /// Each checked device goes to the scene as a bound object with level 0; the first refused
        /// one stops the rest.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            RENVETOCloud.Scenes scene = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID];
            for (int i = 0; i < dgvDevice.RowCount; i++)
            {
                if (!Convert.ToBoolean(dgvDevice[0, i].Value)) continue;
                RENVETOCloud.SceneObjectiveRes bind = new RENVETOCloud.SceneObjectiveRes();
                bind.DeviceType = (RENVETOCloud.DeviceType)Enum.Parse(typeof(RENVETOCloud.DeviceType), dgvDevice[1, i].Value.ToString(), true);
                bind.DeviceName = dgvDevice[1, i].Value.ToString();
                bind.DataString = "0";
                bind.DataBytes = new byte[9];
                JObject param = JObject.FromObject(bind);
                param["SceneID"] = scene.Id;
                if (!HTTPTransfer.PostMothsRENVETOCound(strBindDeviceToSceneURL, param.ToString(Formatting.None), true, myCloundInfo))
                    break;
                CsConst.UploadRENVETOCloundResult = true;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
