/*
 * Builds the button layout of the panel style from TotalPages and ButtonCountInOnePage, and can
 * replace myPageInfo with matching pages whose icons are all zero.
 */
using System.Collections.Generic;

namespace DeviceCommon
{
    public partial class EnviroPanel : PanelBasic
    {
        /// <summary>
        /// 面板风格下某页的一个按键(页号、页内按键号，都从 1 起)
        /// </summary>
        public class ButtonInPageInfo
        {
            public byte PageID { get; set; }
            public byte ButtonID { get; set; }
        }

        /// <summary>
        /// 按面板风格(页数 TotalPages、每页按键数 ButtonCountInOnePage)列出每页的按键；
        /// isSetPageInfo 为 true 时(本地添加的新模式面板)用这个布局重建 myPageInfo，按键图标全关，待保存
        /// </summary>
        public List<ButtonInPageInfo> GetPanelStypeButtonInfo(bool isSetPageInfo)
        {
            List<ButtonInPageInfo> buttons = new List<ButtonInPageInfo>();
            // The list is cleared only when rebuilding; otherwise myPageInfo is left as it is, and
            // the PageInfo objects built below are thrown away.
            if (isSetPageInfo) myPageInfo.Clear();
            // For example, TotalPages 2 and ButtonCountInOnePage 3 give six entries, (1,1) through
            // (2,3); with zero pages or zero buttons the result is an empty list.
            for (byte page = 1; page <= TotalPages; page++)
            {
                PageInfo tmpPage = new PageInfo();
                tmpPage.PageID = page;
                for (byte button = 1; button <= ButtonCountInOnePage; button++)
                {
                    buttons.Add(new ButtonInPageInfo { PageID = page, ButtonID = button });
                    tmpPage.IConList.Add(0);
                }
                if (isSetPageInfo)
                {
                    tmpPage.isSavePageInfo = true;
                    myPageInfo.Add(tmpPage);
                }
            }
            return buttons;
        }
    }
}
