/*
 * Checks that LoadControlsText.DisplayTextToFormWhenFirstShow sets each control's text from the
 * ControlCommonCscont.WholeTextsList entries whose form name matches the form, and leaves other
 * controls as built.
 */
using System.Windows.Forms;
using CommonUserControl;
using Xunit;

namespace ZalteRo.Tests.CommonUserControl
{
    public class LoadControlsTextTests
    {
        [Fact]
        public void FirstShow_TakesTextsOfThatFormFromTheTextList_OthersKeepDesignerText()
        {
            ControlCommonCscont.WholeTextsList.Add(new LoadControlsText.FormDisplayTextList { sFormName = "FrmHint", sControlName = "lbHint", sDisplayName = "提示" });
            ControlCommonCscont.WholeTextsList.Add(new LoadControlsText.FormDisplayTextList { sFormName = "FrmHint", sControlName = "btnSure", sDisplayName = "确定" });
            // This entry names FrmOther, so btnCancel on FrmHint keeps "Cancel". lbContent has no
            // entry and keeps the text given to the constructor.
            ControlCommonCscont.WholeTextsList.Add(new LoadControlsText.FormDisplayTextList { sFormName = "FrmOther", sControlName = "btnCancel", sDisplayName = "取消" });
            try
            {
                using (FrmHint frm = new FrmHint("content"))
                {
                    LoadControlsText.DisplayTextToFormWhenFirstShow(frm);

                    Assert.Equal("提示", frm.Controls.Find("lbHint", true)[0].Text);
                    Assert.Equal("确定", frm.Controls.Find("btnSure", true)[0].Text);
                    Assert.Equal("Cancel", frm.Controls.Find("btnCancel", true)[0].Text);
                    Assert.Equal("content", frm.Controls.Find("lbContent", true)[0].Text);
                }
            }
            finally
            {
                // The list is static, so it is emptied for the tests that follow.
                ControlCommonCscont.WholeTextsList.Clear();
            }
        }
    }
}
