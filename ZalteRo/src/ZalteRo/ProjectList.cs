/*
 * Lists the .dat project files of one data folder in a grid and lets the user open, create,
 * delete, rename, back up and restore them. The constructor's iTag picks the folder. On Shown the
 * name box gets its placeholder and DisPlayProjectToDataGridView fills the grid. Double-click and
 * the context menu read the selected row (column 1 is the full path, column 2 is the name) and
 * pass it to EnterSetupFormWithProjectName. That method either hands the path to an existing
 * frmThirdApp in import mode, or opens a new frmThirdApp and closes this list. Backup and restore
 * always use the iLifeData folder, whatever iFlag is.
 */
using System;

using System.Drawing;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;

using System.Security.Cryptography;

using System.Windows.Forms;

namespace ZalteRo
{
    public partial class ProjectList : Form
    {
        #region ?????
        /// <summary>
        /// Leaves iFlag at 0 but never sets strFolderFullName, so DirectoryInfo gets null and
        /// throws. The catch swallows it and the grid stays empty.
        /// </summary>
        public ProjectList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// iTag picks the data folder: 0 is the iLife folder and 1 is the RENVETOOn folder. Any
        /// other value leaves strFolderFullName null, so the list stays empty. The path fields are
        /// initialised before this body runs.
        /// </summary>
        public ProjectList(int iTag,int iAppTypeTmp=0)
        {
            InitializeComponent();
            iFlag = iTag;
            iAppType = iAppTypeTmp;
            if (iFlag == 0)
            {
                strFolderFullName = sProjectsFilePath;
            }
            else if (iFlag == 1)
            {
                strFolderFullName = sProjectsFilePathON;
            }
        }

        /// <summary>
        /// Set only by the import-mode constructor; used only when isImportProject is true.
        /// </summary>
        frmThirdApp frmAPP;
        /// <summary>
        /// Import-mode constructor: isimportproject hides the bottom panel on Load and makes
        /// opening a row call frmtmp.ImportProject with that row's path instead of opening a new
        /// form.
        /// </summary>
        public ProjectList(int iTag, bool isimportproject,frmThirdApp frmtmp,int iAppTypeTmp=0)
        {
            InitializeComponent();
            iFlag = iTag;
            iAppType = iAppTypeTmp;
            if (iFlag == 0)
            {
                strFolderFullName = sProjectsFilePath;
            }
            else if (iFlag == 1)
            {
                strFolderFullName = sProjectsFilePathON;
            }
            isImportProject = isimportproject;
            frmAPP = frmtmp;
        }

        /// <summary>
        /// 如果是1则为HDLOn数据目录，0表示iLife数据目录
        /// </summary>
        public int iFlag = 0;

        /// <summary>
        /// Only passed on to the frmThirdApp this list opens.
        /// </summary>
        public int iAppType = 0;
        /// <summary>
        /// True only when the name box holds text the user typed, not the grey placeholder; the
        /// create button refuses to act while it is false.
        /// </summary>
        bool txtNewProjectNameHasText = false;
        /// <summary>
        /// Stays null unless a constructor receives iTag 0 or 1.
        /// </summary>
        string strFolderFullName = null;
        bool isImportProject = false;

        //iLife数据的存储目录
        string sProjectsFilePath = Application.StartupPath + "\\iLifeData\\";

        //RENVETOOn数据的存储目录
        string sProjectsFilePathON = Application.StartupPath + "\\RENVETOOnData\\";

        #endregion

        #region 窗体事件

        private void ProjectList_Shown(object sender, EventArgs e)
        {
            try
            {
                // Run before filling the grid so an empty name box shows the localized placeholder
                // instead of nothing.
                txtNewProjectName_Leave(txtNewProjectName, null);
                DisPlayProjectToDataGridView();
            }
            catch { }
        }

