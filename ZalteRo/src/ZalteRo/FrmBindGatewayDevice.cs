/*
 * Lets the user pick device functions, scenes from one zone, or other logics, and adds the ticked
 * ones to a scene's object list, to a logic's input list, or to one output of a logic. A left-hand
 * list (dgOnline) holds devices, or zones on the scene tab. Selecting a row starts a background
 * loader that fills a table with the candidates not yet bound, and the logic tab lists the other
 * logics once. The UI thread and four BackgroundWorkers share the isStop and isLoad flags. A new
 * selection raises isStop so a running loader quits, and a busy worker is flagged instead of
 * restarted, so its completion handler reloads for the row that is current then. btnBind checks
 * the optional count limit, writes the ticked rows into oAdvanceGateway's lists, marks them for
 * saving and removes them from the tables.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// The constructor used fixes the mode. Scene mode applies when neither logic flag is set, and
    /// logic-input or logic-output mode applies otherwise. Load builds the tabs and tables from
    /// that choice, and every loader and btnBind branches on the same two flags.
    /// </summary>
    public class FrmBindGatewayDevice : Form
    {
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the name of the scene or logic being edited. Load fills it from the list entry at
        /// the current index.
        /// </summary>
        private System.Windows.Forms.Label lbSceneValue;
        private System.Windows.Forms.Label lbS1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnBind;
        /// <summary>
        /// Holds pnlTitle with the left-hand list and pnlScene2 with the tables, side by side.
        /// </summary>
        private System.Windows.Forms.Panel pnlScene;
        /// <summary>
        /// Runs GetDevice for the UID passed as its argument. Its handlers are attached in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Runs getLogic for the logic tab. Only DoWork is attached, in Load, so no completion
        /// handler follows a run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BackgroundWorker2 = new System.ComponentModel.BackgroundWorker();
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Runs getSceneList for the zone ID passed as its argument. Its handlers are attached in
        /// Load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BackgroundWorker3 = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Fills dgOnline with the device list. Load starts it first, and the device tab restarts
        /// it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BackgroundWorker4 = new System.ComponentModel.BackgroundWorker();
        private System.Windows.Forms.Panel pnlScene2;
        /// <summary>
        /// Holds dgOnline. The tab handler hides it on the logic tab.
        /// </summary>
        private System.Windows.Forms.Panel pnlTitle;
        /// <summary>
        /// Left-hand list. Device rows use all five columns, and zone rows carry only the zone ID
        /// in column 3. Both row kinds are read back by column index.
        /// </summary>
        private System.Windows.Forms.DataGridView dgOnline;
        /// <summary>
        /// cl1 to cl5 are in the order of the row arrays built by BackgroundWorker4_DoWork and the
        /// zone list.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;

        /// <summary>
        /// Set by a logic constructor when bytType is 0. Only one branch of that check runs, so it
        /// is never true together with isLogicOutput.
        /// </summary>
        private bool isLogicInput = false;
        private bool isLogicOutput = false;
        /// <summary>
        /// Stop flag shared with the loader loops. They read it between items, so a row already
        /// being built may still be added after it is set.
        /// </summary>
        private bool isStop = false;

        /// <summary>
        /// Index into scenesLists.fileNameList, used in scene mode only. The logic constructors
        /// leave it at 0.
        /// </summary>
        private int bytCurSceneIndex = 0;
        /// <summary>
        /// Index into logicLists.fileNameList. getLogic skips this index, so a logic is never
        /// offered to itself.
        /// </summary>
        private int bytCurLogicIndex = 0;

        /// <summary>
        /// Index into the current logic's output list. It is read where the code edits or compares
        /// output objects.
        /// </summary>
        private int OutputObjectIndex = 0;

        /// <summary>
        /// The three tables are created here, so none is null even when the mode does not show it.
        /// Load replaces the ones the mode uses. myScene holds device functions, myScene2 other
        /// logics, and myScene3 the scenes of one zone.
        /// </summary>
        private AdvGatewaySceneTable myScene = new AdvGatewaySceneTable();
        private AdvGatewaySceneTable myScene2 = new AdvGatewaySceneTable();
        private AdvGatewaySceneTable myScene3 = new AdvGatewaySceneTable();
        /// <summary>
        /// Holds the device, scene and logic lists. The loaders read them, and btnBind adds to the
        /// lists of the current scene or logic in place and sets its isSave flag.
        /// </summary>
        private AdvanceGateway oAdvanceGateway = null;
        private GateWay oGateway = null;
        private bool isHaveLoadLogic = false;
        /// <summary>
        /// True while dgOnline is being refilled. SelectionChanged ignores its events then.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Set when a device reload was asked for while backgroundWorker1 was busy. It is consumed
        /// by that worker's RunWorkerCompleted.
        /// </summary>
        private bool isStartLoadOtherScene = false;
        /// <summary>
        /// Set when a zone reload was asked for while BackgroundWorker3 was busy. It is consumed by
        /// that worker's RunWorkerCompleted.
        /// </summary>
        private bool isStartLoadOtherScene2 = false;
        /// <summary>
        /// Set when the device list was asked for while BackgroundWorker4 was busy. It is consumed
        /// by that worker's RunWorkerCompleted.
        /// </summary>
        private bool isStartLoadDeviceList = false;
        /// <summary>
        /// Each constructor sets at most one of these three flags, and btnBind checks them in this
        /// order with else-if, so only one limit is ever applied.
        /// </summary>
        private bool isSetMaxCount = false;
        private bool isSetInputMaxCount = false;
        private bool isSetOutputMaxCount = false;
        /// <summary>
        /// MaxCount and CurrentCount are the scene limit and the number already bound. The Input
        /// and Output pairs do the same for logic inputs and for the chosen output.
        /// </summary>
        private int MaxCount = 0;
        private int CurrentCount = 0;
        private int InputMaxCount = 0;
        private int InputCurrentCount = 0;
        private int OutputMaxCount = 0;
        private int OutputCurrentCount = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets no gateway, index or mode, so every field keeps its initial value.
        /// </summary>
        public FrmBindGatewayDevice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Scene mode. bytscene indexes scenesLists.fileNameList, currentcount is the number
        /// already bound, and maxcount is the limit checked by btnBind.
        /// </summary>
        public FrmBindGatewayDevice(int bytscene, AdvanceGateway gateway, bool setmaxcount, int maxcount, int currentcount)
        {
            InitializeComponent();

            // The scene limit goes into MaxCount and CurrentCount. The input and output pairs stay
            // 0 and their flags false, so btnBind checks only the scene limit.
            bytCurSceneIndex = bytscene;
            oAdvanceGateway = gateway;
            isSetMaxCount = setmaxcount;
            MaxCount = maxcount;
            CurrentCount = currentcount;

        }
        /// <summary>
        /// Logic mode. bytlogic indexes logicLists.fileNameList, and outObjectIndex picks the
        /// output whose objects are edited when bytType is 1.
        /// </summary>
        public FrmBindGatewayDevice(int bytlogic, AdvanceGateway gateway, int bytType, int outObjectIndex, bool setmaxcount, int maxcount, int currentcount)
        {
            InitializeComponent();

            bytCurLogicIndex = bytlogic;
            oAdvanceGateway = gateway;
            OutputObjectIndex = outObjectIndex;

            // bytType 0 binds to the logic's inputs and 1 to the output at outObjectIndex. Any
            // other value sets neither flag, and the form then runs as in scene mode.
            if (bytType == 0)
            {
                isLogicInput = true;
                isSetInputMaxCount = setmaxcount;
                InputMaxCount = maxcount;
                InputCurrentCount = currentcount;
            }
            else if (bytType == 1)
            {
                isLogicOutput = true;
                isSetOutputMaxCount = setmaxcount;
                OutputMaxCount = maxcount;
                OutputCurrentCount = currentcount;
            }

        }

        /// <summary>
        /// Does the same mode setup as the constructor above, but stores the gateway in oGateway
        /// and leaves oAdvanceGateway null.
        /// </summary>
        public FrmBindGatewayDevice(int bytlogic, GateWay gateway, int bytType, int outObjectIndex, bool setmaxcount, int maxcount, int currentcount)
        {
            InitializeComponent();

            bytCurLogicIndex = bytlogic;
            oGateway = gateway;
            OutputObjectIndex = outObjectIndex;

            if (bytType == 0)
            {
                isLogicInput = true;
                isSetInputMaxCount = setmaxcount;
                InputMaxCount = maxcount;
                InputCurrentCount = currentcount;
            }
            else if (bytType == 1)
            {
                isLogicOutput = true;
                isSetOutputMaxCount = setmaxcount;
                OutputMaxCount = maxcount;
                OutputCurrentCount = currentcount;
            }

        }
        /// <summary>
        /// Builds the tables for the mode, sets the labels, attaches the worker handlers and starts
        /// the device list. The first device load is started by BackgroundWorker4's completion
        /// handler and not here.
        /// </summary>
        private void FrmBindGatewayDevice_Load(object sender, EventArgs e)
        {
            // Any exception here is only written to debug output, and the form stays open with
            // whatever was set before it.
            try
            {
                // Keeps dgOnline_SelectionChanged idle until BackgroundWorker4 has filled the
                // list. It is cleared in that worker's RunWorkerCompleted.
                isLoad = true;

                RENVETOSysPF.AutoScale(this);

                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                if (isLogicInput)
                {
                    // The designer starts the tab control hidden. Both logic modes show it with
                    // two of its three tabs.
                    tabControl1.Visible = true;
                    // Scenes are offered only in output mode, so input mode drops the scene tab.
                    // The output branch drops the logic tab instead.
                    tabControl1.TabPages.Remove(tabPage3);
                    tabPage1.Controls.Clear();
                    // In input mode the device and logic tables use the two-argument constructor
                    // with true. Output and scene modes build the device table with the
                    // parameterless one.
                    myScene = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    myScene.Dock = DockStyle.Fill;
                    tabPage1.Controls.Add(myScene);

                    tabPage2.Controls.Clear();

                    myScene2 = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    // Logic rows carry the logic's subnet and device IDs and a fixed target. These
                    // columns are hidden on the logic tab.
                    myScene2.dgvTable.Columns[myScene2.SubnetIDIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.DeviceIDIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.intTargetTypeIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.intPropertieIndex].Visible = false;

                    myScene2.Dock = DockStyle.Fill;
                    tabPage2.Controls.Add(myScene2);
                }
                else if (isLogicOutput)
                {
                    tabControl1.Visible = true;

                    tabPage1.Controls.Clear();
                    // Output mode offers the device tab and the scene tab. Input mode offers the
                    // device tab and the logic tab.
                    myScene = new AdvGatewaySceneTable();
                    myScene.Dock = DockStyle.Fill;
                    tabPage1.Controls.Add(myScene);


                    tabControl1.TabPages.Remove(tabPage2);

                    tabPage3.Controls.Clear();

                    // isLogicInput is false on this path, so the scene table is built with false.
                    myScene3 = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    // getSceneList writes the zone ID and scene ID into the subnet and device
                    // columns, so those two headers are renamed for this tab.
                    myScene3.dgvTable.Columns[myScene3.SubnetIDIndex].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99840", "");
                    myScene3.dgvTable.Columns[myScene3.DeviceIDIndex].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "00008", "");

                    // Scene rows always hold 0 in target type and property, so those columns and
                    // Param1 are hidden.
                    myScene3.dgvTable.Columns[myScene3.Param1Index].Visible = false;
                    myScene3.dgvTable.Columns[myScene3.intTargetTypeIndex].Visible = false;
                    myScene3.dgvTable.Columns[myScene3.intPropertieIndex].Visible = false;

                    myScene3.Dock = DockStyle.Fill;
                    tabPage3.Controls.Add(myScene3);
                }
                else
                {
                    tabControl1.Visible = false;
                    // In scene mode the tab control is taken out of pnlScene2, and the single
                    // device table sits there next to the device list.
                    pnlScene2.Controls.Clear();
                    myScene = new AdvGatewaySceneTable();
                    myScene.Dock = DockStyle.Fill;
                    pnlScene2.Controls.Add(myScene);
                }

                // Logic modes replace the caption and the window title with INI texts. Scene mode
                // keeps the designer texts and shows only the scene name.
                if (isLogicInput || isLogicOutput)
                {
                    lbS1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03082", "");
                    this.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99343", "");
                    lbSceneValue.Text = oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.name.ToString();
                }
                else
                {
                    lbSceneValue.Text = oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.name.ToString();
                }

                // These handlers are attached here and not in InitializeComponent. Load runs once
                // per form, so each handler is attached once.
                BackgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker2_DoWork);
                BackgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker3_DoWork);
                BackgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker3_RunWorkerCompleted);

                BackgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker4_DoWork);
                BackgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundWorker4_RunWorkerCompleted);
                // The designer selects index 0, the device tab, so in logic mode the worker finds
                // tabPage1 selected and lists the devices.
                BackgroundWorker4.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread after a zone load ends. It starts the queued reload, if one was
        /// asked for, for the zone that is current now.
        /// </summary>
        private void BackgroundWorker3_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {

                // By the time RunWorkerCompleted runs, the worker is no longer busy, so it can be
                // started again here. The argument is the zone ID of the row that is current now,
                // not the row that was current when the flag was set.
                if (isStartLoadOtherScene2)
                {
                    isStartLoadOtherScene2 = false;
                    myScene3.dgvTable.Rows.Clear();
                    myScene3.clearAllSceneControl();
                    myScene3.ControCount = 0;
                    isStop = false;

                    // If no row is current, CurrentRow is null. The exception is then caught and
                    // written to debug output, and no reload starts.
                    BackgroundWorker3.RunWorkerAsync(dgOnline[3, dgOnline.CurrentRow.Index].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs after each device-list load. It either reruns a queued load or ends the load phase
        /// and starts the first device load.
        /// </summary>
        private void BackgroundWorker4_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Rows were added while isLoad was set, so no selection event started a load. Once all
            // rows are in, the first row is selected and loaded here.
            if (isStartLoadDeviceList)
            {
                isStartLoadDeviceList = false;
                // A queued request reruns the list only while the device tab is still selected.
                // The rows from the run that just ended are dropped, and isLoad stays set until
                // the rerun completes.
                if (tabControl1.SelectedTab == tabPage1)
                {
                    dgOnline.Rows.Clear();
                    BackgroundWorker4.RunWorkerAsync();
                    return;
                }
            }
            isLoad = false;
            // An empty device list selects nothing, so no function table is loaded.
            if (dgOnline.RowCount > 0)
            {
                dgOnline.CurrentCell = dgOnline.Rows[0].Cells[0];
                dgOnline_SelectionChanged(dgOnline, null);
            }

        }

        /// <summary>
        /// Adds one dgOnline row per device-list entry, in list order. In logic mode it does so
        /// only while the device tab is selected, so a run that starts while another tab is
        /// selected adds nothing.
        /// </summary>
        private void BackgroundWorker4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                bool isLoadDevice = false;

                if (isLogicInput || isLogicOutput)
                {
                    // In logic mode, devices are listed only while the device tab is selected.
                    if (tabControl1.SelectedTab == tabPage1)
                    {
                        isLoadDevice = true;
                    }
                }
                else
                {
                    isLoadDevice = true;
                }

                if (isLoadDevice)
                {
                    // This loop does not read isStop, so a device-list load that has started runs
                    // through the whole list.
                    for (int i = 0; i < oAdvanceGateway.deviceLists.fileNameList.Count; i++)
                    {
                        AdvanceGateway.DeviceFileInfo deviceInfo = oAdvanceGateway.deviceLists.fileNameList[i];
                        // The row follows cl1–cl5: subnet, device, name, a "0" zone placeholder
                        // and the UID. SelectionChanged reads the UID from column 4, so this order
                        // has to match.
                        object[] obj = { deviceInfo.myUIDInfo.bytSubnetID, deviceInfo.myUIDInfo.bytDeviceID, deviceInfo.myUIDInfo.name, "0", deviceInfo.myUIDInfo.strUID };
                        FlushClient fc = new FlushClient(ThreadFunction4);
                        // Rows are added through Invoke because this runs on a worker thread.
                        // Invoke waits for the add, so rows keep the device-list order.
                        dgOnline.Invoke(fc, new object[] { obj });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs getLogic on the worker thread. Rows reach myScene2 through Invoke.
        /// </summary>
        private void BackgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            getLogic();
        }

        /// <summary>
        /// The argument is the zone ID text that was read from column 3 of the zone list.
        /// </summary>
        private void BackgroundWorker3_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            getSceneList(e.Argument.ToString());
        }

        /// <summary>
        /// Lists every function of each device with this UID that the current input list, output or
        /// scene does not already hold, matched by sid. It runs on backgroundWorker1.
        /// </summary>
        private void GetDevice(String strUID)
        {
            try
            {
                int Flag = 0;
                myScene.ControCount = 0;


                // Every device entry whose UID matches is scanned, so entries that share a UID all
                // add their functions. The UID compare is an exact, case-sensitive string match.
                for (int i = 0; i < oAdvanceGateway.deviceLists.fileNameList.Count; i++)
                {
                    // isStop is checked at three loop levels. A break leaves only its own loop,
                    // but the outer checks see the same flag on their next pass, so the scan ends
                    // within one item.
                    if (isStop)
                    {
                        break;
                    }

                    AdvanceGateway.DeviceFileInfo deviceInfo = oAdvanceGateway.deviceLists.fileNameList[i];
                    if (deviceInfo.myUIDInfo.strUID == strUID)
                    {
                        for (int j = 0; j < deviceInfo.myUIDInfo.objects.Count; j++)
                        {
                            if (isStop)
                            {
                                break;
                            }
                            for (int k = 0; k < deviceInfo.myUIDInfo.objects[j].function.Count; k++)
                            {
                                if (isStop)
                                {
                                    break;
                                }
                                // A function whose sid is already bound is skipped, so it cannot
                                // be bound twice.
                                bool havethisObject = true;
                                // The mode picks the list of bound sids. Input mode uses the
                                // logic's inputs, output mode the chosen output's objects, and
                                // scene mode the scene's objects.
                                if (isLogicInput)
                                {
                                    for (int l = 0; l < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Count; l++)
                                    {
                                        if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input[l].sid == deviceInfo.myUIDInfo.objects[j].function[k].sid)
                                        {
                                            havethisObject = false;
                                            break;
                                        }
                                    }
                                }
                                else if (isLogicOutput)
                                {
                                    for (int l = 0; l < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; l++)
                                    {
                                        if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[l].sid == deviceInfo.myUIDInfo.objects[j].function[k].sid)
                                        {
                                            havethisObject = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int l = 0; l < oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects.Count; l++)
                                    {
                                        if (oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects[l].sid == deviceInfo.myUIDInfo.objects[j].function[k].sid)
                                        {
                                            havethisObject = false;
                                            break;
                                        }
                                    }
                                }

                                if (havethisObject)
                                {
                                    AdvanceGateway.FunctionInfo fun = deviceInfo.myUIDInfo.objects[j].function[k];
                                    // objId is the hint shown in brackets after the object ID in
                                    // the object column.
                                    string objId = AdvanceGateway.getObjectIDStrHint(fun.bytObjectType, fun.bytObjectPropertie);
                                    string v = "";
                                    // The name is the object's name, not the device's, so all
                                    // functions of one object share it.
                                    String strName = deviceInfo.myUIDInfo.objects[j].name;
                                    // Splits minValue into four bytes, highest first, for the
                                    // Value column, so 0x0102030A shows as "1,2,3,10". btnBind
                                    // joins them back in the same order, so the comma form and the
                                    // byte order have to stay as they are.
                                    Byte b1 = Convert.ToByte((fun.attr.minValue & 0xff000000) >> 24);
                                    Byte b2 = Convert.ToByte((fun.attr.minValue & 0x00ff0000) >> 16);
                                    Byte b3 = Convert.ToByte((fun.attr.minValue & 0x0000ff00) >> 8);
                                    Byte b4 = Convert.ToByte(fun.attr.minValue & 0x000000ff);
                                    v = b1.ToString() + "," + b2.ToString() + "," + b3.ToString() + "," + b4.ToString();


                                    //If readonly  then device state ,or light level and temperature
                                    if (fun.attr != null && fun.attr.readOnly)
                                    {
                                        // In input mode a read-only function keeps its byte value,
                                        // so it can be compared against. Other modes show the
                                        // marker text, which btnBind binds as 0.
                                        if(!isLogicInput)
                                            v = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                                    }


                                    // The "=" default and strOperator fill the two columns after
                                    // the property name. btnBind reads the compare text through
                                    // CompareIndex.
                                    String strOperator = "";
                                    String strDefaultOperator = "=";
                                    //If readonly  then device state ,or light level and temperature
                                    if (fun.attr != null && fun.attr.readOnly)
                                    {
                                        if (!isLogicInput)
                                            strOperator = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                                    }


                                    string target_name = AdvanceGateway.getTargetString(fun.bytObjectType);
                                    string propertie_name = AdvanceGateway.getPropertieString(fun.bytObjectType, fun.bytObjectPropertie);
                                    // btnBind reads the tick box at column 0 and the other values
                                    // through the table's index properties, so this order has to
                                    // line up with them.
                                    object[] obj = { false, deviceInfo.myUIDInfo.bytSubnetID.ToString(), deviceInfo.myUIDInfo.bytDeviceID.ToString(), strName, fun.intObjectID.ToString() + "(" + objId + ")", target_name, propertie_name, strDefaultOperator, strOperator, fun.sid, fun.bytObjectType.ToString(), fun.bytObjectPropertie.ToString(), v };
                                    // When this runs on the worker thread, rows go through Invoke.
                                    // A call on the UI thread adds the row directly.
                                    if (myScene.dgvTable.InvokeRequired)
                                    {
                                        FlushClient fc = new FlushClient(ThreadFunction);
                                        myScene.dgvTable.Invoke(fc, new object[] { obj });
                                    }
                                    else
                                    {
                                        myScene.dgvTable.Rows.Add(obj);
                                    }
                                    Flag++;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Lists the scenes in zone strZoneID that the current output does not yet hold. Value,
        /// target and property are always 0, so Value shows "0,0,0,0".
        /// </summary>
        private void getSceneList(String strZoneID)
        {
            try
            {
                int Flag = 0;
                // The count is reset here as well as by the caller before the worker starts.
                myScene3.ControCount = 0;


                // Scene entries use the same DeviceFileInfo type as devices, with the zone and
                // scene IDs in myUIDInfo.
                for (int i = 0; i < oAdvanceGateway.scenesLists.fileNameList.Count; i++)
                {
                    if (isStop)
                    {
                        break;
                    }

                    AdvanceGateway.DeviceFileInfo deviceInfo = oAdvanceGateway.scenesLists.fileNameList[i];
                    // The zone is compared as decimal text, the same form the tab handler wrote
                    // into column 3. For example, zone 3 matches the string "3".
                    if (deviceInfo.myUIDInfo.bytZoneID.ToString() == strZoneID)
                    {
                        // A scene's sid is its UID followed by eight zeros. Bound outputs are
                        // compared in this form, so a scene the current output already holds is
                        // left out.
                        string strSID = deviceInfo.myUIDInfo.strUID + "00000000";
                        bool havethisObject = true;
                        // Only the chosen output's objects are compared. The scene tab exists only
                        // in output mode.
                        for (int l = 0; l < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; l++)
                        {
                            if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[l].sid == strSID)
                            {
                                havethisObject = false;
                                break;
                            }
                        }

                        if (havethisObject)
                        {
                            // Scene rows bind with target 0, property 0 and value 0, so the Value
                            // column holds "0,0,0,0" and btnBind packs it back to 0.
                            Byte target = 0;
                            Byte propertie = 0;

                            Byte value = 0;

                            string objId = CsConst.mstrINIDefault.IniReadValue("Public", "00008", "");

                            string strValue = "";
                            String strName = deviceInfo.myUIDInfo.name;


                            Byte b1 = Convert.ToByte((value & 0xff000000) >> 24);
                            Byte b2 = Convert.ToByte((value & 0x00ff0000) >> 16);
                            Byte b3 = Convert.ToByte((value & 0x0000ff00) >> 8);
                            Byte b4 = Convert.ToByte(value & 0x000000ff);
                            strValue = b1.ToString() + "," + b2.ToString() + "," + b3.ToString() + "," + b4.ToString();

                            String strOperator = "";
                            String strDefaultOperator = "=";


                            string target_name = AdvanceGateway.getTargetString(target);
                            string propertie_name = AdvanceGateway.getPropertieString(target, propertie);
                            // The object column shows the scene ID followed by the hint text in
                            // brackets.
                            object[] obj = { false, deviceInfo.myUIDInfo.bytZoneID.ToString(), deviceInfo.myUIDInfo.bytScenID.ToString(), strName, deviceInfo.myUIDInfo.bytScenID.ToString() + "(" + objId + ")", target_name, propertie_name, strDefaultOperator, strOperator, strSID, target.ToString(), propertie.ToString(), strValue };
                            if (myScene3.dgvTable.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction3);
                                myScene3.dgvTable.Invoke(fc, new object[] { obj });
                            }
                            else
                            {
                                myScene3.dgvTable.Rows.Add(obj);
                            }
                            Flag++;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }



        /// <summary>
        /// Lists the other logics not yet bound to the current input list or output. Target type is
        /// 1 and value is 0.
        /// </summary>
        private void getLogic()
        {
            try
            {

                int Flag = 0;
                myScene2.ControCount = 0;

                // Every logic except the current one is a candidate. isStop is read once per
                // logic.
                for (int i = 0; i < oAdvanceGateway.logicLists.fileNameList.Count; i++)
                {
                    if (isStop)
                    {
                        break;
                    }

                    //Not self
                    if (i != bytCurLogicIndex)
                    {
                        AdvanceGateway.DeviceFileInfo deviceInfo = oAdvanceGateway.logicLists.fileNameList[i];

                        // Logic sids use the same UID-plus-eight-zeros form as scenes, which is
                        // how already-bound logics are recognised.
                        string strSID = deviceInfo.myUIDInfo.strUID + "00000000";
                        bool havethisObject = true;
                        // When neither logic flag is set, no list is compared and every other
                        // logic stays a candidate.
                        if (isLogicInput)
                        {
                            for (int l = 0; l < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Count; l++)
                            {
                                if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input[l].sid == strSID)
                                {
                                    havethisObject = false;
                                    break;
                                }
                            }
                        }
                        else if (isLogicOutput)
                        {
                            for (int l = 0; l < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; l++)
                            {
                                if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[l].sid == strSID)
                                {
                                    havethisObject = false;
                                    break;
                                }
                            }
                        }

                        if (havethisObject)
                        {
                            // Logic rows use target type 1 and property 0. Their value of 0 shows
                            // as "0,0,0,0".
                            Byte target = 1;
                            Byte propertie = 0;

                            Byte value = 0;

                            string objId = CsConst.mstrINIDefault.IniReadValue("Public", "99342", "");

                            string strValue = "";
                            String strName = deviceInfo.myUIDInfo.name;

                            Byte b1 = Convert.ToByte((value & 0xff000000) >> 24);
                            Byte b2 = Convert.ToByte((value & 0x00ff0000) >> 16);
                            Byte b3 = Convert.ToByte((value & 0x0000ff00) >> 8);
                            Byte b4 = Convert.ToByte(value & 0x000000ff);
                            strValue = b1.ToString() + "," + b2.ToString() + "," + b3.ToString() + "," + b4.ToString();

                            String strOperator = "";
                            // Output mode puts the marker text into the operator column, while
                            // input mode leaves it empty.
                            if(isLogicOutput)
                            {
                                strOperator = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                            }

                            String strDefaultOperator = "=";


                            string target_name = AdvanceGateway.getTargetString(target);
                            string propertie_name = AdvanceGateway.getPropertieString(target, propertie);
                            // The object column shows the logic's ID followed by the hint text in
                            // brackets.
                            object[] obj = { false, deviceInfo.myUIDInfo.bytSubnetID.ToString(), deviceInfo.myUIDInfo.bytDeviceID.ToString(), strName, deviceInfo.myUIDInfo.intLogicID.ToString() + "(" + objId + ")", target_name, propertie_name, strDefaultOperator, strOperator, strSID, target.ToString(), propertie.ToString(), strValue };
                            if (myScene2.dgvTable.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction2);
                                myScene2.dgvTable.Invoke(fc, new object[] { obj });
                            }
                            else
                            {
                                myScene2.dgvTable.Rows.Add(obj);
                            }
                            Flag++;

                        }
                    }

                }
                // Set after the loop, so the logic tab is filled only once per dialog. Later binds
                // remove rows from the grid instead of reloading it.
                isHaveLoadLogic = true;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }


        //定義一個委託類型
        private delegate void FlushClient(object[] tmp);
        /// <summary>
        /// The four ThreadFunction methods are the Invoke targets for adding one row to each grid.
        /// They run on the UI thread.
        /// </summary>
        private void ThreadFunction4(object[] obj)
        {
            dgOnline.Rows.Add(obj);
        }

        private void ThreadFunction(object[] obj)
        {
            myScene.dgvTable.Rows.Add(obj);
        }

        private void ThreadFunction2(object[] obj)
        {
            myScene2.dgvTable.Rows.Add(obj);
        }
        private void ThreadFunction3(object[] obj)
        {
            myScene3.dgvTable.Rows.Add(obj);
        }

        /// <summary>
        /// Checks the ticked count against the active limit, then moves each ticked row of the
        /// device table, the logic table and the scene table into the gateway's lists. Each bound
        /// row is removed from its table. A refused bind changes nothing.
        /// </summary>
        private void btnBind_Click(object sender, EventArgs e)
        {
            try
            {


                //Chech if exceed max count or not

                if (isSetMaxCount)
                {
                    int iCurrentSelectCount = 0;
                    for (int i = (myScene.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        // Column 0 is the tick box. Rows are built with a bool false there, and a
                        // bool prints as "True" or "False", which is why the text is lower-cased
                        // before the compare.
                        if (myScene.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    // The bind is refused once the ticked rows plus those already bound reach
                    // MaxCount. With MaxCount 10 and CurrentCount 7, three ticks give 10 and are
                    // refused, while two ticks are accepted.
                    if (iCurrentSelectCount + CurrentCount >= MaxCount)
                    {
                        MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99283", ""), oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.name.ToString(), MaxCount.ToString(), CurrentCount.ToString(), iCurrentSelectCount.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                else if (isSetInputMaxCount)
                {
                    // The input limit counts ticks in the device table and the logic table
                    // together.
                    int iCurrentSelectCount = 0;
                    for (int i = (myScene.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        if (myScene.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    for (int i = (myScene2.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        if (myScene2.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    if (iCurrentSelectCount + InputCurrentCount >= InputMaxCount)
                    {
                        MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99283", ""), CsConst.mstrINIDefault.IniReadValue("Public", "99282", ""), InputMaxCount.ToString(), InputCurrentCount.ToString(), iCurrentSelectCount.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                else if (isSetOutputMaxCount)
                {
                    // The output limit counts ticks in all three tables.
                    int iCurrentSelectCount = 0;
                    for (int i = (myScene.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        if (myScene.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    for (int i = (myScene2.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        if (myScene2.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    for (int i = (myScene3.dgvTable.RowCount - 1); i >= 0; i--)
                    {
                        if (myScene3.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            iCurrentSelectCount++;
                        }
                    }

                    if (iCurrentSelectCount + OutputCurrentCount >= OutputMaxCount)
                    {
                        MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99283", ""), CsConst.mstrINIDefault.IniReadValue("Public", "99281", ""), OutputMaxCount.ToString(), OutputCurrentCount.ToString(), iCurrentSelectCount.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }


                // Raised before any row is removed, so a loader that is still running stops adding
                // rows to the grid at its next check while this loop edits it.
                isStop = true;

                // The wait cursor is shown while the rows are moved.
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Rows are walked from the end, so RemoveAt(i) only shifts rows that were already
                // visited.
                for (int i = myScene.dgvTable.RowCount - 1; i >= 0; i--)
                {
                    if (myScene.dgvTable[0, i].Value.ToString().ToLower() == "true")
                    {
                        // Each value is read through the table's index properties, so these reads
                        // depend on the column layout of AdvGatewaySceneTable.
                        string strc = myScene.dgvTable[myScene.CompareIndex, i].Value.ToString();
                        string strSID = myScene.dgvTable[myScene.SidIndex, i].Value.ToString();
                        int bytTarget = Convert.ToInt32(myScene.dgvTable[myScene.intTargetTypeIndex, i].Value.ToString());
                        int bytPropertie = Convert.ToInt32(myScene.dgvTable[myScene.intPropertieIndex, i].Value.ToString());
                        int bytType = AdvanceGateway.getControlID(bytTarget, bytPropertie);
                        string strValue = myScene.dgvTable[myScene.ValueIndex, i].Value.ToString();

                        Byte b1 = 0; Byte b2 = 0; Byte b3 = 0; Byte b4 = 0;
                        // A row holding the read-only marker text cannot be split into bytes, so
                        // it is bound as 0. The marker is read from the same INI key that
                        // GetDevice wrote into the Value column, so both places must use the same
                        // key.
                        if (strValue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                        {
                            string[] value = strValue.Split(',');
                            b1 = Convert.ToByte(value[0]);
                            b2 = Convert.ToByte(value[1]);
                            b3 = Convert.ToByte(value[2]);
                            b4 = Convert.ToByte(value[3]);

                            // Packs the four comma-separated bytes back into one number, first
                            // byte highest. For example "1,2,3,10" gives 16777216 + 131072 + 768 +
                            // 10 = 16909066. This is the inverse of the split made when the row
                            // was built.
                            strValue = (((long)b1 << 24) + (b2 << 16) + (b3 << 8) + b4).ToString();
                        }
                        else
                        {
                            strValue = "0";
                        }




                        if (isLogicInput)
                        {
                            // A new input takes the compare text from the row and starts with
                            // continueX 0.
                            AdvanceGateway.myinput oInput = new AdvanceGateway.myinput();
                            oInput.sid = strSID;
                            oInput.value = Convert.ToInt64(strValue);
                            oInput.compare = strc;
                            oInput.continueX = 0;
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Add(oInput);
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                            // Counts are raised for each bound row, so a second bind in the same
                            // dialog is checked against the new total.
                            InputCurrentCount++;
                        }
                        else if (isLogicOutput)
                        {
                            // A new output object starts with delay 0. Its value is the packed
                            // number.
                            AdvanceGateway.outputObject oOutPut = new AdvanceGateway.outputObject();
                            oOutPut.sid = strSID;
                            oOutPut.value = Convert.ToInt64(strValue);
                            oOutPut.delay = 0;
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(oOutPut);
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                            OutputCurrentCount++;
                        }
                        else
                        {
                            // A scene object gets an empty function list and only its sid and
                            // packed value.
                            AdvanceGateway.UIDObjectInfo oInfo = new AdvanceGateway.UIDObjectInfo();
                            oInfo.function = new List<AdvanceGateway.FunctionInfo>();
                            oInfo.sid = strSID;
                            oInfo.value = Convert.ToInt64(strValue);
                            oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects.Add(oInfo);
                            oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.isSave = true;
                            CurrentCount++;
                        }

                        // A bound row leaves the grid. This matches the loaders, which hide sids
                        // that are already held, so the same function cannot be ticked twice.
                        myScene.dgvTable.Rows.RemoveAt(i);
                    }
                }

                // The logic tab table is walked only in logic modes. Scene mode binds from the
                // device table alone.
                if (isLogicInput || isLogicOutput)
                {
                    for (int i = myScene2.dgvTable.RowCount - 1; i >= 0; i--)
                    {
                        if (myScene2.dgvTable[0, i].Value.ToString().ToLower() == "true")
                        {
                            string strc = myScene2.dgvTable[myScene2.CompareIndex, i].Value.ToString();
                            string strSID = myScene2.dgvTable[myScene2.SidIndex, i].Value.ToString();
                            int bytTarget = Convert.ToInt32(myScene2.dgvTable[myScene2.intTargetTypeIndex, i].Value.ToString());
                            int bytPropertie = Convert.ToInt32(myScene2.dgvTable[myScene2.intPropertieIndex, i].Value.ToString());
                            int bytType = AdvanceGateway.getControlID(bytTarget, bytPropertie);
                            string strValue = myScene2.dgvTable[myScene2.ValueIndex, i].Value.ToString();

                            Byte b1 = 0; Byte b2 = 0; Byte b3 = 0; Byte b4 = 0;
                            if (strValue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                            {
                                string[] value = strValue.Split(',');
                                b1 = Convert.ToByte(value[0]);
                                b2 = Convert.ToByte(value[1]);
                                b3 = Convert.ToByte(value[2]);
                                b4 = Convert.ToByte(value[3]);

                                strValue = (((long)b1 << 24) + (b2 << 16) + (b3 << 8) + b4).ToString();
                            }
                            else
                            {
                                // On the logic tab a row holding the marker text is bound with
                                // value 1. The device and scene tabs use 0 instead.
                                strValue = "1";
                            }




                            if (isLogicInput)
                            {
                                AdvanceGateway.myinput oInput = new AdvanceGateway.myinput();
                                oInput.sid = strSID;
                                oInput.value = Convert.ToInt64(strValue);
                                oInput.compare = strc;
                                oInput.continueX = 0;
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Add(oInput);
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                                InputCurrentCount++;
                            }
                            else if (isLogicOutput)
                            {
                                AdvanceGateway.outputObject oOutPut = new AdvanceGateway.outputObject();
                                oOutPut.sid = strSID;
                                oOutPut.value = Convert.ToInt64(strValue);
                                oOutPut.delay = 0;
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(oOutPut);
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                                OutputCurrentCount++;
                            }

                            myScene2.dgvTable.Rows.RemoveAt(i);
                        }
                    }

                    // Scene rows exist only in output mode, so each one becomes an output object.
                    if (isLogicOutput)
                    {
                        for (int i = myScene3.dgvTable.RowCount - 1; i >= 0; i--)
                        {
                            if (myScene3.dgvTable[0, i].Value.ToString().ToLower() == "true")
                            {
                                string strc = myScene3.dgvTable[myScene3.CompareIndex, i].Value.ToString();
                                string strSID = myScene3.dgvTable[myScene3.SidIndex, i].Value.ToString();
                                int bytTarget = Convert.ToInt32(myScene3.dgvTable[myScene3.intTargetTypeIndex, i].Value.ToString());
                                int bytPropertie = Convert.ToInt32(myScene3.dgvTable[myScene3.intPropertieIndex, i].Value.ToString());
                                int bytType = AdvanceGateway.getControlID(bytTarget, bytPropertie);
                                string strValue = myScene3.dgvTable[myScene3.ValueIndex, i].Value.ToString();

                                Byte b1 = 0; Byte b2 = 0; Byte b3 = 0; Byte b4 = 0;
                                if (strValue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                                {
                                    string[] value = strValue.Split(',');
                                    b1 = Convert.ToByte(value[0]);
                                    b2 = Convert.ToByte(value[1]);
                                    b3 = Convert.ToByte(value[2]);
                                    b4 = Convert.ToByte(value[3]);

                                    strValue = (((long)b1 << 24) + (b2 << 16) + (b3 << 8) + b4).ToString();
                                }
                                else
                                {
                                    strValue = "0";
                                }

                                AdvanceGateway.outputObject oOutPut = new AdvanceGateway.outputObject();
                                oOutPut.sid = strSID;
                                oOutPut.value = Convert.ToInt64(strValue);
                                oOutPut.delay = 0;
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(oOutPut);
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;


                                myScene3.dgvTable.Rows.RemoveAt(i);
                                OutputCurrentCount++;
                            }
                        }
                    }

                    // Only logic inputs and outputs are re-sorted. Scene objects stay in the order
                    // they were bound.
                    if (isLogicInput)
                    {
                        // Inputs are kept ordered by sid read as a hexadecimal number, so "FF"
                        // comes before "100" although string order would put it after. Every sid
                        // must parse as hex and fit in 64 bits, otherwise Convert throws after the
                        // new entries were already added.
                        oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Sort(delegate (AdvanceGateway.myinput p1, AdvanceGateway.myinput p2)
                        {
                            int s;
                            if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) < 0) s = -1;
                            else if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) > 0) s = 1;
                            else s = 0;
                            return s;
                        }
                        );
                    }
                    else if (isLogicOutput)
                    {
                        // Output objects follow the same numeric hex ordering by sid as the
                        // inputs.
                        oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Sort(delegate (AdvanceGateway.outputObject p1, AdvanceGateway.outputObject p2)
                        {
                            int s;
                            if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) < 0) s = -1;
                            else if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) > 0) s = 1;
                            else s = 0;
                            return s;
                        }
                        );
                    }


                }


            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Closing raises FormClosed, which sets isStop so running loaders end their loops.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears a stop left over from a previous load so this one is not cut short.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            isStop = false;
            // The argument is the device UID read from hidden column 4.
            GetDevice(e.Argument.ToString());
        }

        private void FrmBindGatewayDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Makes the loader loops stop instead of adding rows to a closing form.
            isStop = true;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Same restart rule as for BackgroundWorker3: the worker is idle again here, and
                // the UID comes from column 4 of the row that is current now.
                if (isStartLoadOtherScene)
                {
                    isStartLoadOtherScene = false;

                    myScene.dgvTable.Rows.Clear();
                    myScene.clearAllSceneControl();
                    myScene.ControCount = 0;
                    isStop = false;
                    backgroundWorker1.RunWorkerAsync(dgOnline[4, dgOnline.CurrentRow.Index].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Reconfigures the left-hand list for the new tab. The logic tab loads once, the scene tab
        /// lists zones and loads the first, and the device tab reloads the device list.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The device/zone list only drives the device and scene tabs. The logic tab lists
            // every other logic and needs no selection.
            pnlTitle.Visible = (tabControl1.SelectedTab != tabPage2);
            if (tabControl1.SelectedTab == tabPage2)
            {
                // A busy BackgroundWorker2 is left alone, and with no completion handler attached
                // no request is queued.
                if (!isHaveLoadLogic && !BackgroundWorker2.IsBusy)
                {
                    // isStop is cleared first because a previous selection or bind may have left
                    // it raised, which would end getLogic at once.
                    isStop = false;
                    myScene2.clearAllSceneControl();
                    myScene2.ControCount = 0;
                    myScene2.dgvTable.Rows.Clear();
                    BackgroundWorker2.RunWorkerAsync();
                }
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // isLoad keeps SelectionChanged from starting loads while the zone rows are
                // replaced. The first zone is then selected by hand below.
                isLoad = true;

                // Zone rows show only cl4, the zone ID. cl5 stays hidden as the designer set it.
                cl1.Visible = false;
                cl2.Visible = false;
                cl3.Visible = false;
                cl4.Visible = true;

                dgOnline.Rows.Clear();
                List<Byte> zoneList = new List<byte>();
                // Both the list object and its entry list are checked for null before the zones
                // are gathered.
                if (oAdvanceGateway.scenesLists != null)
                {
                    if (oAdvanceGateway.scenesLists.fileNameList != null && oAdvanceGateway.scenesLists.fileNameList.Count > 0)
                    {
                        for (int i = 0; i < oAdvanceGateway.scenesLists.fileNameList.Count; i++)
                        {
                            // Each zone appears once, in the order it is first met in the scene
                            // list. A missing or empty scene list gives an empty grid, and nothing
                            // is loaded.
                            if (!zoneList.Contains(oAdvanceGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID))
                            {
                                zoneList.Add(oAdvanceGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID);
                            }
                        }
                    }
                }

                for (int i = 0; i < zoneList.Count; i++)
                {
                    // Only column 3, the zone ID, is read back from these rows.
                    object[] obj = { "0", "0", "", zoneList[i].ToString(), "" };
                    dgOnline.Rows.Add(obj);
                }

                isLoad = false;
                if (dgOnline.RowCount > 0)
                {
                    // Cells 0–2 are hidden on this tab, and WinForms throws if a hidden cell is
                    // made current. So the zone ID cell is used.
                    dgOnline.CurrentCell = dgOnline.Rows[0].Cells[3];
                    dgOnline_SelectionChanged(dgOnline, null);
                }
            }
            else if (tabControl1.SelectedTab == tabPage1)
            {
                // The rows are cleared before the worker starts, or before a rerun is queued, so
                // zone rows never mix with device rows.
                dgOnline.Rows.Clear();

                cl1.Visible = true;
                cl2.Visible = true;
                cl3.Visible = true;
                cl4.Visible = false;

                // Rebuilds the device list. The column layout is restored first because the scene
                // tab hid cl1–cl3.
                if (BackgroundWorker4.IsBusy)
                {
                    isStartLoadDeviceList = true;
                }
                else
                {
                    BackgroundWorker4.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Starts the load for the current row. On the scene tab in output mode it loads that
        /// zone's scenes, and otherwise it loads that device's functions.
        /// </summary>
        private void dgOnline_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Events raised while the list is rebuilt, or while no row is current, start
                // nothing.
                if (isLoad)
                {
                    return;
                }

                // An empty list, a missing current row or a negative index gives nothing to load.
                if (dgOnline.RowCount <= 0)
                {
                    return;
                }

                if (dgOnline.CurrentRow == null)
                {
                    return;
                }

                if (dgOnline.CurrentRow.Index < 0)
                {
                    return;
                }

                isStop = true;

                // Setting isStop first makes any running loader leave its loops at the next check.
                // A busy worker is not restarted here but flagged. Its RunWorkerCompleted handler
                // then starts it again for whatever row is current at that point, so quick clicks
                // end in one reload for the last row.
                if (isLogicOutput && tabControl1.SelectedTab == tabPage3)
                {
                    if (BackgroundWorker3 != null)
                    {
                        if (BackgroundWorker3.IsBusy)
                        {
                            isStartLoadOtherScene2 = true;
                            return;
                        }
                    }

                    // The table is cleared before the start, so the previous zone's rows are gone
                    // before the new ones arrive.
                    myScene3.dgvTable.Rows.Clear();
                    myScene3.clearAllSceneControl();
                    myScene3.ControCount = 0;
                    isStop = false;

                    // The zone ID sits in column 3 of the zone rows.
                    BackgroundWorker3.RunWorkerAsync(dgOnline[3, dgOnline.CurrentRow.Index].Value.ToString());
                }
                else
                {
                    if (backgroundWorker1 != null)
                    {
                        if (backgroundWorker1.IsBusy)
                        {
                            isStartLoadOtherScene = true;
                            return;
                        }
                    }

                    // The previous device's rows are cleared first. isStop is then cleared, and
                    // backgroundWorker1_DoWork clears it again.
                    myScene.dgvTable.Rows.Clear();
                    myScene.clearAllSceneControl();
                    myScene.ControCount = 0;
                    isStop = false;

                    // The device UID sits in hidden column 4.
                    backgroundWorker1.RunWorkerAsync(dgOnline[4, dgOnline.CurrentRow.Index].Value.ToString());

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing. The base Form disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 at the top holds the name labels, panel2 at the bottom holds the
        /// buttons, and pnlScene fills the rest with the list on the left and the tabs on the
        /// right. The tab order is device, scene, logic with the device tab selected. dgOnline is
        /// read-only and single-select by full row, with cl4 and cl5 hidden. pnlScene is added
        /// first, so it docks last and fills the space left by the two panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbSceneValue = new System.Windows.Forms.Label();
            this.lbS1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.pnlScene2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.dgOnline = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlScene.SuspendLayout();
            this.pnlScene2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbSceneValue);
            this.panel1.Controls.Add(this.lbS1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 34);
            this.panel1.TabIndex = 0;
            // 
            // lbSceneValue
            // 
            this.lbSceneValue.AutoSize = true;
            this.lbSceneValue.Location = new System.Drawing.Point(132, 9);
            this.lbSceneValue.Name = "lbSceneValue";
            this.lbSceneValue.Size = new System.Drawing.Size(77, 17);
            this.lbSceneValue.TabIndex = 4;
            this.lbSceneValue.Text = "                       ";
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(14, 9);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(80, 17);
            this.lbS1.TabIndex = 3;
            this.lbS1.Text = "Scene name:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnBind);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 32);
            this.panel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnClose.Location = new System.Drawing.Point(562, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(160, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBind
            // 
            this.btnBind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnBind.Location = new System.Drawing.Point(350, 3);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(160, 23);
            this.btnBind.TabIndex = 7;
            this.btnBind.Text = "Bind selected";
            this.btnBind.UseVisualStyleBackColor = false;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // pnlScene
            // 
            this.pnlScene.Controls.Add(this.pnlScene2);
            this.pnlScene.Controls.Add(this.pnlTitle);
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 34);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(1004, 615);
            this.pnlScene.TabIndex = 2;
            // 
            // pnlScene2
            // 
            this.pnlScene2.Controls.Add(this.tabControl1);
            this.pnlScene2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene2.Location = new System.Drawing.Point(302, 0);
            this.pnlScene2.Name = "pnlScene2";
            this.pnlScene2.Size = new System.Drawing.Size(702, 615);
            this.pnlScene2.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(702, 615);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Visible = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(694, 587);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device list";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(694, 587);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Scene list";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(694, 587);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Logic list";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.dgOnline);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(302, 615);
            this.pnlTitle.TabIndex = 1;
            // 
            // dgOnline
            // 
            this.dgOnline.AllowDrop = true;
            this.dgOnline.AllowUserToAddRows = false;
            this.dgOnline.AllowUserToDeleteRows = false;
            this.dgOnline.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgOnline.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOnline.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5});
            this.dgOnline.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOnline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgOnline.EnableHeadersVisualStyles = false;
            this.dgOnline.Location = new System.Drawing.Point(0, 0);
            this.dgOnline.MultiSelect = false;
            this.dgOnline.Name = "dgOnline";
            this.dgOnline.ReadOnly = true;
            this.dgOnline.RowHeadersVisible = false;
            this.dgOnline.RowHeadersWidth = 48;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgOnline.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowTemplate.Height = 23;
            this.dgOnline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOnline.Size = new System.Drawing.Size(302, 615);
            this.dgOnline.TabIndex = 51;
            this.dgOnline.SelectionChanged += new System.EventHandler(this.dgOnline_SelectionChanged);
            // 
            // cl1
            // 
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl1.DefaultCellStyle = dataGridViewCellStyle24;
            this.cl1.FillWeight = 63.59507F;
            this.cl1.HeaderText = "Subnet ID";
            this.cl1.MaxInputLength = 3;
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle25;
            this.cl2.FillWeight = 71.74185F;
            this.cl2.HeaderText = "Device ID";
            this.cl2.MaxInputLength = 3;
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl3.DefaultCellStyle = dataGridViewCellStyle26;
            this.cl3.FillWeight = 148.4013F;
            this.cl3.HeaderText = "Name";
            this.cl3.MaxInputLength = 20;
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            this.cl4.HeaderText = "Zone ID";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl4.Visible = false;
            // 
            // cl5
            // 
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl5.DefaultCellStyle = dataGridViewCellStyle27;
            this.cl5.HeaderText = "UID";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl5.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FrmBindGatewayDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 681);
            this.Controls.Add(this.pnlScene);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBindGatewayDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bind selected device to current scene";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBindGatewayDevice_FormClosed);
            this.Load += new System.EventHandler(this.FrmBindGatewayDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlScene.ResumeLayout(false);
            this.pnlScene2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
