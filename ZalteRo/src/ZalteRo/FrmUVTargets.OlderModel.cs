/*
 * Stores the extra music, floor-heating and air-conditioning targets of panels outside the panel
 * classes, keyed by the panel object itself. PageTargetsOf gives each panel one PageTargets,
 * created on first request. The extension blocks expose its lists as if they were members of
 * EnviroPanel, PanelBasic and DLPPanel. The table holds its keys weakly, so the stored targets
 * last only as long as the panel object. ColorDLP keeps the same three lists as its own fields,
 * and CsConst gains static shortcuts to the colour panels and the text table.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZalteRo
{
    /// <summary>
    /// 面板页的音乐(目标号 0..13)、地暖(100..115)、空调(150、151)附加目标：FrmUVTargets 按旧的面板模型写成，
    /// 这里是它在项目里存这些目标的地方(defined nowhere，按调用写)：每页一项(ID 为页号减 1)，
    /// DeviceCommon 的 EnviroPanel 的 MyMusic/MyHeat/MyAC、PanelBasic 的 NormalPanelMusic、DLPPanel 的 DLPMusic 记在各面板对象旁；
    /// 彩色 DLP 面板 ColorDLP 是打开过的设备里的(没有地方创建它)。设备的读写是窗体自己的(FrmDownloadShow 做法 4/5，命令 0x195A/0x195C)
    /// </summary>
    public static class UVTargetsOlderModel
    {
        /// <summary>一页的音乐目标</summary>
        public class EnviroMusic
        {
            public byte ID;
            public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();
        }

        /// <summary>一页的地暖目标(16 个，目标号 100..115)</summary>
        public class EnviroFH
        {
            public byte ID;
            /// <summary>
            /// Sixteen fixed slots that start out null; the array is never resized.
            /// </summary>
            public UVCMD.ControlTargets[] AdvancedCommands = new UVCMD.ControlTargets[16];
        }

        /// <summary>一页的空调附加目标</summary>
        public class EnviroAc
        {
            public byte ID;
            public List<UVCMD.ControlTargets> addtionalTarget = new List<UVCMD.ControlTargets>();
        }

        /// <summary>普通面板的音乐按键目标(14 个，没有页)</summary>
        public class PanelMusic
        {
            /// <summary>
            /// Never allocated here, so it stays null until a caller assigns an array.
            /// </summary>
            public UVCMD.ControlTargets[] KeyTargets;
        }

        /// <summary>一个面板的附加目标</summary>
        public class PageTargets
        {
            public List<EnviroMusic> MyMusic = new List<EnviroMusic>();
            public List<EnviroFH> MyHeat = new List<EnviroFH>();
            public List<EnviroAc> MyAC = new List<EnviroAc>();
            /// <summary>
            /// NormalPanelMusic and DLPMusic both return this one object, so an object reached
            /// through both extensions sees the same music targets.
            /// </summary>
            public PanelMusic Music = new PanelMusic();
        }

        /// <summary>
        /// Keys are compared by reference and are not kept alive, so distinct panel objects get
        /// separate targets and an entry disappears with its panel.
        /// </summary>
        private static readonly ConditionalWeakTable<object, PageTargets> myPageTargets = new ConditionalWeakTable<object, PageTargets>();

        public static PageTargets PageTargetsOf(object oPanel)
        {
            // GetValue creates and stores the PageTargets on the first call for a panel and
            // returns that same instance afterwards; the lambda ignores its parameter.
            return myPageTargets.GetValue(oPanel, P => new PageTargets());
        }

        extension(EnviroPanel oPanel)
        {
            // Each access goes through the table and returns the live list rather than a copy, so
            // adding to it changes the stored data.
            public List<EnviroMusic> MyMusic => PageTargetsOf(oPanel).MyMusic;
            public List<EnviroFH> MyHeat => PageTargetsOf(oPanel).MyHeat;
            public List<EnviroAc> MyAC => PageTargetsOf(oPanel).MyAC;
        }

        extension(PanelBasic oPanel)
        {
            public PanelMusic NormalPanelMusic => PageTargetsOf(oPanel).Music;
        }

        extension(DLPPanel oPanel)
        {
            public PanelMusic DLPMusic => PageTargetsOf(oPanel).Music;
        }

        extension(CsConst)
        {
            // Evaluated on every access through GetPublicDevices, so it reflects the current
            // devices rather than a cached list.
            public static List<ColorDLP> myColorPanels => RENVETOSysPF.GetPublicDevices<ColorDLP>();
            /// <summary>语言文字表(CommonUserControl 的 ControlCommonCscont.WholeTextsList)</summary>
            public static List<LoadControlsText.FormDisplayTextList> WholeTextsList => ControlCommonCscont.WholeTextsList;
        }
    }

    /// <summary>
    /// 彩色 DLP 面板的页附加目标(FrmUVTargets 的旧模型，defined nowhere，按调用写；没有地方创建它)
    /// </summary>
    public class ColorDLP
    {
        /// <summary>
        /// These lists are fields of the object itself and are not kept in the weak table.
        /// </summary>
        public int DIndex;
        public List<UVTargetsOlderModel.EnviroMusic> MyMusic = new List<UVTargetsOlderModel.EnviroMusic>();
        public List<UVTargetsOlderModel.EnviroFH> MyHeat = new List<UVTargetsOlderModel.EnviroFH>();
        public List<UVTargetsOlderModel.EnviroAc> MyAC = new List<UVTargetsOlderModel.EnviroAc>();
    }
}