        #endregion
        #region 输入项目名称控件的事件
        private void txtNewProjectName_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box gets the placeholder from INI key 99510 in light grey, and the flag
                // is cleared so the next Enter wipes it.
                if (txtNewProjectName.Text == "")
                {
                    //"default project name";
                    txtNewProjectName.Text = CsConst.mstrINIDefault.IniReadValue("public", "99510", CsConst.strProduceProjectFileName);
                    txtNewProjectName.ForeColor = Color.LightGray;
                    txtNewProjectNameHasText = false;
                }
                else
                {
                    txtNewProjectNameHasText = true;
                }
            }
            catch { }
        }

        private void txtNewProjectName_Enter(object sender, EventArgs e)
        {
            // Only placeholder text is cleared on entry; text the user typed is kept and just
            // recoloured black.
            if (!txtNewProjectNameHasText) txtNewProjectName.Text = "";
            txtNewProjectName.ForeColor = Color.Black;
        }
        #endregion
        #region 创建新项目
        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            if (txtNewProjectName.Text == null || txtNewProjectName.Text == "") return;
            // Blocks creating a project named after the placeholder text itself.
            if (!txtNewProjectNameHasText) return;
            try
            {
                if (dgvProjectList.RowCount >= 0)
                {
                    for (int i = 0; i < dgvProjectList.RowCount; i++)
                    {
                        // Exact, case-sensitive match against the name column; a duplicate shows
                        // the INI 99509 message after the name and nothing is opened.
                        if (dgvProjectList[2, i].Value.ToString() == txtNewProjectName.Text)
                        {
                            MessageBox.Show(txtNewProjectName.Text + " " + CsConst.mstrINIDefault.IniReadValue("public", "99509", CsConst.strProduceProjectFileName));
                            return;
                        }
                    }
                }
                EnterSetupFormWithProjectName(txtNewProjectName.Text);
            }
            catch
            {

            }
        }
 
        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="sProjectName"></param>
        void EnterSetupFormWithProjectName(string sProjectName)
        {
            try
            {
                //如果是导入项目
                if (isImportProject)
                {
                    // Import mode ignores sProjectName and passes the current row's full path from
                    // column 1; with no current row the exception is swallowed and this form stays
                    // open.
                    frmAPP.ImportProject(dgvProjectList[1, dgvProjectList.CurrentRow.Index].Value.ToString());
                    this.Close();
                }
                else
                {
                    // Opens the setup form by project name with the folder flag and app type, then
                    // closes the list.
                    frmThirdApp frm = new frmThirdApp(sProjectName, iFlag, iAppType);
                    frm.Show();
                    Close();
                }
            }
            catch
            {
            }
        }
        #endregion
        #region DataGridView的操作
        /// <summary>
        /// 在DataGridView中显示出项目的列表
        /// </summary>
        void DisPlayProjectToDataGridView()
        {
            try
            {
                // Cleared first so refreshes after restore or rename do not duplicate rows.
                dgvProjectList.Rows.Clear();
                DirectoryInfo dirInfo = new DirectoryInfo(strFolderFullName);
                foreach (FileInfo fi in dirInfo.GetFiles())
                {
                    // Matches ".dat" anywhere in the file name, so a file such as "a.dat.bak" is
                    // listed too.
                    if (fi.Name.Contains(".dat"))
                    {
                        // The ID is RowCount + 1 taken before the Add. User-added rows are off in
                        // the designer, so IDs run 1, 2, 3 in GetFiles order.
                        object[] objRow = new object[] { dgvProjectList.RowCount + 1, fi.FullName, Path.GetFileNameWithoutExtension(fi.FullName), fi.LastWriteTime };
                        dgvProjectList.Rows.Add(objRow);
                    }
                }
            }
            catch
            {
            }
        }
        private void dgvProjectList_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the open-menu handler, so both act on the same current
            // cell.
            runProjectToolStripMenuItem_Click(runProjectToolStripMenuItem, null);
        }
        #endregion
   

        #region contextMenuStrip的事件
        /// <summary>
        /// 运行选中的项目
        /// </summary>
        private void runProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 2 holds the name without extension; with no current cell the exception is
                // swallowed and nothing opens.
                string sFileName = dgvProjectList[2, dgvProjectList.CurrentCell.RowIndex].Value.ToString();
                EnterSetupFormWithProjectName(sFileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建新项目
        /// </summary>
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With 3 rows the name is "New project4"; unlike the create button, it is not
                // checked against existing names.
                EnterSetupFormWithProjectName("New project" + (dgvProjectList.RowCount + 1));
            }
            catch
            {

            }
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is read before the row is removed. There is no confirmation, and the
                // row leaves the grid even if the file delete then throws.
                string sFileNameFullName = dgvProjectList[1, dgvProjectList.CurrentCell.RowIndex].Value.ToString();
                dgvProjectList.Rows.RemoveAt(dgvProjectList.CurrentCell.RowIndex);
                if (File.Exists(sFileNameFullName))
                {
                    File.Delete(sFileNameFullName);
                }
            }
            catch { }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            bool bIsExport = false;
            try
            {
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sPath = this.folderBrowserDialog1.SelectedPath;
                    // Backup always copies from iLifeData, even when the list shows the RENVETOOn
                    // folder.
                    string sExportPath = Application.StartupPath + "\\iLifeData";
                    DirectoryInfo dirInfo = new DirectoryInfo(sExportPath);
                    foreach (FileInfo fi in dirInfo.GetFiles())
                    {
                        if (fi.Name.Contains(".dat"))
                        {
                            string sFileName = sPath + "\\" + fi.Name;
                            // Both branches copy; an existing file of the same name in the target
                            // folder is overwritten.
                            if (File.Exists(sFileName))
                            {
                                File.Copy(fi.FullName, sFileName, true);
                            }
                            else
                            {
                                File.Copy(fi.FullName, sFileName);
                            }
                        }
                    }
                    // Set only after every copy finishes. A failure partway leaves the earlier
                    // copies in place and shows the failure message.
                    bIsExport = true;
                }
                else
                {
                    //取消导出
                    return;
                }
            }
            catch
            {
                bIsExport = false;
            }
            //如果导出成功
            if (bIsExport)
            {
                // Shown for success (key 99930) and failure (key 99932); a cancelled folder dialog
                // returns before either.
                string sMessage = CsConst.mstrINIDefault.IniReadValue("Public", "99930", CsConst.strProduceProjectFileName);//"Data backup succeeded";
                DialogResult dr = MessageBox.Show(sMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {//如果导出失败
                string sMessage = CsConst.mstrINIDefault.IniReadValue("Public", "99932", CsConst.strProduceProjectFileName);// "Data backup unsuccessfully";
                DialogResult dr = MessageBox.Show(sMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {

                    // Restore always writes into iLifeData. SafeFileNames[i] is the bare name of
                    // FileNames[i], so each file keeps its name and replaces a same-named one.
                    string sPath = Application.StartupPath + "\\iLifeData";
                    //没有考虑到文件名重复的情况，就直接复制
                    for (int i = 0; i < this.openFileDialog1.FileNames.Length; i++)
                    {
                        string sFileName = openFileDialog1.SafeFileNames[i];
                        string sToWirteName = sPath + "\\" + sFileName;
                        if (File.Exists(sToWirteName))
                        {
                            File.Copy(openFileDialog1.FileNames[i], sToWirteName, true);
                        }
                        else
                        {
                            File.Copy(openFileDialog1.FileNames[i], sToWirteName);
                        }
                    }
                }
                // Runs even when the dialog was cancelled, so the placeholder and grid are
                // refreshed either way.
                txtNewProjectName_Leave(txtNewProjectName, null);
                DisPlayProjectToDataGridView();
            }
            catch
            {
            }
        }
        #endregion

        private void browerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the data folder through the shell; with a null folder the exception is
                // swallowed.
                System.Diagnostics.Process.Start(strFolderFullName);
            }
            catch { }
        }

        private void renameProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string sProjectName = dgvProjectList[2, dgvProjectList.CurrentRow.Index].Value.ToString();
                // the new name from the program's input dialog; the project's .dat takes it
                new FrmInputCardNum(renameProjectToolStripMenuItem.Text, lbProjectName.Text).ShowDialog();
                // A blank name or one equal to the current name, after trimming, leaves the file
                // alone.
                if (CsConst.mstrInputString.Trim() == "" || CsConst.mstrInputString.Trim() == sProjectName) return;
                // The new file goes into strFolderFullName with ".dat" added. File.Move throws if
                // that name already exists, the catch swallows it, and nothing is overwritten.
                File.Move(dgvProjectList[1, dgvProjectList.CurrentRow.Index].Value.ToString(), Path.Combine(strFolderFullName, CsConst.mstrInputString.Trim() + ".dat"));
                DisPlayProjectToDataGridView();
            }
            catch { }
        }

        private void ProjectList_Load(object sender, EventArgs e)
        {
            // Applies the form's display texts before it is first shown.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            if (isImportProject)
            {
                // Import mode hides the create, backup and restore panel, so only opening a listed
                // project remains.
                pnlNewProject.Visible = false;
            }
        }
    }
}
