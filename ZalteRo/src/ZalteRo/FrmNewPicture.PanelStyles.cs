/*
 * Reads a panel's style code from the device and turns it into two things on this form: a
 * description in lbPanletyleValue and a list of pages in cbPage. readPanleStyle sends request 6586
 * to the panel at SubnetID and DeviceID, stores byte 25 of the reply in CurrentPanleStyle, and
 * picks a text according to the device family that DeviceType belongs to. SetPageInfo reads only
 * CurrentPanleStyle and never DeviceType, so a given code produces the same pages in every family.
 * CurrentPanleStyle is the only link between the two methods, so the page list matches the label
 * only when readPanleStyle has succeeded first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// Panel style code as read from the device reply. It is a byte, so 0 to 255, and it drives
        /// both the description label and the page list.
        /// </summary>
        byte CurrentPanleStyle;
        /// <summary>
        /// Bus address of the panel being configured. Both values are passed to every request sent
        /// from this form.
        /// </summary>
        byte SubnetID, DeviceID;


        /// <summary>
        /// Text for code 0 on a 191-family panel. SetPageInfo gives the same code two pages, Page-1
        /// and Page-2(TV).
        /// </summary>
        string strPanleStyle0 = "模式 0 :  通用型/RGB/一合一/二合一/三合一/四合一"; 
        /// <summary>
        /// Text for code 1 on the 191 family. SetPageInfo also gives it Page-1 and Page-2(TV).
        /// </summary>
        string strPanleStyle1 = "模式 1 :  双场景六按键/双场景影院六按键/两个灵动光(RGB)六按键";
        /// <summary>
        /// Text for code 2 on the 191 family. That code is in the three-page group, and its AC tag
        /// is on the third page.
        /// </summary>
        string strPanleStyle2 = "模式 2 :  通用型/协议窗帘/双路开合/单路开合/音乐";
        /// <summary>
        /// Text for code 3 on the 191 family. Code 3 is in no page group, so the selector holds
        /// only an untagged Page-1.
        /// </summary>
        string strPanleStyle3 = "模式 3 :  通用型/协议窗帘";
        /// <summary>
        /// Text for code 4. Like code 3, it falls to the single-page default.
        /// </summary>
        string strPanleStyle4 = "模式 4 :  双场景二按键/双场景影院二按键/一键调光开关二按键";
        /// <summary>
        /// Text for code 5, which also gets a single untagged page.
        /// </summary>
        string strPanleStyle5 = "模式 5 :  通用型/协议窗帘/单路开合/遥控器";
        /// <summary>
        /// Text for code 6, which gets one page. A 194-family panel that reports the same code
        /// shows the mode 8 text instead.
        /// </summary>
        string strPanleStyle6 = "模式 6 :  双场景六按键/双场景影院六按键/两个灵动光(RGB)六按键/一个灵动光(RGB)+一个协议窗帘六按键";
        /// <summary>
        /// Text for code 7, which gets one page. A 194-family panel that reports 7 shows the mode 9
        /// text.
        /// </summary>
        string strPanleStyle7 = "模式 7 :  通用型/RGB/一合一/二合一/三合一/四合一/通用型触性朱型/通用型金属拉丝";
        /// <summary>
        /// Text for code 8, which gets one page. In the 194 family, code 8 shows mode 13.
        /// </summary>
        string strPanleStyle8 = "模式 8 :  通用型/RGB/一合一/二合一/三合一/四合一/通用型触性朱型";
        /// <summary>
        /// Text for code 9, which gets two pages, the second tagged "(TV)".
        /// </summary>
        string strPanleStyle9 = "模式 9 :  双场景六按键/双场景影院六按键/两个灵动光(RGB)六按键/一个灵动光(RGB)+家电模块六按键";
        /// <summary>
        /// Text for code 10, which gets two pages, the second tagged "(TV)".
        /// </summary>
        string strPanleStyle10 = "模式 10 :  双场景六按键/双场景影院六按键/两个灵动光(RGB)六按键/一个灵动光(RGB)+一个协议窗帘六按键/一个灵动光(RGB)+一个空调六按键可调";
        /// <summary>
        /// Text for code 11, which gets three pages ending in Page-3(AC). In the 194 family, code
        /// 11 shows the mode 12 text instead.
        /// </summary>
        string strPanleStyle11 = "模式 11 :  双场景二按键/双场景影院二按键/一键调光开关二按键/一个灵动光-二按键/场景模式与空调联控二按键/可调二按键（场景+调光）/可调二按键（调光+调光";
        /// <summary>
        /// Text for code 12, which gets three pages ending in Page-3(AC). A 194-family panel that
        /// reports 12 shows the mode 2 text but gets these same pages, because SetPageInfo ignores
        /// the family.
        /// </summary>
        string strPanleStyle12 = "模式 12 :  通用型/RGB/一合一/二合一/三合一/四合一/协议窗帘面板二按键控制/一个灵动光+一个协议窗帘面板/双路开合/单路开合/家电面板（单按键，双按键）/一个灵动光+一个家电面板/全开全关按键";
        /// <summary>
        /// Text for code 13, which gets one page. The 194 family maps code 13 to mode 6.
        /// </summary>
        string strPanleStyle13 = "模式 13 :  音乐面板（单按键，双按键，三按键）";
        /// <summary>
        /// Code 14 is the highest code the 191 chain handles, so any higher code leaves the label
        /// as it was. Code 14 gets one page. The 194 family maps 14 to mode 68, out of sequence.
        /// </summary>
        string strPanleStyle14 = "模式 14 :  空调面板（单按键，双按键）";

        /// <summary>
        /// For the 194 family, the number inside each text is not the code the device reports. For
        /// example, code 15 shows the text for mode 0 and code 16 shows mode 1. The actual mapping
        /// is in readPanleStyle.
        /// </summary>
        string str194PanleStyle0 = "模式 0 :  空调控制面板";
        /// <summary>
        /// Shown for code 16, which has two pages with Page-2(TV).
        /// </summary>
        string str194PanleStyle1 = "模式 1 :  情景面板";
        /// <summary>
        /// Shown for code 12, which has three pages ending in Page-3(AC).
        /// </summary>
        string str194PanleStyle2 = "模式 2 :  8位场景面板起床模式(冷白) 二按键";
        /// <summary>
        /// Shown for code 3. This is one of only two low codes, 3 and 5, where the code equals the
        /// mode number in this family.
        /// </summary>
        string str194PanleStyle3 = "模式 3 :  温度感应面板";
        /// <summary>
        /// Shown for code 18, which is in no page group and so gets a single page.
        /// </summary>
        string str194PanleStyle4 = "模式 4 :  灯和窗帘控制";
        /// <summary>
        /// Shown for code 5, where the code and the mode number match, as they do for code 3.
        /// </summary>
        string str194PanleStyle5 = "模式 5 :  背光调节面板";
        /// <summary>
        /// Shown for code 13, which gets a single page.
        /// </summary>
        string str194PanleStyle6 = "模式 6 :  8位场景面板起床模式(RGB+CCT) 二按键";
        /// <summary>
        /// Shown for code 24, which has three pages ending in Page-3(AC).
        /// </summary>
        string str194PanleStyle7 = "模式 7 :  RGB控制带触控条";
        /// <summary>
        /// Reached by two codes, 6 and 17. Each has its own test in readPanleStyle, so either code
        /// shows this text.
        /// </summary>
        string str194PanleStyle8 = "模式 8 :  RGB控制面板(RGBLamp2)";
        /// <summary>
        /// Shown for code 7.
        /// </summary>
        string str194PanleStyle9 = "模式 9 :  红外面板";
        /// <summary>
        /// Shown for code 20. For this mode and the next, the code is ten above the mode number, so
        /// code 21 shows mode 11.
        /// </summary>
        string str194PanleStyle10 = "模式 10 :  场景面板_控制开关灯";
        /// <summary>
        /// Shown for code 21, which has two pages with Page-2(TV).
        /// </summary>
        string str194PanleStyle11 = "模式 11 :  场景面板_场景模式(场景模块)";
        /// <summary>
        /// Shown for code 11.
        /// </summary>
        string str194PanleStyle12 = "模式 12 :  8位场景面板(标准)";
        /// <summary>
        /// Shown for code 8.
        /// </summary>
        string str194PanleStyle13 = "模式 13 :  RGB控制面板(RGBLamp1)";
        /// <summary>
        /// Shown for code 22. Code 23 then shows mode 15, and code 24 jumps back to mode 7.
        /// </summary>
        string str194PanleStyle14 = "模式 14 :  8位场景面板(起床模式RGB+CCT)";
        /// <summary>
        /// Shown for code 23.
        /// </summary>
        string str194PanleStyle15 = "模式 15 :  16位场景面板自定义(标准)";
        /// <summary>
        /// Shown for code 25. From this mode to mode 22, the code is nine above the mode number;
        /// for example, code 29 shows mode 20.
        /// </summary>
        string str194PanleStyle16 = "模式 16 :  16位场景面板自定义(协议窗帘)";
        string str194PanleStyle17 = "模式 17 :  16位场景面板自定义(起床模式均可自定义)";
        string str194PanleStyle18 = "模式 18 :  16位场景面板自定义(标准+协议窗帘)";
        string str194PanleStyle19 = "模式 19 :  16位场景面板自定义(标准+起床模式均可自定义)";
        string str194PanleStyle20 = "模式 20 :  16位场景面板(全部为协议窗帘模式)";
        string str194PanleStyle21 = "模式 21 :  16位场景面板自定义(协议窗帘+起床模式均可自定义)";
        string str194PanleStyle22 = "模式 22 :  16位场景面板自定义(起床模式均可自定义)二组";
        /// <summary>
        /// Shown for code 33. Code 32 has no entry, so codes 33 and 34 show modes 23 and 24, ten
        /// above the mode number.
        /// </summary>
        string str194PanleStyle23 = "模式 23 :  16位场景面板自定义(起床模式均可自定义)三组";
        string str194PanleStyle24 = "模式 24 :  8位场景(全部为起床模式均可自定义)";
        /// <summary>
        /// Shown for code 36, since code 35 has no entry. From this mode to mode 67, the code is
        /// eleven above the mode number: code 43 shows mode 32, and code 78 shows mode 67.
        /// </summary>
        string str194PanleStyle25 = "模式 25 :  16位场景面板自定义(起床模式可自定义)二组与标准模块双联控";
        string str194PanleStyle26 = "模式 26 :  16位场景面板自定义(起床模式可自定义)三组与标准模块双联控";
        string str194PanleStyle27 = "模式 27 :  空调面板带面板温感";
        string str194PanleStyle28 = "模式 28 :  触控按键面板控制开关灯";
        string str194PanleStyle29 = "模式 29 :  8位场景面板(起床模式)";
        string str194PanleStyle30 = "模式 30 :  双场景二按键";
        /// <summary>
        /// Shown for code 42, which has three pages ending in Page-3(AC).
        /// </summary>
        string str194PanleStyle31 = "模式 31 :  协议窗帘";
        /// <summary>
        /// Shown for code 43, the only code that gets a single page with a tag, Page-1(AC).
        /// </summary>
        string str194PanleStyle32 = "模式 32 :  温度感应二按键";
        string str194PanleStyle33 = "模式 33 :  红外环境二按键";
        string str194PanleStyle34 = "模式 34 :  红外环境六按键";
        string str194PanleStyle35 = "模式 35 :  16位场景面板(起床模式)";
        string str194PanleStyle36 = "模式 36 :  触控按键面板背光调节";
        string str194PanleStyle37 = "模式 37 :  单场景二按键";
        string str194PanleStyle38 = "模式 38 :  调色温二按键";
        string str194PanleStyle39 = "模式 39 :  RGB控制四按键";
        /// <summary>
        /// Shown for code 51, which has two pages with Page-2(AC).
        /// </summary>
        string str194PanleStyle40 = "模式 40 :  RGB+CCT控制二按压";
        string str194PanleStyle41 = "模式 41 :  24位场景面板自定义(起床模式可自定义)二组与标准模块双联控";
        string str194PanleStyle42 = "模式 42 :  续最后的指令来给后面的指令";
        string str194PanleStyle43 = "模式 43 :  调色温二按键";
        string str194PanleStyle44 = "模式 44 :  24位场景面板自定义(起床模式可自定义)二组与标准模块双联控";
        string str194PanleStyle45 = "模式 45 :  24位场景面板自定义(起床模式可自定义)二组与标准模块双联控(7个场景)";
        string str194PanleStyle46 = "模式 46 :  24位场景面板自定义(起床模式可自定义)二组与标准模块双联控(8个场景)";
        string str194PanleStyle47 = "模式 47 :  24位场景面板(全部为协议窗帘模式)";
        string str194PanleStyle48 = "模式 48 :  24位场景面板(全部为问题窗帘模式)双联控标准型";
        string str194PanleStyle49 = "模式 49 :  RGB控制四按键";
        string str194PanleStyle50 = "模式 50 :  灯和窗帘控制双场景8件键带温感";
        string str194PanleStyle51 = "模式 51 :  场景四按键，面板有温感";
        string str194PanleStyle52 = "模式 52 :  调色温二按键 ";
        string str194PanleStyle53 = "模式 53 :  灯和窗帘控制双场景8件键二";
        string str194PanleStyle54 = "模式 54 :  红外环境四按键";
        string str194PanleStyle55 = "模式 55 :  场景面板";
        string str194PanleStyle56 = "模式 56 :  一键开关二按键";
        string str194PanleStyle57 = "模式 57 :  背光调节面板";
        string str194PanleStyle58 = "模式 58 :  红外环境二按键大功率(交流)";
        string str194PanleStyle59 = "模式 59 :  移动感应开关控制";
        string str194PanleStyle60 = "模式 60 :  红外环境六按键大功率(交流)";
        /// <summary>
        /// Shown for code 72, which has five pages with the AC tag on the last one.
        /// </summary>
        string str194PanleStyle61 = "模式 61 :  红外环境四按键大功率(交流)";
        /// <summary>
        /// Shown for code 73, which has the same five pages as code 72.
        /// </summary>
        string str194PanleStyle62 = "模式 62 :  红外控制";
        /// <summary>
        /// Shown for code 74. That code has four pages, and none of them is tagged, because 74 is
        /// in no tag group.
        /// </summary>
        string str194PanleStyle63 = "模式 63 :  移动感应开关控制-大功率";
        string str194PanleStyle64 = "模式 64 :  移动感应场景面板";
        string str194PanleStyle65 = "模式 65 :  温度感应大功率";
        string str194PanleStyle66 = "模式 66 :  场景面板_场景模式(场景模块)大功率(移动感应)(交流)";
        /// <summary>
        /// Shown for code 78, the last code in the eleven-above run. It has three pages ending in
        /// Page-3(AC).
        /// </summary>
        string str194PanleStyle67 = "模式 67 :  场景面板_场景模式(场景模块)大功率(红外环境)(交流)";
        /// <summary>
        /// Shown for code 14, tested out of order in the chain. Code 14 gets a single page.
        /// </summary>
        string str194PanleStyle68 = "模式 68 :  场景面板_场景模式(场景模块)大功率(红外环境)";
        /// <summary>
        /// Shown for code 79. From this mode to mode 77, the code is ten above the mode number;
        /// code 79 itself has two pages with Page-2(TV).
        /// </summary>
        string str194PanleStyle69 = "模式 69 :  场景面板_场景模式(场景模块)大功率(红外环境)(交流)二组";
        string str194PanleStyle70 = "模式 70 :  场景面板_场景模式(场景模块)(移动感应)大功率(交流)二组";
        string str194PanleStyle71 = "模式 71 :  红外感应环境开关大功率(交流)";
        string str194PanleStyle72 = "模式 72 :  四键定时情景模式（触摸）(直流)";
        string str194PanleStyle73 = "模式 73 :  四键定时情景模式（机械按压）(直流)";
        string str194PanleStyle74 = "模式 74 :  四键定时情景模式（触摸+触摸）(直流)";
        /// <summary>
        /// Shown for code 85, which has two pages with Page-2(AC).
        /// </summary>
        string str194PanleStyle75 = "模式 75 :  红外环境四按键开关控制全关";
        string str194PanleStyle76 = "模式 76 :  红外环境四按键开关控制(直流，12按键)";
        string str194PanleStyle77 = "模式 77 :  移动感应开关控制(12按键)";
        /// <summary>
        /// Shown for code 95, out of sequence, because code 88 already goes to mode 79. Code 95 has
        /// four pages ending in Page-4(AC).
        /// </summary>
        string str194PanleStyle78 = "模式 78 :  红外环境六按键开关控制(全关)";
        /// <summary>
        /// Shown for code 88. From this mode to mode 85, the code is nine above the mode number.
        /// Code 88 has two pages, neither of them tagged.
        /// </summary>
        string str194PanleStyle79 = "模式 79 :  8位场景面板(起床模式)";
        string str194PanleStyle80 = "模式 80 :  移动感应环境开关大功率(交流)";
        string str194PanleStyle81 = "模式 81 :  四键开合";
        string str194PanleStyle82 = "模式 82 :  16位场景面板(起床模式)(直流)";
        string str194PanleStyle83 = "模式 83 :  16位场景面板(起床模式)(直流)(移动感应)";
        string str194PanleStyle84 = "模式 84 :  红外环境四按键控制开关大功率(交流)";
        string str194PanleStyle85 = "模式 85 :  场景面板_场景模式(场景模块)_温度检测大功率(三按键)(交流)二路并发";
        /// <summary>
        /// Shown for code 96, which has three pages ending in Page-3(TV).
        /// </summary>
        string str194PanleStyle86 = "模式 86 :  16位场景面板(起床模式)(直流)(红外环境)";
        /// <summary>
        /// Shown for code 97, which also has three pages ending in Page-3(TV).
        /// </summary>
        string str194PanleStyle87 = "模式 87 :  16位场景面板(起床模式)(直流)(红外环境)(移动感应)";
        /// <summary>
        /// Shown for code 98, the highest code with a 194 text. It has three pages ending in
        /// Page-3(AC). Code 99 has no entry.
        /// </summary>
        string str194PanleStyle88 = "模式 88 :  调色温与RGB二按键控制";


        /// <summary>
        /// These texts are shown for codes 100 to 121 on device types in the 194 list. There is no
        /// separate device list for them.
        /// </summary>
        string str9106PanleStyle0 = "模式 0 :  双场景二按键";
        /// <summary>
        /// In this list, the reported code is always the mode number plus 100, so this text is
        /// shown for code 101. That code has three pages ending in Page-3(AC).
        /// </summary>
        string str9106PanleStyle1 = "模式 1 :  通用型/协议窗帘面板二按键控制二按键";
        /// <summary>
        /// Shown for code 102, which has three pages ending in Page-3(AC).
        /// </summary>
        string str9106PanleStyle2 = "模式 2 :  面板需要独立供电";
        /// <summary>
        /// Shown for code 103, whose second and third pages carry the two TV tags.
        /// </summary>
        string str9106PanleStyle3 = "模式 3 :  一个灵动光-二按键";
        string str9106PanleStyle4 = "模式 4 :  场景模式与空调联控二按键";
        /// <summary>
        /// Shown for code 105, which has four pages ending in Page-4(AC).
        /// </summary>
        string str9106PanleStyle5 = "模式 5 :  可调二按键(场景+调光)";
        string str9106PanleStyle6 = "模式 6 :  可调二按键(调光+调光)";
        /// <summary>
        /// Shown for code 107, which is in no page group and so gets only Page-1.
        /// </summary>
        string str9106PanleStyle7 = "模式 7 :  场景面板";
        string str9106PanleStyle8 = "模式 8 :  场景面板六个按键";
        string str9106PanleStyle9 = "模式 9 :  场景面板_场景模式(场景模块)";
        /// <summary>
        /// Shown for code 110, which has five pages ending in Page-5(AC).
        /// </summary>
        string str9106PanleStyle10 = "模式 10 :  一键开关控制";
        string str9106PanleStyle11 = "模式 11 :  一键开关控制";
        /// <summary>
        /// Shown for code 112, which has three pages ending in Page-3(AC).
        /// </summary>
        string str9106PanleStyle12 = "模式 12 :  场景面板_场景模式(场景模块)";
        string str9106PanleStyle13 = "模式 13 :  人体移动感应有线";
        string str9106PanleStyle14 = "模式 14 :  红外环境二按键";
        /// <summary>
        /// Shown for code 115, which has five pages ending in Page-5(AC).
        /// </summary>
        string str9106PanleStyle15 = "模式 15 :  红外环境四按键";
        /// <summary>
        /// Shown for code 116. Codes 116 to 121 appear in no page group, so each gets a single
        /// untagged page.
        /// </summary>
        string str9106PanleStyle16 = "模式 16 :  红外环境六按键";
        string str9106PanleStyle17 = "模式 17 :  红外环境有线";
        string str9106PanleStyle18 = "模式 18 :  场景面板_场景模式(场景模块)温度检测(三按键)(独立供电)";
        string str9106PanleStyle19 = "模式 19 :  场景面板_场景模式(场景模块)温度检测(单按键)(独立供电)";
        string str9106PanleStyle20 = "模式 20 :  背光调节面板";
        /// <summary>
        /// Shown for code 121, the highest code the 194 chain handles.
        /// </summary>
        string str9106PanleStyle21 = "模式 21 :  一键开关控制(独立供电)";

        /// <summary>
        /// Shown only for device types in the Cambodia list, for codes 206 to 209.
        /// </summary>
        string strCambodiaPanleStyle1 = "模式 1 :  柬埔寨二按键开关控制";
        /// <summary>
        /// Shown for code 207. That code has four pages, all untagged, because 207 is in no tag
        /// group.
        /// </summary>
        string strCambodiaPanleStyle2 = "模式 2 :  柬埔寨RGB控制";
        /// <summary>
        /// Shown for code 208, which has five pages ending in Page-5(AC).
        /// </summary>
        string strCambodiaPanleStyle3 = "模式 3 :  柬埔寨一按键开关控制";
        /// <summary>
        /// Shown for code 209, the highest Cambodia code. Like 206 and 208, it has five pages
        /// ending in Page-5(AC).
        /// </summary>
        string strCambodiaPanleStyle4 = "模式 4 :  柬埔寨温度感应一按键控制";


        /// <summary>
        /// Rebuilds the page selector from CurrentPanleStyle, with one entry per page, named
        /// "Page-1", "Page-2" and so on. A page that controls air conditioning or TV gets a tag
        /// such as "(AC)" or "(TV)". Call this after CurrentPanleStyle has been read, or the list
        /// describes the previous style.
        /// </summary>
        void SetPageInfo()
        {
            // Both controls are made visible on every call, and nothing in this method hides them
            // again, so they stay shown even when the code has only one page.
            lbPage.Visible = true;
            cbPage.Visible = true;

            // Any code not listed in the branches below gets a single page. That page can only
            // carry pageType1, so it is labelled only when the code is 43, which gives
            // "Page-1(AC)".
            int pageCount = 1;

            // There are five slots because the largest page count any branch assigns is 5. Slot n
            // holds the suffix for page n.
            string pageType1 = "";
            string pageType2 = "";
            string pageType3 = "";
            string pageType4 = "";
            string pageType5 = "";

            // The branches are tested in order and the first match wins. A code must appear in
            // only one of these groups, or the later page count is ignored.
            if (CurrentPanleStyle == 0 || CurrentPanleStyle == 1 || CurrentPanleStyle == 9 || CurrentPanleStyle == 10 || CurrentPanleStyle == 15
                || CurrentPanleStyle == 16 || CurrentPanleStyle == 20 || CurrentPanleStyle == 21
                || CurrentPanleStyle == 23 || CurrentPanleStyle == 25 || CurrentPanleStyle == 27 || CurrentPanleStyle == 28 || CurrentPanleStyle == 29 
                || CurrentPanleStyle == 35 || CurrentPanleStyle == 40 || CurrentPanleStyle == 41 || CurrentPanleStyle==50
                || CurrentPanleStyle == 51 || CurrentPanleStyle == 52 || CurrentPanleStyle == 59 
                || CurrentPanleStyle == 61 || CurrentPanleStyle == 63 || CurrentPanleStyle == 65 || CurrentPanleStyle == 69 || CurrentPanleStyle == 70
                || CurrentPanleStyle == 79 || CurrentPanleStyle == 80 || CurrentPanleStyle == 81
                || CurrentPanleStyle == 85 || CurrentPanleStyle == 88 || CurrentPanleStyle == 89 || CurrentPanleStyle == 90 || CurrentPanleStyle == 91)
            {
                // Two-page codes. For example, code 0 gives "Page-1" and "Page-2(TV)", and code 41
                // gives "Page-1" and "Page-2(AC)".
                pageCount = 2;

            }
            else if (CurrentPanleStyle == 2 || CurrentPanleStyle == 11 || CurrentPanleStyle == 12 || CurrentPanleStyle == 22 || CurrentPanleStyle == 24
                || CurrentPanleStyle == 36 || CurrentPanleStyle == 42
                || CurrentPanleStyle == 53 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55 || CurrentPanleStyle == 56 || CurrentPanleStyle == 57 || CurrentPanleStyle == 58|| CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 68|| CurrentPanleStyle == 78 || CurrentPanleStyle == 84 || CurrentPanleStyle == 93 || CurrentPanleStyle == 94 || CurrentPanleStyle == 96 || CurrentPanleStyle == 97 || CurrentPanleStyle == 98
                || CurrentPanleStyle == 101 || CurrentPanleStyle == 102 || CurrentPanleStyle == 103 || CurrentPanleStyle == 104|| CurrentPanleStyle == 112)
            {
                // Three-page codes. For example, code 66 gives "Page-1", "Page-2" and
                // "Page-3(AC)", with the tag coming from the separate branch that lists 66, 67, 84
                // and 93.
                pageCount = 3;

            }
            else if (CurrentPanleStyle == 72 || CurrentPanleStyle == 73 || CurrentPanleStyle == 75 || CurrentPanleStyle == 206 || CurrentPanleStyle == 208 || CurrentPanleStyle == 209
                || CurrentPanleStyle == 110 || CurrentPanleStyle == 115)
            {
                // Five-page codes. These include the Cambodia codes 206, 208 and 209 and the codes
                // 110 and 115 from the 9106 range. All of them share the same last-page tag below.
                pageCount = 5;

            }
            else if (CurrentPanleStyle == 74 || CurrentPanleStyle == 76 || CurrentPanleStyle == 82 || CurrentPanleStyle == 86 || CurrentPanleStyle == 87
                || CurrentPanleStyle == 95 || CurrentPanleStyle == 92 || CurrentPanleStyle == 105 || CurrentPanleStyle == 106 || CurrentPanleStyle == 109 || CurrentPanleStyle == 207
                || CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
            {
                // Four-page codes. Code 92 gives Page-1 to Page-3 and then Page-4(AC), while code
                // 207 is not in any tag group and gives four untagged pages.
                pageCount = 4;

            }

            // Clearing first means a repeated call replaces the list instead of appending a second
            // set of pages.
            cbPage.Items.Clear();
            // CurrentPanleStyle does not change inside the loop, so each pass picks the same tag
            // branch. Only the page index decides which slot is appended.
            for (int i = 0; i < pageCount; i++)
            {
                // These tags are cleared and worked out again on every pass. Any tag set for a
                // page index at or beyond pageCount never appears, because the loop never reaches
                // that page.
                pageType1 = "";
                pageType2 = "";
                pageType3 = "";
                pageType4 = "";
                pageType5 = "";

                // Tag groups are separate from the page-count groups above. A code's tag is shown
                // only if its tag page is within its page count. For example, code 2 has three
                // pages, so it shows Page-1, Page-2 and Page-3(AC).
                if (CurrentPanleStyle == 0 || CurrentPanleStyle == 1 || CurrentPanleStyle == 9 || CurrentPanleStyle == 10 || CurrentPanleStyle == 15
                    || CurrentPanleStyle == 16 || CurrentPanleStyle == 20 || CurrentPanleStyle == 21
                    || CurrentPanleStyle == 25 || CurrentPanleStyle == 28 || CurrentPanleStyle == 29 
                    || CurrentPanleStyle == 59 || CurrentPanleStyle == 79)
                {
                    // Every code here is also in the two-page group, so each one ends with
                    // "Page-2(TV)".
                    pageType2 = "(TV)";


                }
                else if (CurrentPanleStyle == 2 || CurrentPanleStyle == 11 || CurrentPanleStyle == 12 || CurrentPanleStyle == 22 || CurrentPanleStyle == 23|| CurrentPanleStyle == 24
                     || CurrentPanleStyle == 27 || CurrentPanleStyle == 35 || CurrentPanleStyle == 36 || CurrentPanleStyle==40 || CurrentPanleStyle==42
                    || CurrentPanleStyle == 50 || CurrentPanleStyle == 53 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55 || CurrentPanleStyle == 56 || CurrentPanleStyle == 57 || CurrentPanleStyle == 58
                    || CurrentPanleStyle == 61 || CurrentPanleStyle == 68 || CurrentPanleStyle == 69 || CurrentPanleStyle == 70|| CurrentPanleStyle == 78 || CurrentPanleStyle == 80 || CurrentPanleStyle == 81|| CurrentPanleStyle == 90 || CurrentPanleStyle == 94 || CurrentPanleStyle == 98
                    || CurrentPanleStyle == 101 || CurrentPanleStyle == 102 || CurrentPanleStyle == 112)
                {
                    // When a code here has three pages, the list ends in "Page-3(AC)". For
                    // example, code 112 gives Page-1, Page-2 and Page-3(AC).
                    pageType3 = "(AC)";


                }
                else if (CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 84 || CurrentPanleStyle == 93)
                {
                    // This sets the same page-3 AC tag as the branch before. All four codes are in
                    // the three-page group, so each shows "Page-3(AC)".
                    pageType3 = "(AC)";


                }
                else if (CurrentPanleStyle == 41 || CurrentPanleStyle == 51 || CurrentPanleStyle == 52 
                    || CurrentPanleStyle == 63 || CurrentPanleStyle == 65 || CurrentPanleStyle==85)
                {
                    // Every code here has two pages, so the AC tag lands on the last page, as in
                    // "Page-2(AC)" for code 51.
                    pageType2 = "(AC)";


                }

                else if (CurrentPanleStyle == 43)
                {
                    // Code 43 is in no page-count group, so it keeps the default single page, and
                    // this tag makes it "Page-1(AC)".
                    pageType1 = "(AC)";


                }
                else if (CurrentPanleStyle == 96 || CurrentPanleStyle == 97)
                {
                    // Codes 96 and 97 are both in the three-page group, so each one ends with
                    // "Page-3(TV)".
                    pageType3 = "(TV)";


                }
                else if (CurrentPanleStyle == 72 || CurrentPanleStyle == 73 || CurrentPanleStyle == 75 || CurrentPanleStyle == 206 || CurrentPanleStyle == 208 || CurrentPanleStyle == 209 || CurrentPanleStyle == 110 || CurrentPanleStyle == 115)
                {
                    // Five-page codes tag the last page. For example, code 72 gives Page-1 to
                    // Page-4 and then Page-5(AC).
                    pageType5 = "(AC)";


                }
                else if (CurrentPanleStyle == 82 || CurrentPanleStyle == 86 || CurrentPanleStyle == 87
                || CurrentPanleStyle == 92 || CurrentPanleStyle == 95 || CurrentPanleStyle == 105
                || CurrentPanleStyle == 106 || CurrentPanleStyle == 109 || CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
                {
                    // Four-page codes tag page 4. For example, code 82 gives Page-1 to Page-3 and
                    // then Page-4(AC).
                    pageType4 = "(AC)";


                }
                else if (CurrentPanleStyle == 103 || CurrentPanleStyle == 104 )
                {
                    // Codes 103 and 104 have three pages. They produce "Page-2(TV)" and
                    // "Page-3(TV2)", and page 1 is untagged.
                    pageType2 = "(TV)";
                    // This second TV tag belongs only to codes 103 and 104. No other branch sets a
                    // tag on the third page except "(AC)" and "(TV)".
                    pageType3 = "(TV2)";


                }

                // Page numbers shown to the user are one-based, while i is zero-based.
                string strPage = "Page-" + (i + 1);

                // Each page index picks up only its own tag variable, so page i+1 shows
                // pageType(i+1) and nothing else.
                if (i == 0) strPage += pageType1;
                else if (i == 1) strPage += pageType2;
                else if (i == 2) strPage += pageType3;
                else if (i == 3) strPage += pageType4;
                else if (i == 4) strPage += pageType5;

                // Items are added in page order, so list index k always holds page k+1.
                cbPage.Items.Add(strPage);
            }
            // The loop always adds at least one item because pageCount is at least 1, so index 0
            // always exists here.
            cbPage.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks the panel for its style code and shows the matching description for its device
        /// family. It changes CurrentPanleStyle and the label only when the send call reports
        /// success. If the request fails, both keep whatever they held before.
        /// </summary>
        void readPanleStyle()
        {
            // The last-but-one argument is true when DeviceType is in the wireless device list, so
            // wireless panels are addressed differently from wired ones. The result of the request
            // is read from CsConst.myReceiveTmp only after this returns true.
            if (CsConst.mySends.AddBufToSndList(null, 6586, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), TmpEnviro.DeviceIP, 0))
            {

                // The style code is byte 25 of the shared receive buffer. This must be read before
                // another request is sent, because the next send can overwrite that buffer.
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];

                // Short pause after the exchange, before the next bus traffic.
                HDLUDP.TimeBetwnNext(20);

                // The device lists are tested in order. A device type found in more than one list
                // is described by the first one that contains it. A device type in none of them
                // leaves the label unchanged.
                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(DeviceType))
                {
                    // For the 191 family the code equals the mode number in the text, from 0 to
                    // 14. Any other code leaves the label showing its earlier text.
                    if (CurrentPanleStyle == 0)
                        lbPanletyleValue.Text = strPanleStyle0;
                    else if (CurrentPanleStyle == 1)
                        lbPanletyleValue.Text = strPanleStyle1;
                    else if (CurrentPanleStyle == 2)
                        lbPanletyleValue.Text = strPanleStyle2;
                    else if (CurrentPanleStyle == 3)
                        lbPanletyleValue.Text = strPanleStyle3;
                    else if (CurrentPanleStyle == 4)
                        lbPanletyleValue.Text = strPanleStyle4;
                    else if (CurrentPanleStyle == 5)
                        lbPanletyleValue.Text = strPanleStyle5;
                    else if (CurrentPanleStyle == 6)
                        lbPanletyleValue.Text = strPanleStyle6;
                    else if (CurrentPanleStyle == 7)
                        lbPanletyleValue.Text = strPanleStyle7;
                    else if (CurrentPanleStyle == 8)
                        lbPanletyleValue.Text = strPanleStyle8;
                    else if (CurrentPanleStyle == 9)
                        lbPanletyleValue.Text = strPanleStyle9;
                    else if (CurrentPanleStyle == 10)
                        lbPanletyleValue.Text = strPanleStyle10;
                    else if (CurrentPanleStyle == 11)
                        lbPanletyleValue.Text = strPanleStyle11;
                    else if (CurrentPanleStyle == 12)
                        lbPanletyleValue.Text = strPanleStyle12;
                    else if (CurrentPanleStyle == 13)
                        lbPanletyleValue.Text = strPanleStyle13;
                    else if (CurrentPanleStyle == 14)
                        lbPanletyleValue.Text = strPanleStyle14;
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                {
                    // For the 194 family the codes are not in mode order, so the chain is matched
                    // on the code and not on the position of the text. Codes 6 and 17 both show
                    // mode 8. Codes 100 to 121 fall through to the 9106 texts further down. Codes
                    // with no entry, such as 0 to 2, 4, 9, 10, 19, 32, 35, 99 and anything above
                    // 121, leave the label unchanged.
                    if (CurrentPanleStyle == 15)
                        lbPanletyleValue.Text = str194PanleStyle0;
                    else if (CurrentPanleStyle == 16)
                        lbPanletyleValue.Text = str194PanleStyle1;
                    else if (CurrentPanleStyle == 12)
                        lbPanletyleValue.Text = str194PanleStyle2;
                    else if (CurrentPanleStyle == 3)
                        lbPanletyleValue.Text = str194PanleStyle3;
                    else if (CurrentPanleStyle == 18)
                        lbPanletyleValue.Text = str194PanleStyle4;
                    else if (CurrentPanleStyle == 5)
                        lbPanletyleValue.Text = str194PanleStyle5;
                    else if (CurrentPanleStyle == 13)
                        lbPanletyleValue.Text = str194PanleStyle6;
                    else if (CurrentPanleStyle == 24)
                        lbPanletyleValue.Text = str194PanleStyle7;
                    else if (CurrentPanleStyle == 6)
                        lbPanletyleValue.Text = str194PanleStyle8;
                    else if (CurrentPanleStyle == 17)
                        lbPanletyleValue.Text = str194PanleStyle8;
                    else if (CurrentPanleStyle == 7)
                        lbPanletyleValue.Text = str194PanleStyle9;
                    else if (CurrentPanleStyle == 20)
                        lbPanletyleValue.Text = str194PanleStyle10;
                    else if (CurrentPanleStyle == 21)
                        lbPanletyleValue.Text = str194PanleStyle11;
                    else if (CurrentPanleStyle == 11)
                        lbPanletyleValue.Text = str194PanleStyle12;
                    else if (CurrentPanleStyle == 8)
                        lbPanletyleValue.Text = str194PanleStyle13;
                    else if (CurrentPanleStyle == 22)
                        lbPanletyleValue.Text = str194PanleStyle14;
                    else if (CurrentPanleStyle == 23)
                        lbPanletyleValue.Text = str194PanleStyle15;
                    else if (CurrentPanleStyle == 25)
                        lbPanletyleValue.Text = str194PanleStyle16;
                    else if (CurrentPanleStyle == 26)
                        lbPanletyleValue.Text = str194PanleStyle17;
                    else if (CurrentPanleStyle == 27)
                        lbPanletyleValue.Text = str194PanleStyle18;
                    else if (CurrentPanleStyle == 28)
                        lbPanletyleValue.Text = str194PanleStyle19;
                    else if (CurrentPanleStyle == 29)
                        lbPanletyleValue.Text = str194PanleStyle20;
                    else if (CurrentPanleStyle == 30)
                        lbPanletyleValue.Text = str194PanleStyle21;
                    else if (CurrentPanleStyle == 31)
                        lbPanletyleValue.Text = str194PanleStyle22;
                    else if (CurrentPanleStyle == 33)
                        lbPanletyleValue.Text = str194PanleStyle23;
                    else if (CurrentPanleStyle == 34)
                        lbPanletyleValue.Text = str194PanleStyle24;
                    else if (CurrentPanleStyle == 36)
                        lbPanletyleValue.Text = str194PanleStyle25;
                    else if (CurrentPanleStyle == 37)
                        lbPanletyleValue.Text = str194PanleStyle26;
                    else if (CurrentPanleStyle == 38)
                        lbPanletyleValue.Text = str194PanleStyle27;
                    else if (CurrentPanleStyle == 39)
                        lbPanletyleValue.Text = str194PanleStyle28;
                    else if (CurrentPanleStyle == 40)
                        lbPanletyleValue.Text = str194PanleStyle29;
                    else if (CurrentPanleStyle == 41)
                        lbPanletyleValue.Text = str194PanleStyle30;
                    else if (CurrentPanleStyle == 42)
                        lbPanletyleValue.Text = str194PanleStyle31;
                    else if (CurrentPanleStyle == 43)
                        lbPanletyleValue.Text = str194PanleStyle32;
                    else if (CurrentPanleStyle == 44)
                        lbPanletyleValue.Text = str194PanleStyle33;
                    else if (CurrentPanleStyle == 45)
                        lbPanletyleValue.Text = str194PanleStyle34;
                    else if (CurrentPanleStyle == 46)
                        lbPanletyleValue.Text = str194PanleStyle35;
                    else if (CurrentPanleStyle == 47)
                        lbPanletyleValue.Text = str194PanleStyle36;
                    else if (CurrentPanleStyle == 48)
                        lbPanletyleValue.Text = str194PanleStyle37;
                    else if (CurrentPanleStyle == 49)
                        lbPanletyleValue.Text = str194PanleStyle38;
                    else if (CurrentPanleStyle == 50)
                        lbPanletyleValue.Text = str194PanleStyle39;
                    else if (CurrentPanleStyle == 51)
                        lbPanletyleValue.Text = str194PanleStyle40;
                    else if (CurrentPanleStyle == 52)
                        lbPanletyleValue.Text = str194PanleStyle41;
                    else if (CurrentPanleStyle == 53)
                        lbPanletyleValue.Text = str194PanleStyle42;
                    else if (CurrentPanleStyle == 54)
                        lbPanletyleValue.Text = str194PanleStyle43;
                    else if (CurrentPanleStyle == 55)
                        lbPanletyleValue.Text = str194PanleStyle44;
                    else if (CurrentPanleStyle == 56)
                        lbPanletyleValue.Text = str194PanleStyle45;
                    else if (CurrentPanleStyle == 57)
                        lbPanletyleValue.Text = str194PanleStyle46;
                    else if (CurrentPanleStyle == 58)
                        lbPanletyleValue.Text = str194PanleStyle47;
                    else if (CurrentPanleStyle == 59)
                        lbPanletyleValue.Text = str194PanleStyle48;
                    else if (CurrentPanleStyle == 60)
                        lbPanletyleValue.Text = str194PanleStyle49;
                    else if (CurrentPanleStyle == 61)
                        lbPanletyleValue.Text = str194PanleStyle50;
                    else if (CurrentPanleStyle == 62)
                        lbPanletyleValue.Text = str194PanleStyle51;
                    else if (CurrentPanleStyle == 63)
                        lbPanletyleValue.Text = str194PanleStyle52;
                    else if (CurrentPanleStyle == 64)
                        lbPanletyleValue.Text = str194PanleStyle53;
                    else if (CurrentPanleStyle == 65)
                        lbPanletyleValue.Text = str194PanleStyle54;
                    else if (CurrentPanleStyle == 66)
                        lbPanletyleValue.Text = str194PanleStyle55;
                    else if (CurrentPanleStyle == 67)
                        lbPanletyleValue.Text = str194PanleStyle56;
                    else if (CurrentPanleStyle == 68)
                        lbPanletyleValue.Text = str194PanleStyle57;
                    else if (CurrentPanleStyle == 69)
                        lbPanletyleValue.Text = str194PanleStyle58;
                    else if (CurrentPanleStyle == 70)
                        lbPanletyleValue.Text = str194PanleStyle59;
                    else if (CurrentPanleStyle == 71)
                        lbPanletyleValue.Text = str194PanleStyle60;
                    else if (CurrentPanleStyle == 72)
                        lbPanletyleValue.Text = str194PanleStyle61;
                    else if (CurrentPanleStyle == 73)
                        lbPanletyleValue.Text = str194PanleStyle62;
                    else if (CurrentPanleStyle == 74)
                        lbPanletyleValue.Text = str194PanleStyle63;
                    else if (CurrentPanleStyle == 75)
                        lbPanletyleValue.Text = str194PanleStyle64;
                    else if (CurrentPanleStyle == 76)
                        lbPanletyleValue.Text = str194PanleStyle65;
                    else if (CurrentPanleStyle == 77)
                        lbPanletyleValue.Text = str194PanleStyle66;
                    else if (CurrentPanleStyle == 78)
                        lbPanletyleValue.Text = str194PanleStyle67;
                    else if (CurrentPanleStyle == 14)
                        lbPanletyleValue.Text = str194PanleStyle68;
                    else if (CurrentPanleStyle == 79)
                        lbPanletyleValue.Text = str194PanleStyle69;
                    else if (CurrentPanleStyle == 80)
                        lbPanletyleValue.Text = str194PanleStyle70;
                    else if (CurrentPanleStyle == 81)
                        lbPanletyleValue.Text = str194PanleStyle71;
                    else if (CurrentPanleStyle == 82)
                        lbPanletyleValue.Text = str194PanleStyle72;
                    else if (CurrentPanleStyle == 83)
                        lbPanletyleValue.Text = str194PanleStyle73;
                    else if (CurrentPanleStyle == 84)
                        lbPanletyleValue.Text = str194PanleStyle74;
                    else if (CurrentPanleStyle == 85)
                        lbPanletyleValue.Text = str194PanleStyle75;
                    else if (CurrentPanleStyle == 86)
                        lbPanletyleValue.Text = str194PanleStyle76;
                    else if (CurrentPanleStyle == 87)
                        lbPanletyleValue.Text = str194PanleStyle77;
                    else if (CurrentPanleStyle == 95)
                        lbPanletyleValue.Text = str194PanleStyle78;
                    else if (CurrentPanleStyle == 88)
                        lbPanletyleValue.Text = str194PanleStyle79;
                    else if (CurrentPanleStyle == 89)
                        lbPanletyleValue.Text = str194PanleStyle80;
                    else if (CurrentPanleStyle == 90)
                        lbPanletyleValue.Text = str194PanleStyle81;
                    else if (CurrentPanleStyle == 91)
                        lbPanletyleValue.Text = str194PanleStyle82;
                    else if (CurrentPanleStyle == 92)
                        lbPanletyleValue.Text = str194PanleStyle83;
                    else if (CurrentPanleStyle == 93)
                        lbPanletyleValue.Text = str194PanleStyle84;
                    else if (CurrentPanleStyle == 94)
                        lbPanletyleValue.Text = str194PanleStyle85;
                    else if (CurrentPanleStyle == 96)
                        lbPanletyleValue.Text = str194PanleStyle86;
                    else if (CurrentPanleStyle == 97)
                        lbPanletyleValue.Text = str194PanleStyle87;
                    else if (CurrentPanleStyle == 98)
                        lbPanletyleValue.Text = str194PanleStyle88;

                    else if (CurrentPanleStyle == 100)
                        lbPanletyleValue.Text = str9106PanleStyle0;
                    else if (CurrentPanleStyle == 101)
                        lbPanletyleValue.Text = str9106PanleStyle1;
                    else if (CurrentPanleStyle == 102)
                        lbPanletyleValue.Text = str9106PanleStyle2;
                    else if (CurrentPanleStyle == 103)
                        lbPanletyleValue.Text = str9106PanleStyle3;
                    else if (CurrentPanleStyle == 104)
                        lbPanletyleValue.Text = str9106PanleStyle4;
                    else if (CurrentPanleStyle == 105)
                        lbPanletyleValue.Text = str9106PanleStyle5;
                    else if (CurrentPanleStyle == 106)
                        lbPanletyleValue.Text = str9106PanleStyle6;
                    else if (CurrentPanleStyle == 107)
                        lbPanletyleValue.Text = str9106PanleStyle7;
                    else if (CurrentPanleStyle == 108)
                        lbPanletyleValue.Text = str9106PanleStyle8;
                    else if (CurrentPanleStyle == 109)
                        lbPanletyleValue.Text = str9106PanleStyle9;
                    else if (CurrentPanleStyle == 110)
                        lbPanletyleValue.Text = str9106PanleStyle10;
                    else if (CurrentPanleStyle == 111)
                        lbPanletyleValue.Text = str9106PanleStyle11;
                    else if (CurrentPanleStyle == 112)
                        lbPanletyleValue.Text = str9106PanleStyle12;
                    else if (CurrentPanleStyle == 113)
                        lbPanletyleValue.Text = str9106PanleStyle13;
                    else if (CurrentPanleStyle == 114)
                        lbPanletyleValue.Text = str9106PanleStyle14;
                    else if (CurrentPanleStyle == 115)
                        lbPanletyleValue.Text = str9106PanleStyle15;
                    else if (CurrentPanleStyle == 116)
                        lbPanletyleValue.Text = str9106PanleStyle16;
                    else if (CurrentPanleStyle == 117)
                        lbPanletyleValue.Text = str9106PanleStyle17;
                    else if (CurrentPanleStyle == 118)
                        lbPanletyleValue.Text = str9106PanleStyle18;
                    else if (CurrentPanleStyle == 119)
                        lbPanletyleValue.Text = str9106PanleStyle19;
                    else if (CurrentPanleStyle == 120)
                        lbPanletyleValue.Text = str9106PanleStyle20;
                    else if (CurrentPanleStyle == 121)
                        lbPanletyleValue.Text = str9106PanleStyle21;
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanleCambodiaDeviceTypeList.Contains(DeviceType))
                {
                    // Cambodia codes start at 206, so 206 shows mode 1 and 209 shows mode 4. The
                    // same codes also select five or four pages in SetPageInfo.
                    if (CurrentPanleStyle == 206)
                        lbPanletyleValue.Text = strCambodiaPanleStyle1;
                    else if (CurrentPanleStyle == 207)
                        lbPanletyleValue.Text = strCambodiaPanleStyle2;
                    else if (CurrentPanleStyle == 208)
                        lbPanletyleValue.Text = strCambodiaPanleStyle3;
                    else if (CurrentPanleStyle == 209)
                        lbPanletyleValue.Text = strCambodiaPanleStyle4;
                }
            }
        }
    }
}
