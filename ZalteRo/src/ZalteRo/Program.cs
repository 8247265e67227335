/*
 * Startup for a Windows Forms program. Main sets the rendering defaults, loads the settings and
 * then runs frmMain until it closes. LoadSettings reads ini\Default.ini beside the executable and
 * picks the language file. It fills the indexed text lists and stores network addresses, flags and
 * the device and target type catalogues in CsConst and related static holders. LoadIndexedTexts
 * reads through CsConst.mstrINIDefault, so that field must point at the language file before the
 * call. All paths are built from the assembly's folder, not from the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZalteRo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering have to be set before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // LoadSettings runs before frmMain is constructed, so the form and everything it
            // builds see the loaded CsConst values.
            LoadSettings();
            Application.Run(new frmMain());
        }

        /// <summary>
        /// 程序文件所在的文件夹(ini 等数据文件随程序放在这里)
        /// </summary>
        public static string ProgramFolder
        {
            // Uses the assembly's own location, so the ini paths are the same whatever the working
            // directory is at start.
            get { return Path.GetDirectoryName(typeof(Program).Assembly.Location); }
        }

        /// <summary>
        /// 设置文件 ini\Default.ini
        /// </summary>
        public static string DefaultIniPath
        {
            get { return ProgramFolder + "\\ini\\Default.ini"; }
        }

        /// <summary>
        /// 语言文本文件: 0 英文, 1 中文 (与主界面语言菜单 Eng/Chn 的 Tag 相同)
        /// </summary>
        public static string LanguageIniPath(int languageId)
        {
            // Only 1 selects the Chinese file; 0 and every other value fall back to English.
            return ProgramFolder + (languageId == 1 ? "\\ini\\Chn.ini" : "\\ini\\Eng.ini");
        }

        /// <summary>
        /// 按序号取用的文字：ControlCommonCscont.WholeTextsList[序号] 取语言文件 [WholeTextsList] 节，
        /// ControlCommonCscont.myLanguageList[序号] 取 [LanguageList] 节，键为序号；没有的序号为空文字。
        /// 程序开始和切换语言时调用
        /// </summary>
        public static void LoadIndexedTexts()
        {
            // Both lists are cleared first, so a second call replaces the texts instead of adding
            // more entries after them.
            ControlCommonCscont.WholeTextsList.Clear();
            foreach (string text in ReadIndexedTexts("WholeTextsList"))
                ControlCommonCscont.WholeTextsList.Add(new LoadControlsText.FormDisplayTextList { sDisplayName = text });
            ControlCommonCscont.myLanguageList.Clear();
            foreach (string text in ReadIndexedTexts("LanguageList"))
                ControlCommonCscont.myLanguageList.Add(new LanguageTable { CurrentDisplay = text });
        }

        private static List<string> ReadIndexedTexts(string section)
        {
            List<string> texts = new List<string>();
            // Keys and values come back as two arrays that are paired by position: key i goes with
            // value i.
            string[] keys = CsConst.mstrINIDefault.IniReadKeysInALlSectionStr(section);
            string[] values = CsConst.mstrINIDefault.IniReadValuesInALlSectionStr(section);
            for (int i = 0; i < keys.Length; i++)
            {
                int index;
                // Keys that are not whole numbers, or are negative, are skipped.
                if (!int.TryParse(keys[i], out index) || index < 0) continue;
                // The list is padded with empty strings up to the index, so a key equals its list
                // position and gaps stay empty: keys "0"="a" and "3"="b" give ["a", "", "", "b"].
                // A repeated key keeps the value read last.
                while (texts.Count <= index)
                    texts.Add("");
                texts[index] = values[i];
            }
            return texts;
        }

        /// <summary>
        /// 读取设置与语言文本，建立收发用的对象；frmMain 打开前调用
        /// </summary>
        public static void LoadSettings()
        {
            IniFile iniFile = new IniFile(DefaultIniPath);

            // A missing key gives "0" (English). A value that is not a number from 0 to 255 makes
            // Convert.ToByte throw out of LoadSettings.
            CsConst.iLanguageId = Convert.ToByte(iniFile.IniReadValue("LanguageID", "Value", "0"));
            CommonUserControl.ControlCommonCscont.LanguageID = CsConst.iLanguageId;
            // Must be assigned before LoadIndexedTexts, which reads its sections from this file.
            CsConst.mstrINIDefault = new IniFile(LanguageIniPath(CsConst.iLanguageId));
            LoadIndexedTexts();

            CsConst.isNeedVerify = Convert.ToInt32(iniFile.IniReadValue("HKVerifyUpdateFW", "isNeedVerify", "1"));
            CsConst.isOfficialServer = Convert.ToInt32(iniFile.IniReadValue("Remote", "isOfficialServer", "1"));

            // 本机地址(收发所绑定的网卡)，没有或已无效时取第一个有效地址
            CommonFunction.getNetworkDeviceIPs();
            CsConst.myLocalIP = iniFile.IniReadValue("ProgramMode", "IP", "");
            if (CommonHelper.mstrActiveIPs.Count == 0)
                CsConst.myLocalIP = "127.0.0.1";
            else if (CsConst.myLocalIP != "127.0.0.1" && !CommonHelper.mstrActiveIPs.Contains(CsConst.myLocalIP))
                CsConst.myLocalIP = CommonHelper.mstrActiveIPs[0];
            // Both holders get the same chosen address.
            CommonHelper.myLocalIP = CsConst.myLocalIP;

            // 总线数据发往的地址，默认为广播地址
            CsConst.myDestIP = iniFile.IniReadValue("ProgramMode", "DestIP", CsConst.myDestIP);
            // A port value that is not a number makes Convert.ToInt32 throw.
            CsConst.myDesPort = Convert.ToInt32(iniFile.IniReadValue("ProgramMode", "DestPort", CsConst.myDesPort.ToString()));

            // 设备类型目录(本地数据库)：第一次启动时填入，读入 CsConst.myDeviceTypeLists
            DeviceTypeCatalogue.Load();
            // 目标控制类型目录(同一数据库)：第一次启动时填入，读入 CsConst.TargetControlTypeList
            TargetTypeCatalogue.Load();

            System.Reflection.AssemblyName assemblyName = typeof(Program).Assembly.GetName();
            // The assembly name and its four-part version, separated by a space.
            CsConst.softwareverson = assemblyName.Name + " " + assemblyName.Version;
            CsConst.MyEditMode = 1;
            // The online device list starts empty on every start.
            CsConst.myOnlines = new List<DevOnLine>();
        }
    }
}
