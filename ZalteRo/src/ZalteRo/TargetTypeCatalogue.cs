/*
 * Builds the target control type catalogue at startup. Load first counts the rows in
 * defKeyFunType. Only when the table is empty does it queue one insert of every entry in Types on
 * the shared local operation list and flush it. It then always reloads the catalogue through
 * TargetControlType.LoadTargetControlType. A table that already has rows, even if they are only
 * some of the types, is left as it is.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonUserControl;
using static CommonUserControl.DataModule;

namespace ZalteRo
{
    /// <summary>
    /// 目标控制类型目录(本地数据库 defKeyFunType 表)：第一次启动时表是空的，填入代码给出的控制类型号，
    /// 即 CommonEnum.TargetControlType 的各值(CommonFunction、CommonFunctionControl 按号查名字的类型都在其中)，
    /// 中英文名字为平常的词(语言文件 [TargetType] 也有的用它的词)。
    /// 目录读入 CsConst.TargetControlTypeList，两种语言的名字都在里面，切换语言不必重读。
    /// </summary>
    public static class TargetTypeCatalogue
    {
        /// <summary>
        /// One entry per control type: the enum value becomes the KeyFunType number, with its
        /// Chinese and English names. Entries added here later only reach a database whose table is
        /// still empty.
        /// </summary>
        private static readonly (CommonEnum.TargetControlType Type, string Chn, string Eng)[] Types =
        {
            (CommonEnum.TargetControlType.Invalid, "无效", "Invalid"),
            (CommonEnum.TargetControlType.Scene, "场景", "Scene"),
            (CommonEnum.TargetControlType.Sequence, "序列", "Sequence"),
            (CommonEnum.TargetControlType.TimerSwitch, "定时开关", "Timer switch"),
            (CommonEnum.TargetControlType.UniversalSwitch, "通用开关", "Universal switch"),
            (CommonEnum.TargetControlType.SingleChannelControl, "单路调节", "Single channel"),
            (CommonEnum.TargetControlType.CurtainSwitch, "窗帘开关", "Curtain switch"),
            (CommonEnum.TargetControlType.GPRSControl, "GPRS控制", "GPRS control"),
            (CommonEnum.TargetControlType.PanelControl, "面板控制", "Panel control"),
            (CommonEnum.TargetControlType.PressKeyContinuously, "持续按键", "Key held"),
            (CommonEnum.TargetControlType.BroadcastScene, "广播场景", "Broadcast scene"),
            (CommonEnum.TargetControlType.BroadcastChannel, "广播通道", "Broadcast channel"),
            (CommonEnum.TargetControlType.SecurityModule, "安防", "Security"),
            (CommonEnum.TargetControlType.MusicControl, "音乐控制", "Music control"),
            (CommonEnum.TargetControlType.UniversalControl, "通用控制", "Universal control"),
            (CommonEnum.TargetControlType.LinkPage, "链接页面", "Link page"),
            (CommonEnum.TargetControlType.DALIAreaDimmer, "DALI区域调光", "DALI area dimming"),
            (CommonEnum.TargetControlType.RGBAjust, "RGB调节", "RGB adjust"),
            (CommonEnum.TargetControlType.InfraredControl, "红外控制", "Infrared control"),
            (CommonEnum.TargetControlType.LogicLightControl, "逻辑灯光控制", "Logic light control"),
            (CommonEnum.TargetControlType.LogicScene, "逻辑场景", "Logic scene"),
            (CommonEnum.TargetControlType.Valid_InValid, "有效/无效", "Valid/Invalid"),
            (CommonEnum.TargetControlType.LCD_LEDSleep, "LCD/LED休眠", "LCD/LED sleep"),
            (CommonEnum.TargetControlType.GroupControl, "组控制", "Group control"),
            (CommonEnum.TargetControlType.RGBControl, "RGB控制", "RGB control"),
            (CommonEnum.TargetControlType.FreshAirControl, "新风控制", "Fresh air control"),
            (CommonEnum.TargetControlType.AlteVoScenePanel, "AlteVo场景面板", "AlteVo scene panel"),
            (CommonEnum.TargetControlType.ColorLightControl, "彩灯控制", "Colour light control"),
            (CommonEnum.TargetControlType.KeyTypeSpecialFunction, "面板特殊功能", "Panel special function"),
        };

        /// <summary>
        /// 启动时调用：目录表是空的(第一次启动)就按上表填入，再把目录读入 CsConst.TargetControlTypeList
        /// </summary>
        public static void Load()
        {
            // Rows[0][0] holds the single count(*) value.
            DataSet ds = DataModule.SearchResultsSQLDB("select count(*) from defKeyFunType");
            if (System.Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                // The operation list is shared, so the insert is queued under its lock. Each tuple
                // becomes an object[] in the column order of operateName, and the types in
                // operateObjType must stay aligned with it (Int, String, String).
                lock (LocalDataOperateList)
                    LocalDataOperateList.Add(new LocalDataOperate
                    {
                        localDataOperateTypeTmp = LocalDataOperateType.Insert,
                        tableName = "defKeyFunType",
                        operateName = new List<string> { "KeyFunType", "NoteInChn", "NoteInEng" },
                        operateObjType = new List<operateObjType> { operateObjType.Int, operateObjType.String, operateObjType.String },
                        operateObj = Types.Select(t => new object[] { (int)t.Type, t.Chn, t.Eng }).ToList()
                    });
                // The flush comes before the load below, so on first start the freshly inserted
                // rows are what gets read.
                FlushLocalDataOperateList();
            }
            // This runs on every start, seeded or not, so CsConst.TargetControlTypeList is always
            // filled from the table.
            TargetControlType.LoadTargetControlType();
        }
    }
}
