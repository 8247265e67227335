/*
 * Lists the IoT projects kept on this machine and, when an account is signed in, those under the
 * cloud account, all held in the shared IotEdit.myProjects list, where a project's list index is
 * also its grid row. Load reads the local projects first and then merges the cloud list over them,
 * so local device lists survive. New, Upload and OK each change that shared list and its activeId
 * before redrawing or saving. Upload needs a signed-in account. The form closes with OK only after
 * a project is chosen, the device is added and the list is saved locally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// IoT 工程管理: 列出本机保存的和云账号下的工程(IotEdit.myProjects), 新建工程, 把工程上传到云;
    /// 确定时把设备放进所选工程, 设为当前工程并保存到本机, DialogResult 为 OK。
    /// </summary>
    public partial class frmProjectManager : Form
    {
        /// <summary>
        /// 要放进所选工程的设备 (null: 只选工程)
        /// </summary>
        private DevOnLine device;

        public frmProjectManager(DevOnLine device)
        {
            InitializeComponent();
            // May be null; btnNew and btnOK then add no device.
            this.device = device;
        }

        private void frmProjectManager_Load(object sender, EventArgs e)
        {
            // The local read must come first, because ReadProjectListFromCloud treats the list
            // present when it starts as the local projects to merge.
            IotEdit.ReadIotProjectFromlocalMachine();
            if (IsSignedIn())
                ReadProjectListFromCloud();
            ShowProjects();
        }

        static bool IsSignedIn()
        {
            // Either the account flag or a non-empty MQTT login token counts as signed in.
            return CsConst.myAccountInfo.isSignIned || RenvetoMqttG2.sAccountLoginToken != "";
        }

        static string AccountToken()
        {
            // The MQTT login token is used when it is set; otherwise the account's token is sent.
            return RenvetoMqttG2.sAccountLoginToken != "" ? RenvetoMqttG2.sAccountLoginToken : CsConst.myAccountInfo.Token;
        }

        /// <summary>
        /// 从云读取账号下的工程列表, 转成 IotEdit 的工程; 本机工程的设备按 homeId 保留, 未上传的本机工程留在列表中
        /// </summary>
        public static bool ReadProjectListFromCloud()
        {
            string reply = HttpHelper.GetObjectbyPostURLToCloundNew(RenvetoMqtt.NewMqttGetHomePageURL, "", AccountToken());
            if (string.IsNullOrEmpty(reply))
                return false;
            RenvetoMqtt.NewMqttAccountPager homes = JsonConvert.DeserializeObject<RenvetoMqtt.NewMqttAccountPager>(reply);
            if (homes == null || homes.code != "200")
                return false;
            // Keeps the list as it was before the conversion call, which gets the cloud homes
            // through myNewMqttHomeList, set on the next line.
            List<IotCloud> local = IotEdit.myProjects.projects;
            RenvetoMqttG2.myNewMqttHomeList = homes;
            IotEdit.ConvetIotProjectToSoftwareTool();
            if (IotEdit.myProjects.projects == null)
                IotEdit.myProjects.projects = new List<IotCloud>();
            if (local != null)
            {
                foreach (IotCloud project in local)
                {
                    // A local project matches a cloud one only by a non-null homeId. For example,
                    // a local project with homeId "12" and 3 devices gives those devices to cloud
                    // project "12". A local project with a null homeId, never uploaded, is
                    // appended. A local project whose homeId is missing from the reply is dropped.
                    IotCloud cloud = IotEdit.myProjects.projects.Find(p => project.homeId != null && p.homeId == project.homeId);
                    if (cloud != null)
                        cloud.devices = project.devices;
                    else if (project.homeId == null)
                        IotEdit.myProjects.projects.Add(project);
                }
            }
            // An empty reply or a code other than "200" returns false earlier, with myProjects
            // left unchanged.
            return true;
        }

        /// <summary>
        /// 先在 frmSelectWhichUploadToIot 里选工程的哪些功能、模块上传(没选的从工程里去掉), 按了确定才上传:
        /// 把工程作为新的家庭上传到云, 再读回工程列表; 成功时该工程为当前工程, 选下的功能、模块随它
        /// </summary>
        public static bool UploadProject(IotCloud project)
        {
            // The selection dialog gets non-null modules and functions to edit.
            if (project.modules == null)
                project.modules = new RenvetoMqttG2.Oids();
            if (project.functions == null)
                project.functions = new RenvetoMqttG2.Sids();
            // The flag is cleared first, so after the dialog it is true only if the upload was
            // confirmed there; otherwise nothing is sent.
            RenvetoMqttG2.isSureToUploadForOneport = false;
            new frmSelectWhichUploadToIot(ref project).ShowDialog();
            if (!RenvetoMqttG2.isSureToUploadForOneport)
                return false;
            JObject home = new JObject();
            home["homeName"] = project.projectName;
            home["modifyTime"] = RENVETOSysPF.ConvertDateTimeLong13();
            // Only the name and a 13-digit millisecond time are sent; devices, modules and
            // functions stay local and are reattached below.
            string reply = HttpHelper.GetObjectbyPostURLToCloundNew(RenvetoMqtt.NewMqttAddHomeURL, home.ToString(Formatting.None), AccountToken());
            if (string.IsNullOrEmpty(reply))
                return false;
            JObject answer = JObject.Parse(reply);
            // A code other than 200 shows the server's msg and stops.
            if (Convert.ToInt32(answer["code"]) != 200)
            {
                MessageBox.Show((string)answer["msg"]);
                return false;
            }
            RenvetoMqtt.NewMqttPageResponseData added = answer["data"].ToObject<RenvetoMqtt.NewMqttPageResponseData>();
            // The devices are saved before the list is reloaded.
            List<DevOnLine> devices = project.devices;
            if (IotEdit.myProjects.projects == null)
                IotEdit.myProjects.projects = new List<IotCloud>();
            // The project is removed before reloading; with its null homeId, the merge would
            // otherwise append it again as a project that was never uploaded.
            IotEdit.myProjects.projects.Remove(project);
            if (!ReadProjectListFromCloud())
            {
                // On a failed reload the project is put back, so it is not lost locally.
                IotEdit.myProjects.projects.Add(project);
                return false;
            }
            // The new cloud project is found by the id the add call returned. It takes the local
            // project's devices, modules and functions and becomes the active project.
            IotCloud uploaded = IotEdit.myProjects.projects.Find(p => p.homeId == added.id.ToString());
            if (uploaded == null)
                return false;
            uploaded.devices = devices;
            uploaded.modules = project.modules;
            uploaded.functions = project.functions;
            IotEdit.myProjects.activeId = IotEdit.myProjects.projects.IndexOf(uploaded);
            return true;
        }

        private void ShowProjects()
        {
            dgProjects.Rows.Clear();
            if (IotEdit.myProjects.projects == null)
                return;
            foreach (IotCloud project in IotEdit.myProjects.projects)
                project.DisplayIotProjectInformationToDG(dgProjects);
            // activeId may be -1 or past the last row; the cell in column 1 is selected only when
            // it is in range.
            if (IotEdit.myProjects.activeId >= 0 && IotEdit.myProjects.activeId < dgProjects.RowCount)
                dgProjects.CurrentCell = dgProjects[1, IotEdit.myProjects.activeId];
        }

        private IotCloud SelectedProject()
        {
            if (dgProjects.CurrentRow == null || IotEdit.myProjects.projects == null)
                return null;
            // This relies on the grid having one row per project, in list order, as drawn by
            // ShowProjects.
            int index = dgProjects.CurrentRow.Index;
            if (index < 0 || index >= IotEdit.myProjects.projects.Count)
                return null;
            return IotEdit.myProjects.projects[index];
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            List<DevOnLine> devices = new List<DevOnLine>();
            if (device != null)
                devices.Add(device);
            // The new project starts with the form's device, if there is one. A non-blank typed
            // name replaces its default name. It becomes active, but it is saved only by Upload or
            // OK.
            IotCloud project = IotEdit.ConvertToIotProjectInformation(devices);
            if (txtName.Text.Trim() != "")
                project.projectName = txtName.Text.Trim();
            if (IotEdit.myProjects.projects == null)
                IotEdit.myProjects.projects = new List<IotCloud>();
            IotEdit.myProjects.projects.Add(project);
            IotEdit.myProjects.activeId = IotEdit.myProjects.projects.Count - 1;
            ShowProjects();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            IotCloud project = SelectedProject();
            if (project == null)
                return;
            // The login form is offered once; if the account is still not signed in, nothing is
            // uploaded.
            if (!IsSignedIn())
                new frmLogin().ShowDialog();
            if (!IsSignedIn())
                return;
            Cursor.Current = Cursors.WaitCursor;
            // The list is saved locally only after a successful upload; the grid is redrawn either
            // way.
            if (UploadProject(project))
                IotEdit.SaveIotProjectTolocalMachine();
            Cursor.Current = Cursors.Default;
            ShowProjects();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IotCloud project = SelectedProject();
            if (project == null)
                return;
            if (project.devices == null)
                project.devices = new List<DevOnLine>();
            // A device counts as already present when both bytSub and bytDev match, so pressing OK
            // again does not add it twice.
            if (device != null && project.devices.Find(d => d.bytSub == device.bytSub && d.bytDev == device.bytDev) == null)
                project.devices.Add(device);
            IotEdit.myProjects.activeId = IotEdit.myProjects.projects.IndexOf(project);
            IotEdit.SaveIotProjectTolocalMachine();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
