using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// The project a frmThirdApp window designs: which file it is (ProjectList's folder and name),
    /// reading it when the window opens, saving it, and importing another project's file.
    /// </summary>
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// The project read from or saved to the file; [0] is the project. Null until the file is
        /// read or the first room or scene is added.
        /// </summary>
        public List<ProjectInformation> myProjectList;

        /// <summary>
        /// The file name without ".dat", as ProjectList lists it.
        /// </summary>
        string sProjectName;

        /// <summary>
        /// ProjectList's iFlag: 0 is the iLife data folder, 1 the RENVETOOn data folder.
        /// </summary>
        int iFlag = 0;

        int iAppType = 0;

        /// <summary>
        /// Opens the project sProjectName of ProjectList's folder iTag; a name with no file yet
        /// is a new project.
        /// </summary>
        public frmThirdApp(string sProjectName, int iTag, int iAppTypeTmp)
        {
            InitializeComponent();
            InitializeEditingControls();
            this.sProjectName = sProjectName;
            iFlag = iTag;
            iAppType = iAppTypeTmp;
            this.Text = sProjectName;
            myProjectList = ReadWholeStructFromXmlFiles(ProjectFileFullName());
        }

        /// <summary>
        /// The project's file: the same folders ProjectList lists.
        /// </summary>
        string ProjectFileFullName()
        {
            string sFolder = Application.StartupPath + "\\iLifeData\\";
            if (iFlag == 1) sFolder = Application.StartupPath + "\\RENVETOOnData\\";
            return sFolder + sProjectName + ".dat";
        }

        /// <summary>
        /// ProjectList in import mode hands back the chosen project's file: its rooms, devices and
        /// scenes become this window's project, which keeps its own name and file.
        /// </summary>
        public void ImportProject(string sFileFullName)
        {
            List<ProjectInformation> importedProject = ReadWholeStructFromXmlFiles(sFileFullName);
            if (importedProject == null || importedProject.Count == 0) return;
            myProjectList = importedProject;
            DisplayAllProjectInformationToForm();
        }

        /// <summary>
        /// Writes the whole project to its .dat file (XML), replacing the file.
        /// </summary>
        void SaveWholeStructToXmlFiles()
        {
            string sFileName = ProjectFileFullName();
            Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
            using (FileStream fs = new FileStream(sFileName, FileMode.Create))
            {
                XmlSerializer xmlFormat = new XmlSerializer(typeof(List<ProjectInformation>));
                xmlFormat.Serialize(fs, myProjectList);
            }
        }

        /// <summary>
        /// Reads a project file; null when the file does not exist yet.
        /// </summary>
        static List<ProjectInformation> ReadWholeStructFromXmlFiles(string sFileName)
        {
            if (!File.Exists(sFileName)) return null;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(fs, settings))
            {
                XmlSerializer xmlFormat = new XmlSerializer(typeof(List<ProjectInformation>));
                return xmlFormat.Deserialize(reader) as List<ProjectInformation>;
            }
        }
    }
}
