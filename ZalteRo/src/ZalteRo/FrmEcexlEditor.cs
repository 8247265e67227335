/*
 * Edits a list of offline project devices kept in CsConst.myGloableOfflineDevice. The list is read
 * from a per-project .dat file with BinaryFormatter when the form loads and written back when it
 * closes. Each toolstrip button, one per image in imageListDevice, appends entries that take the
 * next free DeviceDataIndex. showList groups the entries into myDictionary, either by control type
 * or by device type depending on cbSort, and draws one userTypeName tile per group in P7, plus a
 * chart in P6 when that panel is shown. Clicking a tile fills the grid with that group's entries,
 * and a floating combo box edits a row's control type. The isLoad flag mutes the combo's handler
 * while controls are being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;



namespace ZalteRo
{
    public class FrmEcexlEditor : Form
    {
        /// <summary>
        /// Grid control built in Load and docked into P4; every row shown and every control-type
        /// edit goes through its dgvTable.
        /// </summary>
        public UserProjectTable UserProjectTableTmp;
        private Panel P1;
        private Panel P2;
        private Panel P4;
        private Panel P5;
        private Panel P3;
        private Button btnImport;
        private GroupBox grp1;
        private Panel P9;
        private Panel P6;
        private Panel P7;
        private Panel P8;
        private Panel P11;
        private Panel P10;
        private Button btnCurve;
        private Button btnHide;
        private ComboBox cbSort;
        private Label lbSort;
        private ToolStrip ts1;
        private Panel P12;
        private Panel P13;
        private TextBox txtCount;
        private Label lbCount;
        private CheckBox chbMulti;
        private PictureBox picCurve;
        private ImageList imageListDevice;
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// Maps each group key to the DeviceDataIndex values of its entries. The key is the control
        /// type text when cbSort is at index 0, otherwise the device type. showList replaces it on
        /// every call, and temp_Click reads it to find a clicked tile's rows.
        /// </summary>
        private Dictionary<string, List<int>> myDictionary = new Dictionary<string, List<int>>();
        /// <summary>
        /// Drop-down laid over the grid's control-type cell. Its items come from the same INI
        /// entries as the toolstrip buttons, so item i, image i and button Tag i all match.
        /// </summary>
        ComboBox cbControlType = new ComboBox();
        /// <summary>
        /// True while Load or temp_Click is filling controls, so cbControlType_SelectedIndexChanged
        /// ignores the selection changes that filling causes.
        /// </summary>
        bool isLoad = false;
        Curve2D cuv2D = null;
        /// <summary>
        /// EnumValue of the last clicked tile, which is the tile name's position in
        /// cbControlType.Items, or -1 when the name is not an item.
        /// </summary>
        int setTagType = 0;
        private IContainer components = null;

        public FrmEcexlEditor()
        {
            InitializeComponent();
        }

        private void FrmEcexlEditor_Load(object sender, EventArgs e)
        {
            isLoad = true;
            showTooltrip();
            // The file is read only when the shared collection is null or empty, so a list already
            // in memory is kept in preference to the file.
            if (CsConst.myGloableOfflineDevice == null || CsConst.myGloableOfflineDevice.Count == 0)
            {
                string str = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\GloableOfflineDevice.dat";
                if (File.Exists(str))
                {
                    // If Deserialize throws (a corrupt file, or a type the binder rejects), the
                    // stream is still closed and the list stays null, so it starts empty below.
                    try
                    {
                        using (FileStream fileStream = new FileStream(str, FileMode.Open))
                        {
                            BinaryFormatter binFormat = new BinaryFormatter();//创建 BinaryFormatter 对象
                            // The binder limits which types the file may name. Any other type
                            // makes Deserialize throw, and the empty catch leaves the list unset.
                            binFormat.Binder = new OfflineDeviceBinder();
                            CsConst.myGloableOfflineDevice = binFormat.Deserialize(fileStream)
                                as System.Collections.ObjectModel.ObservableCollection<DeviceForProject>; //反序列化、
                        }
                    }
                    catch { }
                }
            }
            // Guarantees a non-null collection for every later handler, even when the file is
            // missing or could not be read.
            if (CsConst.myGloableOfflineDevice == null) CsConst.myGloableOfflineDevice = new System.Collections.ObjectModel.ObservableCollection<DeviceForProject>();


            cbSort.Items.Clear();
            cbSort.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03370", ""));
            cbSort.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03371", ""));
            // showList reads this index to choose the grouping: 0 groups by control type and 1 by
            // device type.
            cbSort.SelectedIndex = 0;


            cbControlType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbControlType.Items.Clear();
            // One item per image, so the combo's indices line up with the toolstrip button Tags
            // built in showTooltrip.
            for (int i = 0; i < imageListDevice.Images.Count; i++)
            {
                cbControlType.Items.Add(CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", i.ToString("D5"), ""));
            }
            cbControlType.SelectedIndexChanged += new EventHandler(cbControlType_SelectedIndexChanged);

            RENVETOSysPF.DisposePanel(P4);
            UserProjectTableTmp = new UserProjectTable();
            UserProjectTableTmp.Dock = DockStyle.Fill;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceModelIndex].Visible = false;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceDescripIndex].Visible = false;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.OFFlineControlTypeIndex].Visible = true;

            UserProjectTableTmp.dgvTable.SelectionChanged += new EventHandler(dgvTable_SelectionChanged);
            UserProjectTableTmp.dgvTable.Scroll += new ScrollEventHandler(dgvTable_Scroll);
            UserProjectTableTmp.dgvTable.ColumnHeadersHeight = 25;


            // Making the combo a child of the grid puts its position in grid coordinates;
            // dgvTable_Scroll hides it so it does not stay over the wrong row.
            UserProjectTableTmp.dgvTable.Controls.Add(cbControlType);
            P4.Controls.Add(UserProjectTableTmp);

            cbControlType.Visible = false;

            // The grid fills P4 together with btnCurve, so the button has to be brought to the
            // front to stay visible.
            btnCurve.BringToFront();

            showList();

            // isLoad is cleared only after the first showList. The direct call below then sets
            // txtCount.Enabled to match the checkbox, which the designer leaves unchecked, so the
            // count box starts disabled.
            isLoad = false;
            chbMulti_CheckedChanged(null, null);



        }

        #region  区域滑动的显示制之类的
        /// <summary>
        /// Clears the toolstrip, which also drops the designer's placeholder button, then adds one
        /// fixed-size button per image. The button text comes from the INI section
        /// OFFlineControlType under the image index as five digits (index 3 reads key "00003"). Tag
        /// keeps the index.
        /// </summary>
        private void showTooltrip()
        {
            try
            {
                ts1.Items.Clear();
                for (int i = 0; i < imageListDevice.Images.Count; i++)
                {
                    ToolStripButton temp = new ToolStripButton();
                    temp.Text = CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", i.ToString("D5"), "");
                    temp.ToolTipText = temp.Text;


                    temp.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    temp.TextImageRelation = TextImageRelation.ImageBeforeText;
                    temp.ImageScaling = ToolStripItemImageScaling.None;
                    temp.ImageAlign = ContentAlignment.MiddleLeft;
                    temp.TextAlign = ContentAlignment.MiddleLeft;

                    temp.Tag = i;
                    temp.Image = imageListDevice.Images[i];
                    temp.AutoSize = false;
                    temp.Size = new Size(155, 30);
                    temp.Click += new EventHandler(ToolStripButtontemp_Click);
                    ts1.Items.Add(temp);
                }
            }
            catch { }

        }
        /// <summary>
        /// Adds one entry, or txtCount entries when Multi add is checked. New indices continue past
        /// the largest DeviceDataIndex present: with indices 3 and 7 and a count of 2, the new
        /// entries get 8 and 9, and an empty list starts at 1. Empty or non-numeric txtCount text
        /// makes Convert throw, so nothing is added.
        /// </summary>
        void  ToolStripButtontemp_Click(object sender, EventArgs e)
        {
            try
            {
                int count = 1;
                if (chbMulti.Checked) count = Convert.ToInt32(txtCount.Text);
                int index = Convert.ToInt32((sender as ToolStripButton).Tag);


                int maxIndex = 0;
                for (int i1 = 0; i1 < CsConst.myGloableOfflineDevice.Count; i1++)
                {
                    if (CsConst.myGloableOfflineDevice[i1].DeviceDataIndex > maxIndex)
                    {
                        maxIndex = CsConst.myGloableOfflineDevice[i1].DeviceDataIndex;
                    }
                }
                for (int i1 = 0; i1 < count; i1++)
                {
                    DeviceForProject temp = new DeviceForProject();
                    temp.strDeviceType = "";
                    temp.strName = "";
                    temp.DeviceDataIndex = maxIndex + 1 + i1;
                    // The button text becomes the control type, so showList files the new entries
                    // under the tile of the same name.
                    temp.strControlType = (sender as ToolStripButton).Text;
                    CsConst.myGloableOfflineDevice.Add(temp);
                }
                showList();
            
            }
            catch { }
        }
        #endregion

        #region  监听事件(窗体的)

        /********************************************************
        * 函数说明：用户表格监听表格的滚动监听
        * 输入参数：
        * 输出参数：
        ********************************************************/
        void dgvTable_Scroll(object sender, ScrollEventArgs e)
        {
            //表格监听表格的滚动监听
            cbControlType.Visible = false;
        }

        /********************************************************
        * 函数说明：用户表格监听行被选中触发的事件
        * 输入参数：
        * 输出参数：
        ********************************************************/
        void dgvTable_SelectionChanged(object sender, EventArgs e)
        {
            //用户表格监听行被选中触发的事件
            try
            {
                // Reads the current row's device-type cell as a number, and only a value of 0 gets
                // the combo. A missing current row or a non-numeric cell throws into the empty
                // catch before the combo is touched.
                int EnumID = Convert.ToInt32(UserProjectTableTmp.dgvTable[UserProjectTableTmp.DeviceTypeIndex, UserProjectTableTmp.dgvTable.CurrentRow.Index].Value.ToString());
                cbControlType.Visible = false;
                if (EnumID == 0)
                {
                    RENVETOSysPF.addcontrols(UserProjectTableTmp.OFFlineControlTypeIndex, UserProjectTableTmp.dgvTable.CurrentRow.Index, cbControlType, UserProjectTableTmp.dgvTable);
                    // Selects the combo item whose text equals the cell, or no item (-1) when the
                    // cell text is not among the items.
                    cbControlType.SelectedIndex = cbControlType.Items.IndexOf(UserProjectTableTmp.dgvTable[UserProjectTableTmp.OFFlineControlTypeIndex, UserProjectTableTmp.dgvTable.CurrentRow.Index].Value.ToString());
                }
            }
            catch
            {
            }
        }

        /********************************************************
        * 函数说明：cbControlType_SelectedIndexChanged
        * 输入参数：
        * 输出参数：
        ********************************************************/
        void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //cbControlType_SelectedIndexChanged
            try
            {
                // Filling during Load or temp_Click sets isLoad, so those selection changes never
                // reach the grid.
                if (isLoad) return;

                if (cbControlType.Visible)
                {
                    // The new text goes into the grid cell. showList then rebuilds the tiles and
                    // empties the grid, so the user clicks a tile again to see its rows.
                    UserProjectTableTmp.dgvTable[UserProjectTableTmp.OFFlineControlTypeIndex, UserProjectTableTmp.dgvTable.CurrentRow.Index].Value = cbControlType.Text;
                    showList();
                }
            }
            catch
            {
            }
        }

        void dgvTable_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        #endregion



        /// <summary>
        /// Empties the grid, rebuilds myDictionary from the whole shared collection and recreates
        /// the P7 tiles. For example, entries with control types A, B, A give A→[1st index, 3rd
        /// index] and B→[2nd index], shown as tiles with counts 2 and 1. The chart is redrawn only
        /// while P6 is visible.
        /// </summary>
        private void showList()
        {
            try
            {
                UserProjectTableTmp.dgvTable.Rows.Clear();
                cbControlType.Visible = false;




                myDictionary = new Dictionary<string, List<int>>();
                RENVETOSysPF.DisposePanel(P7);

             
                for (int i = 0; i < CsConst.myGloableOfflineDevice.Count; i++)
                {
                    //统计处理对应的

                var temp=CsConst.myGloableOfflineDevice[i];


                // The same key expression is used for the lookup, the add and the append, so all
                // entries that share a key land in one list.
                if(!myDictionary.ContainsKey(cbSort.SelectedIndex==0?temp.strControlType:temp.strDeviceType))
                {
                    myDictionary.Add(cbSort.SelectedIndex == 0 ? temp.strControlType : temp.strDeviceType, new List<int>() { temp.DeviceDataIndex });
                }else{
                    myDictionary.Where(w=>w.Key==( cbSort.SelectedIndex==0?temp.strControlType:temp.strDeviceType)).FirstOrDefault().Value.Add(temp.DeviceDataIndex);
                }

                    
                }
                foreach (string tmp in myDictionary.Keys)
                {
                    userTypeName temp = new userTypeName();
                    // When grouping by device type, a key that is not a control-type item gets -1.
                    temp.EnumValue = cbControlType.Items.IndexOf(tmp);
                    temp.P1.Visible = false;
                    temp.lbName.Text = tmp;
                    temp.lbCount.Text = myDictionary.Where(w => w.Key == tmp).FirstOrDefault().Value.Count.ToString();
                    // Top is computed from the tile count before Add, so tiles stack 40 px apart
                    // from 5 px down; the third tile sits at 5 + 2*40 = 85.
                    temp.Top = 5 + P7.Controls.Count * 40;
                    temp.Left = 10;
                    temp.ItemClickEvent += new userTypeName.MouseEventHandler(temp_Click);
                    P7.Controls.Add(temp);
                }

                if(P6.Visible)
                {
                    RENVETOSysPF.DisposePanel(P6);
                    // Labels and values are one slot longer than the key count. Slot 0 stays empty
                    // (label "" and value 0), so key k sits at slot k+1 in both arrays.
                    string[] strtmp = new string[myDictionary.Keys.Count + 1];
                    myDictionary.Keys.CopyTo(strtmp, 1);
                    strtmp[0] = "";
                int maxData = 0;
                float[] strTwo = new float[myDictionary.Keys.Count + 1];

                
                int j = 1;
                foreach (string tmp in myDictionary.Keys)
                {
                    strTwo[j] =  myDictionary.Where(w => w.Key == tmp).FirstOrDefault().Value.Count;
                    j++;
                }
                    // The chart is built at picCurve's current size and receives the aligned
                    // values and labels.
                    cuv2D = new Curve2D(picCurve.Width, picCurve.Height, strTwo, strtmp);

                cuv2D.fltYMinValue = 0;
                cuv2D.fltYMaxValue =maxData;

                cuv2D.Fit();
                picCurve.Image = cuv2D.CreateImage();

                }
             

            }
            catch
            {
            }
        }

        /// <summary>
        /// Highlights the clicked tile, resets the highlight on every other tile in P7, and fills
        /// the grid with the entries of that tile's group. For each index in the group list it
        /// scans the collection and adds the first entry that carries the index.
        /// </summary>
        void temp_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the combo's handler inert while rows are added. isLoad is reset after the
                // try, so an exception does not leave it set.
                isLoad = true;
                setTagType = (sender as userTypeName).EnumValue;
                for (int i = 0; i < P7.Controls.Count; i++)
                {
                    if (P7.Controls[i] is userTypeName)
                    {
                        (P7.Controls[i] as userTypeName).setNormalColor();
                        (P7.Controls[i] as userTypeName).isClicked = false;
                    }
                }
                (sender as userTypeName).setYellowColor();
                (sender as userTypeName).isClicked = true;

                cbControlType.Visible = false;
                UserProjectTableTmp.dgvTable.Rows.Clear();

                string strControlType = (sender as userTypeName).lbName.Text;
                List<int> tmpList = myDictionary.Where(w => w.Key == strControlType).FirstOrDefault().Value;

                foreach (int tmp in tmpList)
                {
                    for (int i = 0; i < CsConst.myGloableOfflineDevice.Count; i++)
                    {

                        if (CsConst.myGloableOfflineDevice[i].DeviceDataIndex == tmp)
                        {

                            // Row values are positional and must follow the grid's column order.
                            // Device type is at position 3, name at 9, DeviceDataIndex at 11 and
                            // control type at 17, the last of 18 values.
                            object[] tempdata = new object[] { false, "","",   
                                   CsConst.myGloableOfflineDevice[i].strDeviceType,
	                                         "",
	                                         "",
	                                         "0",
	                                         "0",
	                                         "1",
	                                         CsConst.myGloableOfflineDevice[i].strName,
	                                         "0",//channelvalue
	                                         CsConst.myGloableOfflineDevice[i].DeviceDataIndex.ToString(),
	                                         "",
	                                         "","","0","0",
                                        CsConst.myGloableOfflineDevice[i].strControlType
                            };
                            UserProjectTableTmp.dgvTable.Rows.Add(tempdata);
                            break;
                        }

                    }
                }



            }
            catch { }
            isLoad = false;

        }

        /// <summary>
        /// Writes the whole shared collection to the same per-project path that Load reads,
        /// replacing any existing file, on every close of the form. Exceptions from file access are
        /// not caught here.
        /// </summary>
        private void FrmEcexlEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CsConst.myGloableOfflineDevice != null)
            {
                string str = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\GloableOfflineDevice.dat";
                if (File.Exists(str))
                {
                    File.Delete(str);//删除文件--新建.dat文件
                }
                FileStream fileStream = new FileStream(str, FileMode.Create);//打开 GloableOfflineDevice.dat 文件
                BinaryFormatter binFormat = new BinaryFormatter();//创建BinaryFormatter 对象
                binFormat.Serialize(fileStream, CsConst.myGloableOfflineDevice); //序列化
                fileStream.Close();//流关闭
            }
        }

        private void cbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                showList();
            }
            catch { }
        }

        /// <summary>
        /// Shows the chart panel and reruns showList, because showList draws the chart only while
        /// P6 is visible.
        /// </summary>
        private void btnCurve_Click(object sender, EventArgs e)
        {
            try
            {
                btnCurve.Visible = false;
                P6.Visible = true;
                P6.Dock = DockStyle.Bottom;
                showList();
            }
            catch { }
        }

        /// <summary>
        /// The last chart image stays in picCurve and is redrawn the next time Curve is pressed.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            P6.Visible = false;
            btnCurve.Visible = true;
        }

        private void chbMulti_CheckedChanged(object sender, EventArgs e)
        {
            txtCount.Enabled=chbMulti.Checked;
        }

        /// <summary>
        /// Lets digits and backspace (character code 8) through and drops every other typed key.
        /// Pasted text does not pass through this handler.
        /// </summary>
        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else e.Handled = true;
        }

        /// <summary>
        /// Passes the text and the range 0–65535 to HDLPF.IsNumStringMode, shows its result, then
        /// moves the caret to the end of the text.
        /// </summary>
        private void txtCount_Leave(object sender, EventArgs e)
        {
            string str = txtCount.Text;
            txtCount.Text = HDLPF.IsNumStringMode(str, 0, 65535);
            txtCount.SelectionStart = txtCount.TextLength;
        }

        /// <summary>
        /// Decides which types BinaryFormatter may create while reading the offline device file. A
        /// type must resolve from its name and pass IsAllowed, otherwise reading stops with a
        /// SerializationException.
        /// </summary>
        private sealed class OfflineDeviceBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in offline device file: " + typeName);
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and delegates are refused. Types from
            /// DeviceForProject's assembly pass when their generic arguments pass. From the core
            /// library and Uri's assembly, only the listed scalars, Nullable and types in the three
            /// collection namespaces pass, and again only with allowed arguments. For example,
            /// ObservableCollection&lt;DeviceForProject&gt; passes, while a Dictionary holding an
            /// Action is refused.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (typeof(Delegate).IsAssignableFrom(type)) return false;
                Assembly asm = type.Assembly;
                if (asm == typeof(DeviceForProject).Assembly) return AreGenericArgumentsAllowed(type);
                if (asm != typeof(object).Assembly && asm != typeof(Uri).Assembly) return false;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Uri))
                    return true;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)) return AreGenericArgumentsAllowed(type);
                string ns = type.Namespace;
                if (ns == "System.Collections" || ns == "System.Collections.Generic" || ns == "System.Collections.ObjectModel")
                    return AreGenericArgumentsAllowed(type);
                return false;
            }

            /// <summary>
            /// Non-generic types pass at once. Each generic argument is checked recursively through
            /// IsAllowed, so nested arguments are checked at every level.
            /// </summary>
            private static bool AreGenericArgumentsAllowed(Type type)
            {
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg)) return false;
                    }
                }
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: P1 is a top bar holding the import button. P2 fills the rest, with P3
        /// on the left (sort combo and the tile panel P7), P10 in the centre (grid panel P4 and the
        /// chart panel P6, hidden at start) and P5 on the right (the Multi add options and the
        /// toolstrip).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEcexlEditor));
            this.P1 = new Panel();
            this.btnImport = new Button();
            this.P2 = new Panel();
            this.P10 = new Panel();
            this.P4 = new Panel();
            this.btnCurve = new Button();
            this.P6 = new Panel();
            this.picCurve = new PictureBox();
            this.btnHide = new Button();
            this.P5 = new Panel();
            this.P9 = new Panel();
            this.P12 = new Panel();
            this.ts1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.P13 = new Panel();
            this.txtCount = new TextBox();
            this.lbCount = new Label();
            this.chbMulti = new CheckBox();
            this.P3 = new Panel();
            this.grp1 = new GroupBox();
            this.P11 = new Panel();
            this.P7 = new Panel();
            this.P8 = new Panel();
            this.cbSort = new ComboBox();
            this.lbSort = new Label();
            this.imageListDevice = new ImageList(this.components);
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P10.SuspendLayout();
            this.P4.SuspendLayout();
            this.P6.SuspendLayout();
            ((ISupportInitialize)(this.picCurve)).BeginInit();
            this.P5.SuspendLayout();
            this.P9.SuspendLayout();
            this.P12.SuspendLayout();
            this.ts1.SuspendLayout();
            this.P13.SuspendLayout();
            this.P3.SuspendLayout();
            this.grp1.SuspendLayout();
            this.P11.SuspendLayout();
            this.P8.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnImport);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new Size(1004, 30);
            this.P1.TabIndex = 0;
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(3, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(218, 23);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Import excel";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P10);
            this.P2.Controls.Add(this.P5);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = DockStyle.Fill;
            this.P2.Location = new Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new Size(1004, 651);
            this.P2.TabIndex = 2;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.P4);
            this.P10.Controls.Add(this.P6);
            this.P10.Dock = DockStyle.Fill;
            this.P10.Location = new Point(221, 0);
            this.P10.Name = "P10";
            this.P10.Size = new Size(626, 651);
            this.P10.TabIndex = 3;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.btnCurve);
            this.P4.Dock = DockStyle.Fill;
            this.P4.Location = new Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new Size(626, 427);
            this.P4.TabIndex = 2;
            // 
            // btnCurve
            // 
            this.btnCurve.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCurve.Location = new Point(576, 0);
            this.btnCurve.Name = "btnCurve";
            this.btnCurve.Size = new Size(50, 25);
            this.btnCurve.TabIndex = 0;
            this.btnCurve.Text = "Curve";
            this.btnCurve.UseVisualStyleBackColor = true;
            this.btnCurve.Click += new EventHandler(this.btnCurve_Click);
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnHide);
            this.P6.Controls.Add(this.picCurve);
            this.P6.Dock = DockStyle.Bottom;
            this.P6.Location = new Point(0, 427);
            this.P6.Name = "P6";
            this.P6.Size = new Size(626, 224);
            this.P6.TabIndex = 0;
            this.P6.Visible = false;
            // 
            // picCurve
            // 
            this.picCurve.Dock = DockStyle.Fill;
            this.picCurve.Location = new Point(0, 0);
            this.picCurve.Name = "picCurve";
            this.picCurve.Size = new Size(626, 224);
            this.picCurve.TabIndex = 1;
            this.picCurve.TabStop = false;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHide.Location = new Point(576, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new Size(50, 25);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new EventHandler(this.btnHide_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P9);
            this.P5.Dock = DockStyle.Right;
            this.P5.Location = new Point(847, 0);
            this.P5.Name = "P5";
            this.P5.Size = new Size(157, 651);
            this.P5.TabIndex = 1;
            // 
            // P9
            // 
            this.P9.Controls.Add(this.P12);
            this.P9.Controls.Add(this.P13);
            this.P9.Dock = DockStyle.Fill;
            this.P9.Location = new Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new Size(157, 651);
            this.P9.TabIndex = 1;
            // 
            // P12
            // 
            this.P12.Controls.Add(this.ts1);
            this.P12.Dock = DockStyle.Fill;
            this.P12.Location = new Point(0, 60);
            this.P12.Name = "P12";
            this.P12.Size = new Size(157, 591);
            this.P12.TabIndex = 2;
            // 
            // ts1
            // 
            this.ts1.BackColor = Color.Transparent;
            this.ts1.Dock = DockStyle.Fill;
            this.ts1.Font = new Font("Calibri", 10F);
            this.ts1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1 });
            this.ts1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ts1.Location = new Point(0, 0);
            this.ts1.Name = "ts1";
            this.ts1.Size = new Size(157, 591);
            this.ts1.TabIndex = 0;
            this.ts1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageAlign = ContentAlignment.TopCenter;
            this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(155, 65);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // P13
            // 
            this.P13.Controls.Add(this.txtCount);
            this.P13.Controls.Add(this.lbCount);
            this.P13.Controls.Add(this.chbMulti);
            this.P13.Dock = DockStyle.Top;
            this.P13.Location = new Point(0, 0);
            this.P13.Name = "P13";
            this.P13.Size = new Size(157, 60);
            this.P13.TabIndex = 1;
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(57, 30);
            this.txtCount.MaxLength = 3;
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(88, 24);
            this.txtCount.TabIndex = 2;
            this.txtCount.Text = "1";
            this.txtCount.KeyPress += new KeyPressEventHandler(this.txtCount_KeyPress);
            this.txtCount.Leave += new EventHandler(this.txtCount_Leave);
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new Point(6, 33);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(45, 17);
            this.lbCount.TabIndex = 1;
            this.lbCount.Text = "Count:";
            // 
            // chbMulti
            // 
            this.chbMulti.AutoSize = true;
            this.chbMulti.Location = new Point(6, 4);
            this.chbMulti.Name = "chbMulti";
            this.chbMulti.Size = new Size(81, 21);
            this.chbMulti.TabIndex = 0;
            this.chbMulti.Text = "Multi add";
            this.chbMulti.UseVisualStyleBackColor = true;
            this.chbMulti.CheckedChanged += new EventHandler(this.chbMulti_CheckedChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.grp1);
            this.P3.Dock = DockStyle.Left;
            this.P3.Location = new Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new Size(221, 651);
            this.P3.TabIndex = 0;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.P11);
            this.grp1.Controls.Add(this.P8);
            this.grp1.Dock = DockStyle.Fill;
            this.grp1.Location = new Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new Size(221, 651);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "Current list";
            // 
            // P11
            // 
            this.P11.Controls.Add(this.P7);
            this.P11.Dock = DockStyle.Fill;
            this.P11.Location = new Point(3, 48);
            this.P11.Name = "P11";
            this.P11.Size = new Size(215, 600);
            this.P11.TabIndex = 2;
            // 
            // P7
            // 
            this.P7.Dock = DockStyle.Fill;
            this.P7.Location = new Point(0, 0);
            this.P7.Name = "P7";
            this.P7.Size = new Size(215, 600);
            this.P7.TabIndex = 0;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.cbSort);
            this.P8.Controls.Add(this.lbSort);
            this.P8.Dock = DockStyle.Top;
            this.P8.Location = new Point(3, 20);
            this.P8.Name = "P8";
            this.P8.Size = new Size(215, 28);
            this.P8.TabIndex = 1;
            // 
            // cbSort
            // 
            this.cbSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSort.FormattingEnabled = true;
            this.cbSort.Location = new Point(60, 3);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new Size(152, 23);
            this.cbSort.TabIndex = 1;
            this.cbSort.SelectedIndexChanged += new EventHandler(this.cbSort_SelectedIndexChanged);
            // 
            // lbSort
            // 
            this.lbSort.AutoSize = true;
            this.lbSort.Location = new Point(7, 6);
            this.lbSort.Name = "lbSort";
            this.lbSort.Size = new Size(35, 17);
            this.lbSort.TabIndex = 0;
            this.lbSort.Text = "Sort:";
            // 
            // imageListDevice
            // 
            this.imageListDevice.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListDevice.ImageStream")));
            this.imageListDevice.TransparentColor = Color.Transparent;
            this.imageListDevice.Images.SetKeyName(0, "调光回路");
            this.imageListDevice.Images.SetKeyName(1, "继电器回路");
            this.imageListDevice.Images.SetKeyName(2, "DMX回路");
            this.imageListDevice.Images.SetKeyName(3, "窗帘回路");
            this.imageListDevice.Images.SetKeyName(4, "地热通道");
            this.imageListDevice.Images.SetKeyName(5, "干接点通道");
            this.imageListDevice.Images.SetKeyName(6, "风扇通道");
            this.imageListDevice.Images.SetKeyName(7, "面板");
            this.imageListDevice.Images.SetKeyName(8, "音乐播放器");
            this.imageListDevice.Images.SetKeyName(9, "传感器");
            this.imageListDevice.Images.SetKeyName(10, "红外发射器");
            this.imageListDevice.Images.SetKeyName(11, "HVAC");
            this.imageListDevice.Images.SetKeyName(12, "232转换器");
            this.imageListDevice.Images.SetKeyName(13, "Coolmaster");
            this.imageListDevice.Images.SetKeyName(14, "EIB转换器");
            this.imageListDevice.Images.SetKeyName(15, "插卡取电");
            this.imageListDevice.Images.SetKeyName(16, "门铃");
            // 
            // FrmEcexlEditor
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1004, 681);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new Font("Calibri", 10F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmEcexlEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmEcexlEditor";
            this.FormClosed += new FormClosedEventHandler(this.FrmEcexlEditor_FormClosed);
            this.Load += new EventHandler(this.FrmEcexlEditor_Load);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            ((ISupportInitialize)(this.picCurve)).EndInit();
            this.P5.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.P12.PerformLayout();
            this.ts1.ResumeLayout(false);
            this.ts1.PerformLayout();
            this.P13.ResumeLayout(false);
            this.P13.PerformLayout();
            this.P3.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.P11.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P8.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
