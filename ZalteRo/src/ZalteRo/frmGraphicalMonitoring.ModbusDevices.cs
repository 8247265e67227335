/*
 * Lets the user build a Modbus meter from register rows in dgvModbusA and save it into
 * myGvpProject. It also adds bus devices picked from the online list, links two warning
 * checkboxes, and opens the group address window. Rows usually come from btnAddOnlyOne_Click. On
 * confirm, selectFunction decides the path: when it is set, the matching registers, slave id and
 * module are updated; when it is null, one single-phase device or three phase devices are created,
 * plus one ModbusSpk per row. Changes are recorded in myGvpProject.bIsNeedUpdate: index 3 after
 * module edits, 4 after device function changes and 6 after register changes.
 */
using ValdaRix.DevicesEntity;
using ModbusSpk = DeviceCommon.GVP.ModbusSpk;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGraphicalMonitoring : Form
    {
        private void btnSureAddModbusDevice_Click(object sender, EventArgs e)
        {
            // Only the Modbus tab is handled; on any other tab the click does nothing.
            if (tabControl3.SelectedTab.Name == "tabModbus")
            {
                // A non-null selectFunction means a device is being edited; null falls to the add
                // branch below.
                if (selectFunction != null)
                {
                    try
                    {
                        // Registers belong to a device through modbusId == DeviceGuid. For a
                        // three-phase meter each phase device owns only the registers whose rows
                        // named its channel, so editing phase A touches only A's registers.
                        List<ModbusSpk> tempSpk = myGvpProject.myModbusSpk.FindAll(p => p.modbusId == selectFunction.DeviceGuid);
                        for (int i = 0; i < dgvModbusA.Rows.Count; i++)
                        {
                            string sSpkName = dgvModbusA.Rows[i].Cells[clModbusSpkName.Index].Value.ToString();
                            string sReadOrWrite = dgvModbusA.Rows[i].Cells[clWirteOrRead.Index].Value.ToString();
                            // Rows are matched to registers by name alone. A row with no matching
                            // register is skipped, and with duplicate names only the first
                            // register found is updated.
                            ModbusSpk myTempSpk = tempSpk.Find(P => P.spkName == sSpkName);
                            if (myTempSpk != null)
                            {
                                // The start address cell holds hex text, so "1A" becomes 26. Text
                                // that is not hex throws and lands in the catch below, while rows
                                // already applied keep their new values.
                                myTempSpk.startAddress = Convert.ToInt64(dgvModbusA.Rows[i].Cells[clModbusStartAddress.Index].Value.ToString(), 16);
                                myTempSpk.dataNum = Convert.ToInt64(dgvModbusA.Rows[i].Cells[clModbusDataNum.Index].Value);
                                if (sReadOrWrite == "READ")
                                {
                                    myTempSpk.spkWrite = false;
                                    // A READ row with an empty division cell falls back to a
                                    // division of 1.
                                    if (dgvModbusA.Rows[i].Cells[clDivision.Index].Value != null)
                                        myTempSpk.division = Convert.ToInt32(dgvModbusA.Rows[i].Cells[clDivision.Index].Value.ToString());
                                    else
                                        myTempSpk.division = 1;

                                }
                                else
                                {
                                    myTempSpk.spkWrite = true;
                                    // A WRITE row with an empty write value cell falls back to 0.
                                    if (dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value != null)
                                        myTempSpk.writeValue = Convert.ToSingle(dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value);
                                    else
                                        myTempSpk.writeValue = 0;
                                }
                            }
                            // This is set on every loop pass, matched or not, so it stays unset
                            // only when the grid has no rows.
                            myGvpProject.bIsNeedUpdate[6] = true;
                        }
                        // Convert.ToByte accepts 0 to 255. "300" throws OverflowException, which
                        // is shown by the catch after the register edits have already been made.
                        Byte myBytSlaveId = Convert.ToByte(tbSlaveId.Text);
                        if (selectFunction.Bus_SubnetID != myBytSlaveId)
                        {
                            selectFunction.Bus_SubnetID = myBytSlaveId;
                            myGvpProject.bIsNeedUpdate[4] = true;
                        }
                        // The module is looked up by the selected function's ModuleGuid. If none
                        // is found, its name and address are left alone.
                        ModuleInfo tempModule = myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == selectFunction.ModuleGuid);
                        if (tempModule != null)
                        {
                            Boolean bIsUpdated = false;
                            if (tempModule.ModuleName != tbModbusDeviceName.Text)
                            {
                                tempModule.ModuleName = tbModbusDeviceName.Text;
                                bIsUpdated = true;
                            }
                            string sDeviceIPAddress = ipaddressModbus.UserControlText.ToString() + ":" + tbModbusPort.Text;
                            if (tempModule.ModuleIPaddress != sDeviceIPAddress)
                            {
                                tempModule.ModuleIPaddress = sDeviceIPAddress;
                                bIsUpdated = true;
                            }
                            // Index 3 is raised only when the name or the address really changed.
                            if (bIsUpdated)
                                myGvpProject.bIsNeedUpdate[3] = true;
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    //Add Device
                    try
                    {
                        // Checks run in the order name, slave id, port. Each failure shows a text
                        // read from the INI GVP section and leaves the project untouched.
                        if (tbModbusDeviceName.Text == "")
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00029", ""));
                            return;
                        }
                        if (tbSlaveId.Text == "")
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00030", ""));
                            return;
                        }
                        if (tbModbusPort.Text == "")
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00031", ""));
                            return;
                        }
                        // Both project lists are created on first use so the Add calls below have
                        // a target.
                        if (myGvpProject.responeObjBackFunction == null)
                            myGvpProject.responeObjBackFunction = new List<GraphicalMonitoringDevicesUpload>();
                        if (myGvpProject.myModbusSpk == null)
                            myGvpProject.myModbusSpk = new List<ModbusSpk>();
                        // In single-phase mode this object becomes the device itself. In
                        // three-phase mode it only holds a value until the row loop replaces it
                        // with a phase device.
                        GraphicalMonitoringDevicesUpload myTemp = new GraphicalMonitoringDevicesUpload();
                        myTemp.ProtocolStyle = 3;
                        // An empty returned guid means no module is available. The add stops
                        // before any device or register is created.
                        string sModuleGuid = AutoAddDeviceWhenAddFunction(3, null, 13);
                        if (sModuleGuid == "")
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00032", ""));
                            return;
                        }
                        // Index 0 is three-phase, matching btnAddOnlyOne_Click, and index 1 is
                        // single-phase. Any other index adds nothing but still reaches the index 4
                        // flag at the end.
                        if (comboBox2.SelectedIndex == 0)
                        {
                            // With no rows, no phase devices are created.
                            if (dgvModbusA.Rows.Count > 0)
                            {   //Add 3 Device of 3 Phase
                                // All three phases use the slave id as both subnet and device id.
                                // They are told apart only by Bus_Channel 1, 2 and 3, and they
                                // share the module guid.
                                GraphicalMonitoringDevicesUpload tempA = new GraphicalMonitoringDevicesUpload();
                                GraphicalMonitoringDevicesUpload tempB = new GraphicalMonitoringDevicesUpload();
                                GraphicalMonitoringDevicesUpload tempC = new GraphicalMonitoringDevicesUpload();
                                tempA.DeviceFunctionType = 8;
                                tempA.Bus_SubnetID = Convert.ToByte(tbSlaveId.Text);
                                tempA.Bus_DeviceID = Convert.ToByte(tbSlaveId.Text);
                                tempA.Bus_Channel = 1;
                                tempA.ProtocolStyle = 3;
                                tempA.ZoneGuid = sSelectAreaName;
                                tempA.SceneNumber = 25;
                                tempA.DeviceGuid = Guid.NewGuid().ToString();
                                tempA.ModuleGuid = sModuleGuid;
                                tempA.DeviceName = "A Phase";
                                tempA.NewAddOrNeedDelete = 2;
                                myGvpProject.responeObjBackFunction.Add(tempA);
                                // The list count after Add is passed, so the position handed over
                                // is the 1-based index of the new entry.
                                AddFunctionToDataGridview(tempA, myGvpProject.responeObjBackFunction.Count);
                                tempB.DeviceFunctionType = 8;
                                tempB.Bus_SubnetID = Convert.ToByte(tbSlaveId.Text);
                                tempB.Bus_DeviceID = Convert.ToByte(tbSlaveId.Text);
                                tempB.Bus_Channel = 2;
                                tempB.ProtocolStyle = 3;
                                tempB.ZoneGuid = sSelectAreaName;
                                tempB.SceneNumber = 25;
                                tempB.DeviceGuid = Guid.NewGuid().ToString();
                                tempB.ModuleGuid = sModuleGuid;
                                tempB.DeviceName = "B Phase";
                                tempB.NewAddOrNeedDelete = 2;
                                myGvpProject.responeObjBackFunction.Add(tempB);
                                AddFunctionToDataGridview(tempB, myGvpProject.responeObjBackFunction.Count);

                                tempC.DeviceFunctionType = 8;
                                tempC.Bus_SubnetID = Convert.ToByte(tbSlaveId.Text);
                                tempC.Bus_DeviceID = Convert.ToByte(tbSlaveId.Text);
                                tempC.Bus_Channel = 3;
                                tempC.ProtocolStyle = 3;
                                tempC.ZoneGuid = sSelectAreaName;
                                tempC.SceneNumber = 25;
                                tempC.DeviceGuid = Guid.NewGuid().ToString();
                                tempC.ModuleGuid = sModuleGuid;
                                tempC.DeviceName = "C Phase";
                                tempC.NewAddOrNeedDelete = 2;
                                myGvpProject.responeObjBackFunction.Add(tempC);
                                AddFunctionToDataGridview(tempC, myGvpProject.responeObjBackFunction.Count);
                                myGvpProject.bIsNeedUpdate[4] = true;
                                // Validation and register creation run row by row. A bad row at
                                // index 2 therefore leaves the registers from rows 0 and 1 in the
                                // project.
                                for (int i = 0; i < dgvModbusA.Rows.Count; i++)
                                {
                                    string sTempStart = dgvModbusA.Rows[i].Cells[clModbusStartAddress.Index].Value.ToString();
                                    string sTempNum = dgvModbusA.Rows[i].Cells[clModbusDataNum.Index].Value.ToString();
                                    // An empty start address or data count stops the add at this
                                    // row. Devices and registers added before this point stay in
                                    // the project, flagged for upload.
                                    if (sTempStart == "" || sTempNum == "")
                                    {
                                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00033", ""));
                                        return;
                                    }
                                    string sTempReadOrWrite = dgvModbusA.Rows[i].Cells[clWirteOrRead.Index].Value.ToString();
                                    if (sTempReadOrWrite == "READ")
                                    {
                                        // The default "1" is written back into the grid cell, so
                                        // the check below and the later division parse both see
                                        // "1" instead of null.
                                        if (dgvModbusA.Rows[i].Cells[clDivision.Index].Value == null)
                                        {
                                            dgvModbusA.Rows[i].Cells[clDivision.Index].Value = "1";
                                        }
                                        string sTempDivided = dgvModbusA.Rows[i].Cells[clDivision.Index].Value.ToString();
                                        if (sTempDivided == "")
                                        {
                                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00033", ""));
                                            return;
                                        }
                                    }
                                    else if (sTempReadOrWrite == "WRITE")
                                    {
                                        // Likewise, an empty write value cell is filled with "0"
                                        // in the grid before it is checked and parsed.
                                        if (dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value == null)
                                        {
                                            dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value = "0";
                                        }
                                        string sTempWrite = dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value.ToString();
                                        if (sTempWrite == "")
                                        {
                                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00033", ""));
                                            return;
                                        }
                                    }
                                    // "A" and "1" both map to phase A, because single-phase rows
                                    // from btnAddOnlyOne_Click carry "1". Any other text keeps
                                    // whatever myTemp held before: the previous row's phase
                                    // device, or the unadded object created before the mode check.
                                    string sTempChannel = dgvModbusA.Rows[i].Cells[clChannel.Index].Value.ToString();
                                    if (sTempChannel == "A" || sTempChannel == "1")
                                        myTemp = tempA;
                                    else if (sTempChannel == "B")
                                        myTemp = tempB;
                                    else if (sTempChannel == "C")
                                        myTemp = tempC;
                                    myTemp.DeviceType = 3332;
                                    //DeviceType = 3332 为3相表, 3333为单相表 
                                    ModbusSpk spk = new ModbusSpk();
                                    spk.modbusId = myTemp.DeviceGuid;
                                    spk.spkName = dgvModbusA.Rows[i].Cells[clModbusSpkName.Index].Value.ToString();
                                    spk.spkValue = dgvModbusA.Rows[i].Cells[clspkValue.Index].Value.ToString();
                                    // Only exact "READ" or "WRITE" set the direction fields; other
                                    // text leaves them as the ModbusSpk constructor set them.
                                    string sTempRW = dgvModbusA.Rows[i].Cells[clWirteOrRead.Index].Value.ToString();
                                    if (sTempRW == "READ")
                                    {
                                        spk.spkWrite = false;
                                        if (dgvModbusA.Rows[i].Cells[clDivision.Index].Value == null)
                                        {
                                            spk.division = 1;
                                        }
                                        else
                                            spk.division = Convert.ToInt32(dgvModbusA.Rows[i].Cells[clDivision.Index].Value.ToString());
                                    }
                                    else if (sTempRW == "WRITE")
                                    {
                                        spk.spkWrite = true;
                                        if (dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value == null)
                                        {
                                            spk.writeValue = 0;
                                        }
                                        else
                                            spk.writeValue = Convert.ToSingle(dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value.ToString());
                                    }
                                    // Hex again, e.g. "0100" becomes 256, while the data count
                                    // below is read as decimal.
                                    spk.startAddress = Convert.ToInt32(sTempStart, 16);
                                    spk.dataNum = Convert.ToInt32(sTempNum);
                                    myGvpProject.myModbusSpk.Add(spk);
                                    myGvpProject.bIsNeedUpdate[6] = true;
                                }
                            }
                        }
                        else if (comboBox2.SelectedIndex == 1)
                        {
                            // DeviceType is set before the row check, so with an empty grid the
                            // device gets a type but is never added to the project.
                            myTemp.DeviceType = 3333;
                            //DeviceType = 3332 为3相表, 3333为单相表 
                            if (dgvModbusA.Rows.Count >= 1)
                            {
                                // The single device uses the slave id as both subnet and device id
                                // with channel 1, the same layout as phase A.
                                myTemp.DeviceFunctionType = 8;
                                myTemp.Bus_SubnetID = Convert.ToByte(tbSlaveId.Text);
                                myTemp.Bus_DeviceID = Convert.ToByte(tbSlaveId.Text);
                                myTemp.Bus_Channel = 1;
                                myTemp.ZoneGuid = sSelectAreaName;
                                myTemp.SceneNumber = 25;
                                myTemp.DeviceGuid = Guid.NewGuid().ToString();
                                myTemp.ModuleGuid = sModuleGuid;
                                myTemp.DeviceName = "Functions";
                                myTemp.NewAddOrNeedDelete = 2;
                                myGvpProject.responeObjBackFunction.Add(myTemp);
                                AddFunctionToDataGridview(myTemp, myGvpProject.responeObjBackFunction.Count);
                                myGvpProject.bIsNeedUpdate[4] = true;
                                // This path does no empty-value checks. Empty start address text
                                // makes Convert.ToInt32 throw into the catch, leaving the device
                                // and any earlier registers in the project.
                                for (int i = 0; i < dgvModbusA.Rows.Count; i++)
                                {
                                    string sTempStart = dgvModbusA.Rows[i].Cells[clModbusStartAddress.Index].Value.ToString();
                                    string sTempNum = dgvModbusA.Rows[i].Cells[clModbusDataNum.Index].Value.ToString();
                                    ModbusSpk spk = new ModbusSpk();
                                    spk.modbusId = myTemp.DeviceGuid;
                                    spk.spkName = dgvModbusA.Rows[i].Cells[clModbusSpkName.Index].Value.ToString();
                                    spk.spkValue = dgvModbusA.Rows[i].Cells[clspkValue.Index].Value.ToString();
                                    string sTempRW = dgvModbusA.Rows[i].Cells[clWirteOrRead.Index].Value.ToString();
                                    if (sTempRW == "READ")
                                    {
                                        spk.spkWrite = false;
                                        if (dgvModbusA.Rows[i].Cells[clDivision.Index].Value == null)
                                        {
                                            spk.division = 1;
                                        }
                                        else
                                            spk.division = Convert.ToInt32(dgvModbusA.Rows[i].Cells[clDivision.Index].Value.ToString());
                                    }
                                    else if (sTempRW == "WRITE")
                                    {
                                        spk.spkWrite = true;
                                        if (dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value == null)
                                        {
                                            spk.writeValue = 0;
                                        }
                                        else
                                            spk.writeValue = Convert.ToSingle(dgvModbusA.Rows[i].Cells[clModbusWriteValue.Index].Value.ToString());
                                    }
                                    spk.startAddress = Convert.ToInt32(sTempStart, 16);
                                    spk.dataNum = Convert.ToInt32(sTempNum);
                                    myGvpProject.myModbusSpk.Add(spk);
                                    myGvpProject.bIsNeedUpdate[6] = true;
                                }
                            }
                        }
                        // Set on every path that gets past validation, including the case where no
                        // mode branch ran.
                        myGvpProject.bIsNeedUpdate[4] = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Removes the current row from whichever of the three grid pages is selected. Only the
        /// grid changes; registers already saved in the project stay.
        /// </summary>
        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (tabModbusPages.SelectedTab == tabModbusA)
            {
                int iRowIndex = dgvModbusA.CurrentRow.Index;
                dgvModbusA.Rows.RemoveAt(iRowIndex);
            }
            else if (tabModbusPages.SelectedTab == tabModbusB)
            {
                int iRowIndex = dgvModbusB.CurrentRow.Index;
                dgvModbusB.Rows.RemoveAt(iRowIndex);
            }
            else if (tabModbusPages.SelectedTab == tabModbusC)
            {
                int iRowIndex = dgvModbusC.CurrentRow.Index;
                dgvModbusC.Rows.RemoveAt(iRowIndex);
            }
        }

        private void dgvModbusA_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// A READ row may edit division but not the write value, and a WRITE row the reverse. The
        /// empty catch covers the moments when there is no current row or its cell is still empty.
        /// </summary>
        private void dgvModbusA_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                string sReadOrWrite = dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clWirteOrRead.Index].Value.ToString();
                if (sReadOrWrite == "WRITE")
                {
                    dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clDivision.Index].ReadOnly = true;
                    dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clModbusWriteValue.Index].ReadOnly = false;
                }
                else if (sReadOrWrite == "READ")
                {
                    dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clDivision.Index].ReadOnly = false;
                    dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clModbusWriteValue.Index].ReadOnly = true;
                }
            }
            catch { }
        }

        private void dgvModbusA_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvModbusA.Rows.Count <= 0) return;
                // Column 3 is the read/write column in the row layout used by btnAddOnlyOne_Click
                // (name, channel, value, direction, start, count). The locks are applied to
                // CurrentRow, not to e.RowIndex.
                if (e.ColumnIndex == 3)
                {
                    string sReadOrWrite = dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clWirteOrRead.Index].Value.ToString();
                    if (sReadOrWrite == "WRITE")
                    {
                        dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clDivision.Index].ReadOnly = true;
                        dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clModbusWriteValue.Index].ReadOnly = false;
                    }
                    else if (sReadOrWrite == "READ")
                    {
                        dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clDivision.Index].ReadOnly = false;
                        dgvModbusA.Rows[dgvModbusA.CurrentRow.Index].Cells[clModbusWriteValue.Index].ReadOnly = true;
                    }
                }
            }
            catch { }
        }

        private void btnAddOnlyOne_Click(object sender, EventArgs e)
        {
            try
            {
                // A direction must be chosen first; otherwise a message is shown and no row is
                // added.
                if (cbModbusWirteOrRead.SelectedIndex < 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00028", ""));
                    return;
                }
                // The start address box is hex, and bad text throws into the empty catch, so no
                // row is added and no message is shown.
                int iStartAddress = Convert.ToInt32(tbStartAddress.Text.ToString(), 16);
                // The register type is found by the name shown in cbSpkTypeFunctions. With no
                // match, nothing is added.
                DeviceCommon.GVP.SpkTypeReplyObj myTempSpkfunction = mySpkType.ReplyObject.Find(P => P.spkName == cbSpkTypeFunctions.Text);
                if (myTempSpkfunction != null)
                {
                    string sTempStr = "READ";
                    // Index 0 is READ and index 1 is WRITE; any other index keeps the READ
                    // default.
                    if (cbModbusWirteOrRead.SelectedIndex == 0)
                    {
                        sTempStr = "READ";
                    }
                    else if (cbModbusWirteOrRead.SelectedIndex == 1)
                    {
                        sTempStr = "WRITE";
                    }
                    Boolean bTempIs3Phase = false;
                    if (comboBox2.SelectedIndex == 0)
                    {
                        bTempIs3Phase = true;
                    }
                    // Single-phase rows use channel "1", which the confirm handler maps to the A
                    // device.
                    string sChannel = "A";
                    if (!bTempIs3Phase)
                    {
                        sChannel = "1";
                    }
                    // The start address is written back as hex with at least two digits, and the
                    // data count is always "2".
                    object[] rowObject = { myTempSpkfunction.spkName, sChannel, myTempSpkfunction.spkValue, sTempStr, iStartAddress.ToString("X2"), "2" };
                    dgvModbusA.Rows.Add(rowObject);
                    // Each phase takes the next address. A start of "0F" (15) gives rows "0F",
                    // "10" and "11" for A, B and C.
                    iStartAddress++;
                    if (bTempIs3Phase)
                    {
                        rowObject = new object[] { myTempSpkfunction.spkName, "B", myTempSpkfunction.spkValue, sTempStr, iStartAddress.ToString("X2"), "2" };
                        dgvModbusA.Rows.Add(rowObject);
                        iStartAddress++;
                        rowObject = new object[] { myTempSpkfunction.spkName, "C", myTempSpkfunction.spkValue, sTempStr, iStartAddress.ToString("X2"), "2" };
                        dgvModbusA.Rows.Add(rowObject);
                        iStartAddress++;
                    }
                }
            }
            catch { }
        }

        private void btnAddOtherDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Any box that is not a number from 0 to 255 throws into the empty catch, and
                // nothing is added.
                Byte bytOtherDeviceSub = Convert.ToByte(tbOtherDeviceSub.Text);
                Byte bytOtherDeviceDev = Convert.ToByte(tbOtherDeviceDev.Text);
                Byte bytUVNo = Convert.ToByte(tbOtherDeviceUVNo.Text);
                string sRemark = tbOtherDeviceRemark.Text;
                // The device must appear in CsConst.myOnlines with the same subnet and device id;
                // otherwise the INI message 00034 is shown.
                DevOnLine myLineDev = CsConst.myOnlines.Find(P => P.bytSub == bytOtherDeviceSub && P.bytDev == bytOtherDeviceDev);
                if (myLineDev != null)
                {
                    if (myGvpProject.responeObjBackFunction == null)
                        myGvpProject.responeObjBackFunction = new List<GraphicalMonitoringDevicesUpload>();
                    //Add to Module
                    string sModuleGuid = AutoAddDeviceWhenAddFunction(0, myLineDev, 1);
                    string sModuleIpAddress = myLineDev.strIP;
                    //Add to Device
                    GraphicalMonitoringDevicesUpload tempModule = new GraphicalMonitoringDevicesUpload();
                    tempModule.DeviceType = 25600; //OtherModule V1
                    tempModule.DeviceFunctionType = 10;
                    tempModule.Bus_SubnetID = bytOtherDeviceSub;
                    tempModule.Bus_DeviceID = bytOtherDeviceDev;
                    tempModule.Bus_Channel = bytUVNo;
                    tempModule.ZoneGuid = sSelectAreaName;
                    tempModule.SceneNumber = 25;
                    tempModule.DeviceGuid = System.Guid.NewGuid().ToString();
                    tempModule.ModuleGuid = sModuleGuid;
                    if (sRemark == "")
                    {
                        // With no remark, the name comes from the online device, e.g. name "Panel"
                        // with UV 5 gives "Panel-UV-5".
                        sRemark = myLineDev.DevName + "-UV-" + bytUVNo.ToString();
                    }
                    tempModule.DeviceName = sRemark;
                    tempModule.NewAddOrNeedDelete = 2;
                    // An existing function is a possible duplicate when channel, device id, subnet
                    // id and DeviceType all match.
                    GraphicalMonitoringDevicesUpload myGvpDevice = myGvpProject.responeObjBackFunction.Find(P => P.Bus_Channel == tempModule.Bus_Channel && P.Bus_DeviceID == tempModule.Bus_DeviceID && P.Bus_SubnetID == tempModule.Bus_SubnetID && tempModule.DeviceType == P.DeviceType);
                    // The module is matched by the online device's IP under the current remote
                    // gateway home id.
                    ModuleInfo myGvpModule = myGvpProject.responeObjBackModules.Find(p => p.ModuleIPaddress == sModuleIpAddress && p.ModuleNetworkClientID == CsConst.sCurrentGvpRemoteGatewayHomeId);
                    // The add is refused only when the matching function already belongs to that
                    // same module. In every other case, including a match under a different
                    // module, the function is added.
                    if (myGvpDevice != null && myGvpModule != null)
                    {
                        if (myGvpDevice.ModuleGuid == myGvpModule.ModuleGuid)
                        {
                            MessageBox.Show(sModuleIpAddress + "  " + tempModule.Bus_SubnetID.ToString() + "-" + tempModule.Bus_DeviceID.ToString() + "'s Channel " + tempModule.Bus_Channel.ToString() + " is Existed");
                        }
                        else
                        {
                            //Add to Device
                            myGvpProject.responeObjBackFunction.Add(tempModule);
                            AddFunctionToDataGridview(tempModule, myGvpProject.responeObjBackFunction.Count);
                        }
                    }
                    else
                    {
                        //Add to Device
                        myGvpProject.responeObjBackFunction.Add(tempModule);
                        AddFunctionToDataGridview(tempModule, myGvpProject.responeObjBackFunction.Count);
                    }
                    // Index 4 is raised after any found online device, including the duplicate
                    // case where nothing was added.
                    myGvpProject.bIsNeedUpdate[4] = true;
                }
                else
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00034", ""));
                }
            }
            catch { }
        }
        private void cbOtherDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void cbdataType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void btnStatistical_Click(object sender, EventArgs e)
        {
            try
            {
                // An open window named "frmKnxGroupAddressList" is reused instead of opening a
                // second copy.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "frmKnxGroupAddressList")
                    {
                        // Turning TopMost on and then off brings the window in front of others
                        // without leaving it pinned there.
                        f.TopMost = true;
                        f.WindowState = FormWindowState.Normal;
                        f.Activate();
                        f.TopMost = false;
                        return;
                    }

                }
                frmKnxGroupAddressList ff = new frmKnxGroupAddressList();

                ff.Show();
            }
            catch { }

        }



        private void chbWarningVAddressUp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With function index 8, the voltage and plain warning checkboxes mirror each
                // other. WinForms raises CheckedChanged only when the value changes, so the
                // mirroring stops after one hop.
                if (cbFunction.SelectedIndex == 8)
                {
                    if (chbWarningVAddressUp.Checked)
                    {
                        chbWarningAddressUp.Checked = true;
                    }
                    else
                    {
                        chbWarningAddressUp.Checked = false;
                    }
                }
                // The address entry is enabled only while its checkbox is checked.
                eibWarningVAddressUp.Enabled = chbWarningVAddressUp.Checked;
            }
            catch { }
        }

        private void chbWarningAddressUp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // The same mirroring runs in the other direction, so either box can drive the
                // pair.
                if (cbFunction.SelectedIndex == 8)
                {
                    if (chbWarningAddressUp.Checked)
                    {
                        chbWarningVAddressUp.Checked = true;
                    }
                    else
                    {
                        chbWarningVAddressUp.Checked = false;
                    }
                }
                eibWarningAddressUp.Enabled = chbWarningAddressUp.Checked;
            }
            catch { }
        }

        private void dgvBusOtherModule_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on the dirty state makes an edited cell, such as a checkbox, report its
            // new value at once instead of only when the cell loses focus.
            dgvBusOtherModule.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void pnMeter_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on an explicit Dispose call, and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
