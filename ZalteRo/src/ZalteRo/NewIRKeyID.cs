/*
 * Shows a selected key ID on a drop-down button and lets the user pick it either from six
 * device-category submenus, whose items carry the number in their Tag, or from a list of the
 * numbers 1 to 100. Both paths set the button text and the ID field, then raise
 * UserControlValueChanged with the ID as its message. The Text property lets callers read or set
 * the ID without raising the event. With language id 1, menu captions are replaced from CsConst
 * tables and an INI file.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class NewIRKeyID : UserControl
    {
        /// <summary>
        /// The current key ID as a string. Every path that changes it also updates tsbID.Text,
        /// except this default, which the parameterless constructor leaves as it is.
        /// </summary>
        string ID = "1";

        public NewIRKeyID()
        {
            InitializeComponent();      
        }

        public NewIRKeyID(string id)
        {
            InitializeComponent();
            ID = id;
            this.tsbID.ToolTipText = "";
            this.tscbLearner.Items.Clear();
            // The list items are the numbers as strings, so the selected item's text becomes the
            // ID directly.
            for (int i = 1; i <= 100; i++)
                this.tscbLearner.Items.Add(i.ToString());
            // This runs tscbLearner_SelectedIndexChanged, which overwrites ID with "1", so the
            // given id is set again below. No subscriber can be attached yet, so no event is raised.
            this.tscbLearner.SelectedIndex = 0;
            ID = id;
            SetControlValues();
            if (CsConst.iLanguageId == 1)
            {
                for (int ii = 1; ii <= 6; ii++)
                {
                    // Find with searchAllChildren true reaches items nested in submenus by Name.
                    // Indexing [0] throws if no item has that name, so these names must match the
                    // designer's.
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm" + ii.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.NewIRLibraryDeviceType[ii - 1].ToString();
                }
                for (int i = 1; i <= 22; i++)
                {
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm1K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    // Keys are the item number padded to five digits, for example i = 3 gives
                    // "00003". Section NewIRDevice0 feeds tsm1, so each section number is one less
                    // than its submenu number. A missing key yields an empty caption.
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice0", i.ToString("D5"), "");

                    btn = this.toolStrip1.Items.Find("tsm2K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice1", i.ToString("D5"), "");
                }
                for (int i = 1; i <= 23; i++)
                {
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm3K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice2", i.ToString("D5"), "");
                }
                for (int i = 1; i <= 19; i++)
                {
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm4K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice3", i.ToString("D5"), "");
                }
                for (int i = 1; i <= 25; i++)
                {
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm5K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice4", i.ToString("D5"), "");
                }
                for (int i = 1; i <= 7; i++)
                {
                    ToolStripMenuItem btn = this.toolStrip1.Items.Find("tsm6K" + i.ToString(), true)[0] as ToolStripMenuItem;
                    btn.Text = CsConst.mstrINIDefault.IniReadValue("NewIRDevice5", i.ToString("D5"), "");
                }
                this.tsm7.Text = CsConst.mstrINIDefault.IniReadValue("public", "99397", "");
            }
        }

        /// <summary>
        /// Hides the inherited Text. Setting it refreshes the button but does not raise
        /// UserControlValueChanged.
        /// </summary>
        public string Text { get { return ID; } set { ID = value; SetControlValues(); } }

        private void SetControlValues()
        {
            this.tsbID.Text = ID.ToString();
        }

        public event TextBoxChangedHandle UserControlValueChanged;

        /// <summary>
        /// 为文本更改的事件定义一个类对象
        /// </summary>
        public class TextChangeEventArgs : EventArgs
        {
            //文本内容
            private string message;

            //构造函数
            public TextChangeEventArgs(string message)
            {
                this.message = message;
            }
            //外界方法通过通过该属性得到文本内容
            public string Message
            {
                get { return message; }
            }
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// Shared by every category item. The ID comes from Tag, not the caption: tsm2K8 shows "1"
        /// but yields "8". Numbering restarts at 1 in each category, so the ID alone does not tell
        /// which category was chosen.
        /// </summary>
        private void tsm1K1_Click(object sender, EventArgs e)
        {
            this.toolStrip1.Focus();
            this.tsbID.Text = Convert.ToString((sender as ToolStripMenuItem).Tag);
            ID = Convert.ToString(this.tsbID.Text);
            if (UserControlValueChanged != null)
            {
                UserControlValueChanged(this, new TextChangeEventArgs(ID));
            }
        }

        private void tscbLearner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so an empty text never becomes the ID.
            if (this.tscbLearner.SelectedIndex >= 0)
            {
                this.tsbID.Text = this.tscbLearner.Text;
                ID = Convert.ToString(this.tscbLearner.Text);
                if (UserControlValueChanged != null)
                {
                    UserControlValueChanged(this, new TextChangeEventArgs(ID));
                }
            }
        }
    }
}
