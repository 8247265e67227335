/*
 * Turns the devices and channels checked in the bus tree into function entries for the monitoring
 * project and looks up gateway information over the bus. The add handler finds each checked root
 * node's online device in CsConst.myOnlines, makes sure the project has a distribution box list,
 * and registers the device's module through AutoAddDeviceWhenAddFunction. Only then does it walk
 * the checked child channels. For each channel it derives a DeviceType code and a
 * DeviceFunctionType from the list the device type belongs to, fills in the bus address and module
 * link, and appends the entry to myGvpProject.responeObjBackFunction and the grid unless a
 * matching entry already exists under the same module. The gateway helper sends two bus commands
 * in sequence and returns 32 reply bytes as a string, or an empty string when nothing matches or a
 * send fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaRix;
using ValdaRix.DevicesEntity;

namespace ZalteRo
{
    public partial class frmGraphicalMonitoring : Form
    {
        /// <summary>
        ///  添加设备
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            // Only the bus tab is handled; on any other tab the click does nothing.
            if (tabControl3.SelectedTab.Name == "tabBus")
            {
                if (this.tvDevices.Nodes == null)
                    return;

                try
                {
                    // Creates the function list on first use, so the Find and Add calls below
                    // always have a list to work on.
                    if (myGvpProject.responeObjBackFunction == null)
                        myGvpProject.responeObjBackFunction =
                            new List<GraphicalMonitoringDevicesUpload>();

                    // Counts root devices whose module registration returned an empty guid. The
                    // total is reported once after the loop instead of one message per device.
                    int iCount = 0;
                    // Each root node stands for one online device and its child nodes for that
                    // device's channels. Unchecked roots are skipped entirely.
                    foreach (TreeNode rootNode in this.tvDevices.Nodes)
                    {
                 
                        if (rootNode.Checked == true)
                        {
                            // Clears the red mark from an earlier failed attempt before this
                            // device is tried again.
                            rootNode.BackColor = Color.White;

                            if (rootNode.Nodes != null)
                            {
                                int iSelectDeviceId = 0;
                                // The root node's Name holds the device index used in
                                // CsConst.myOnlines. A non-numeric name throws here, and the outer
                                // catch then ends the whole loop, so later roots are not
                                // processed.
                                iSelectDeviceId = Convert.ToInt32(rootNode.Name);
                                int iDvalue = iSelectDeviceId;
                            
                                DevOnLine tmpDevice = null;
                                if (CsConst.myOnlines.Find(P => P.intDIndex == iDvalue) != null)
                                {
                                  tmpDevice=  CsConst.myOnlines.Find(P => P.intDIndex == iDvalue);
                                }

                                // A device no longer in the online list is skipped. That skip also
                                // bypasses the energy panel check at the end of the root loop.
                                if (tmpDevice == null)
                                {
                                    continue;
                                }
                                int channel = 0;
                                // Runs before the module is registered, so the project always has
                                // at least one distribution box when functions are added.
                                AutoAddDbBoxWhenAddFunction(tmpDevice);
                                // Every channel entry is linked to the module guid returned here.
                                // An empty result means the device could not be registered, so
                                // none of its channels are added and the root is marked red.
                                string tempSendToModuleGuid = AutoAddDeviceWhenAddFunction(0, tmpDevice, channel);
                                if (tempSendToModuleGuid == "")
                                {
                                    iCount++;
                                    rootNode.BackColor= Color.Red;
                                    continue;
                                }

                                // The IP is used later to find the project module for the
                                // duplicate check and in the "is Existed" message.
                                string currModuleIPaddress = tmpDevice.strIP;

                                foreach (TreeNode rootchildNode in rootNode.Nodes)
                                {
                          
                                    // Only checked channels are turned into entries. Each one is
                                    // unchecked after processing, so clicking again does not
                                    // re-add it.
                                    if (rootchildNode.Checked == true)
                                    {

                                        channel++;

                                        GraphicalMonitoringDevicesUpload tempModule = new GraphicalMonitoringDevicesUpload();//临时容器

                                        //这里是判断通过设备类型 算出来的
                                        int chm = tmpDevice.DeviceType;

                                        // Bus channel defaults to 1. Non-RCU devices take the
                                        // channel number from the child node's Name. RCU (hotel
                                        // mix) devices parse it from a hex code further down.
                                        int channelInHotelmix = 1;

                                        if (HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(chm) == false)
                                        {
                                            channelInHotelmix = Convert.ToInt32(rootchildNode.Name);
                                        }

                                        // The value stays 2 when no branch below matches the
                                        // device type, and DeviceType then keeps the value a new
                                        // entry starts with. The branches are tested in order, and
                                        // the first list that contains the type decides.
                                        tempModule.DeviceFunctionType = 2;
                                        // Dimmers and DMX modules pick a light code from the
                                        // channel text. The enum member name plus a dash (for
                                        // example "rgb-") is searched for. "rgbw-" does not
                                        // contain "rgb-", so RGBW channels reach their own branch.
                                        // Any text mentioning "dali" is treated like CCT.
                                        if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(chm) || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(chm))
                                        {
                                            if (rootchildNode.Text.Contains(string.Format("{0}-", CommonEnum.DeviceConfigLargeAndSmallType.LightSmallType.rgb)))
                                            {
                                                tempModule.DeviceType = 0x0103;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", CommonEnum.DeviceConfigLargeAndSmallType.LightSmallType.cct)) ||
                                                     rootchildNode.Text.Contains("dali"))
                                            {
                                                tempModule.DeviceType = 0x0102;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", CommonEnum.DeviceConfigLargeAndSmallType.LightSmallType.rgbw)))
                                            {
                                                tempModule.DeviceType = 0x0104;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", CommonEnum.DeviceConfigLargeAndSmallType.LightSmallType.button)))
                                            {
                                                tempModule.DeviceType = 0x0101;
                                            }
                                            else
                                            {
                                                tempModule.DeviceType = 0x0100;
                                            }
                                            tempModule.DeviceFunctionType = 2;
                                        }
                                        else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(chm) || DryContactDeviceType.WirelessMS04WithRelayChn.Contains(chm))
                                        {
                                            tempModule.DeviceType = 0x0101;

                                            if (RelayDeviceTypeList.RelayDeviceTypeWithCurrentDetact.Contains(chm))
                                            {
                                                tempModule.DeviceType = 0x010C;
                                            }
                                            tempModule.DeviceFunctionType = 1;
                                        }
                                        else if (CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(chm) && chm != 0x25EA && chm != 0x25EB)//停用8UAC
                                        {
                                            tempModule.DeviceType = 0x0202;

                                            if (CurtainDeviceTypeList.RollerCurtainDeviceType.Contains(chm))
                                            {
                                                tempModule.DeviceType = 0x0201;
                                            }
                                            else if (CurtainDeviceTypeList.NormalMotorCurtainDeviceType.Contains(chm) || CurtainDeviceTypeList.TalvoLioCurtainDeviceType.Contains(chm))
                                            {
                                                tempModule.DeviceType = 0x0200;
                                            }

                                            tempModule.DeviceFunctionType = 3;
                                        
                                        }
                                        else if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(chm))
                                        {
                                            tempModule.DeviceType = 0x0800;
                                            tempModule.DeviceFunctionType = 13;
                                        }
                                        else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(chm) 
                                            || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(chm) 
                                            || tmpDevice.DeviceType == 0xE2C8 | tmpDevice.DeviceType == 0xE2C9)//兼容iraccDA以及M800A
                                        {
                                            tempModule.DeviceType = 0x0700;
                                            tempModule.DeviceFunctionType = 4;

                                        }

                                        else if (DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists.Contains(chm)
                                            || EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(chm))
                                        {
                                            /*数字电表 手动来加*/
                                            tempModule.DeviceType = 0x0D00;
                                            tempModule.DeviceFunctionType = 8;

                                        }
                                        else if (Twelvein1DeviceTypeList.RENVETO12in1DeviceType.Contains(chm)
                                    |Sensor_8In1DeviceTypeList.RENVETO8in1DeviceType.Contains(chm)
                                    |Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(chm)
                                    |DralatoSensorDeviceTypeList.DralatoSensorDeviceType.Contains(chm)
                                    |Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(chm) || chm == 0x25EA|| chm == 0x25EB)
                                        {
                                            // bytSimpleParam is read as triples of high byte, low
                                            // byte and channel count. The triple whose running
                                            // channel range contains the child's index gives the
                                            // code. Example: {0x05,0x02,3, 0x05,0x04,2} with index
                                            // 4: the first triple covers 0–2, the sum becomes 3,
                                            // the second covers 3–4, so DeviceType = 0x05*256+0x04
                                            // = 0x0504. If bytSimpleParam is null or the index is
                                            // past every range, DeviceType is left unset.
                                            if (tmpDevice.bytSimpleParam != null)
                                            {
                                                int iProfileLength = tmpDevice.bytSimpleParam.Length / 3;
                                                int iSumChannel = 0;

                                                // Convert.ToByte throws for an index above 255. The
                                                // outer catch then stops the whole handler.
                                                int iClickItem = Convert.ToByte(rootchildNode.Index.ToString());
                                                byte bytDev = 0;
                                                byte bytSub = 0;

                                                for (int i = 0; i < iProfileLength; i++)
                                                {
                                                    if (iClickItem >= iSumChannel && 
                                                        iClickItem < iSumChannel + 
                                                        tmpDevice.bytSimpleParam[i * 3 + 2])

                                                    {
                                                        bytDev = tmpDevice.bytSimpleParam[i * 3];
                                                        bytSub = tmpDevice.bytSimpleParam[i * 3 + 1];

                                                        tempModule.DeviceType = bytDev * 256 + bytSub;
                                                        break;
                                                    }

                                                    iSumChannel += tmpDevice.bytSimpleParam[i * 3 + 2];
                                                }
                                            }

                                            // Sensors default to function type 9. Device type
                                            // 0x0500 overrides it to 11, and 0x25EA/0x25EB
                                            // override it to 3.
                                            tempModule.DeviceFunctionType = 9;
                                            if (chm == 0x0500)
                                            {
                                                tempModule.DeviceFunctionType = 11;//plc
                                            }

                                            if (chm == 0x25EA || chm == 0x25EB)
                                            {
                                                tempModule.DeviceFunctionType = 3;
                                            }

                                        }
                                        else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(chm))
                                        {
                                            // Type 0x0483 and type 0x0432 each map to one fixed
                                            // code. RS232 devices with curtain support resolve
                                            // their code from bytSimpleParam with the same triple
                                            // walk as the sensors. Any other RS232 type keeps
                                            // function type 2 with no DeviceType set.
                                            if (chm == 0x0483)
                                            {
                                                tempModule.DeviceType = 0x1400;
                                                tempModule.DeviceFunctionType = 17;
                                            }
                                            else if (chm == 0x0432)
                                            {
                                                tempModule.DeviceType = 0x1300;
                                                tempModule.DeviceFunctionType = 5;
                                            }
                                            else if (Rs232DeviceTypeList.RS232DeviceListHasCurtain.Contains(chm))
                                            {
                                                if (tmpDevice.bytSimpleParam != null)
                                                {
                                                    int iProfileLength = tmpDevice.bytSimpleParam.Length / 3;
                                                    int iSumChannel = 0;

                                                    int iClickItem = Convert.ToByte(rootchildNode.Index.ToString());
                                                    byte bytDev = 0;
                                                    byte bytSub = 0;

                                                    for (int i = 0; i < iProfileLength; i++)
                                                    {
                                                        if (iClickItem >= iSumChannel && iClickItem < iSumChannel + tmpDevice.bytSimpleParam[i * 3 + 2])

                                                        {
                                                            bytDev = tmpDevice.bytSimpleParam[i * 3];
                                                            bytSub = tmpDevice.bytSimpleParam[i * 3 + 1];

                                                            tempModule.DeviceType = bytDev * 256 + bytSub;
                                                            break;
                                                        }

                                                        iSumChannel += tmpDevice.bytSimpleParam[i * 3 + 2];
                                                    }
                                                }

                                                tempModule.DeviceFunctionType = 3;
                                            }
                                        }
                                        else if (HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(chm))
                                        {
                                            // The RCU child Name is a hex code of at least six
                                            // characters: kind, loop type, then channel. Example
                                            // "010105": kind 1 (light), loop type 1 gives 0x0101,
                                            // and the channel is 5. Shorter names throw and are
                                            // caught by the outer catch. Light loop types other
                                            // than 0 or 1 leave DeviceType unset.
                                            string strTempChannelByte = rootchildNode.Name;
                                            byte iKind = Convert.ToByte(strTempChannelByte.Substring(0, 2), 16);
                                            byte iLoopType = Convert.ToByte(strTempChannelByte.Substring(2, 2), 16);
                                            channelInHotelmix = Convert.ToInt32(strTempChannelByte.Substring(4, 2), 16);
                                            if (iKind == 1)
                                            {
                                                //灯光
                                                tempModule.DeviceFunctionType = 2;
                                                if (iLoopType == 0)
                                                {
                                                    tempModule.DeviceType = 0x0100;
                                                }
                                                else if (iLoopType == 1)
                                                {
                                                    tempModule.DeviceType = 0x0101;
                                                }
                                            }
                                            else if (iKind == 2)
                                            {
                                                //窗帘
                                                tempModule.DeviceType = 0x0202;
                                                tempModule.DeviceFunctionType = 3;
                                            }
                                            else if (iKind == 7)
                                            {
                                                //暖通
                                                tempModule.DeviceType = 0x0700;
                                                tempModule.DeviceFunctionType = 4;
                                            }

                                        }
                                        else if (Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(chm))
                                        {
                                            // MSOUT channels are told apart by the label prefix in
                                            // the node text. A label matching none of these
                                            // prefixes keeps function type 9 with no DeviceType
                                            // set.
                                            if (rootchildNode.Text.Contains(string.Format("{0}-", "Temperature")))
                                            {
                                                tempModule.DeviceType = 0x0502;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", "LUX")))
                                            {
                                                tempModule.DeviceType = 0x0504;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", "Humidity")))
                                            {
                                                tempModule.DeviceType = 0x0503;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", "MMW")))
                                            {
                                                tempModule.DeviceType = 0x0508;
                                            }
                                            else if (rootchildNode.Text.Contains(string.Format("{0}-", "Dry Contact")))
                                            {
                                                tempModule.DeviceType = 0x0500;
                                            }


                                            tempModule.DeviceFunctionType = 9;
                                        }
                                        else if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(chm))
                                        {
                                            tempModule.DeviceType = 0x0400;//默认添加通道1 传感器编号1
                                            tempModule.DeviceFunctionType = 11; //plc
                                        }
                                        /*******************************************************************************/
                                        tempModule.Bus_SubnetID = tmpDevice.bytSub;
                                        tempModule.Bus_DeviceID = tmpDevice.bytDev;
                                        if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(chm))
                                        {
                                            // For non-RCU devices, a channel name above 240 stops
                                            // the channel loop for this device. That channel and
                                            // every later checked channel are not added and stay
                                            // checked.
                                            if (Convert.ToInt16(rootchildNode.Name.ToString()) > 240)
                                            {
                                                break;
                                            }
                                        }

                                        // Convert.ToByte requires the channel to fit in 0–255. The
                                        // check above keeps non-RCU values at 240 or below.
                                        tempModule.Bus_Channel = Convert.ToByte(channelInHotelmix);
                                        tempModule.ZoneGuid = sSelectAreaName;
                                        tempModule.SceneNumber = 25; //状态反馈 =25
                                        // Each entry gets a fresh guid, even when the same channel
                                        // is added again.
                                        tempModule.DeviceGuid = Guid.NewGuid().ToString();
                                        tempModule.ModuleGuid = tempSendToModuleGuid;
                                        tempModule.DeviceName = rootchildNode.Text;
                                        tempModule.NewAddOrNeedDelete = 2;

                                        // An existing entry counts as a match only when subnet,
                                        // device, channel and DeviceType all agree. The same
                                        // channel with a different type code is not a match.
                                        GraphicalMonitoringDevicesUpload tempadd = myGvpProject.responeObjBackFunction.Find(p => p.Bus_Channel == tempModule.Bus_Channel && p.Bus_DeviceID == tempModule.Bus_DeviceID && p.Bus_SubnetID == tempModule.Bus_SubnetID && tempModule.DeviceType == p.DeviceType);
                                        // With a remote gateway home id, the module is matched by
                                        // IP and network client id. Without one, it is matched by
                                        // IP plus the bus subnet and device number.
                                        ModuleInfo m = myGvpProject.responeObjBackModules.Find(p => p.ModuleIPaddress == currModuleIPaddress
                                        && p.ModuleNetworkClientID == CsConst.sCurrentGvpRemoteGatewayHomeId);
                                        if (CsConst.sCurrentGvpRemoteGatewayHomeId == null)
                                        {
                                            m = myGvpProject.responeObjBackModules.Find(p => p.ModuleIPaddress == currModuleIPaddress && p.ModuleDeviceNumber == tempModule.Bus_DeviceID && p.ModuleSubnet == tempModule.Bus_SubnetID);
                                        }

                                        // The entry is rejected only when a matching entry exists
                                        // and it belongs to the module found above. Example: if
                                        // the match points to module guid X and the lookup also
                                        // finds X, a message is shown. If the lookup finds Y or
                                        // nothing, the entry is appended anyway.
                                        if (tempadd != null && m != null)
                                        {
                                            if (tempadd.ModuleGuid == m.ModuleGuid)
                                            {
                                                MessageBox.Show(currModuleIPaddress + "  " + tempModule.Bus_SubnetID.ToString() + "-" + tempModule.Bus_DeviceID.ToString() + "'s Channel " + tempModule.Bus_Channel.ToString() + " is Existed");
                                            }
                                            else
                                            {
                                                myGvpProject.responeObjBackFunction.Add(tempModule);
                                                // The list count after appending is the 1-based
                                                // position of the new entry, and it is passed along
                                                // with the entry to the grid.
                                                AddFunctionToDataGridview(tempModule, myGvpProject.responeObjBackFunction.Count);
                                            }
                                        }
                                        else
                                        {
                                            myGvpProject.responeObjBackFunction.Add(tempModule);
                                            AddFunctionToDataGridview(tempModule, myGvpProject.responeObjBackFunction.Count);
                                        }
                                        // Also runs when the entry was rejected as existing, so a
                                        // rejected channel is not offered again on the next click.
                                        rootchildNode.Checked = false;

                                    }
                                }

                                // Set once the device is registered, even if no channel was added.
                                myGvpProject.bIsNeedUpdate[4] = true;
                            }

                            // This part runs for checked roots that were not skipped earlier. It
                            // looks the device up again by the same index.
                            int iSelectDeviceId2 = 0;

                            iSelectDeviceId2 = Convert.ToInt32(rootNode.Name.ToString());
                            int iDvalue2 = iSelectDeviceId2;
                            DevOnLine tmpDevice2 = null;
                            if (CsConst.myOnlines.Find(P => P.intDIndex == iDvalue2) != null)
                            {
                                tmpDevice2 = CsConst.myOnlines.Find(P => P.intDIndex == iDvalue2);
                            }
                            if (tmpDevice2 != null)
                            {
                                int chm = tmpDevice2.DeviceType;

                                //only the device can read efficiency we allow them to set it
                                if (EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(chm))
                                {
                                    pnlEnergyModulesChannelsCountSetting.Visible = true;
                                }
                                else
                                {
                                    rootNode.Checked = false;
                                }
                            }
                        }
                    }

                    // Reports how many devices failed module registration so they can be added
                    // again.
                    if (iCount > 0)
                    {
                        MessageBox.Show("共有" + iCount.ToString() + "个设备无回复 暂无添加 请重新添加");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the handler. Entries appended before the failure stay in
                    // the list and the grid.
                    Debug.WriteLine(ex.ToString());
                }
            }
        }



        /// <summary>
        /// Looks for an online device at sIp that is in the new-MQTT-server gateway list and is not
        /// type 0x11F7. It returns the 32 bytes from a 0x302E reply, converted with
        /// HDLPF.Byte2String, when the 0x3007 reply carries the value 5. Otherwise it returns an
        /// empty string.
        /// </summary>
        string ReadBelongGatewayRemoveTypeAndClientId(string sIp)
        {
            string strJsonCurrentModuleInfo = "";
            // Without an online list there is nothing to query.
            if (CsConst.myOnlines == null)
                return strJsonCurrentModuleInfo;

            for (int i = 0; i < CsConst.myOnlines.Count; i++)
            {
                //查找对应在线字典里面IP地址与匹配上的IP且模块是WF2的
                if (CsConst.myOnlines[i].strIP == sIp && GatewayDeviceTypeList.IPModuleWithNewMqttServerSet.Contains(CsConst.myOnlines[i].DeviceType)
                    &&CsConst.myOnlines[i].DeviceType!=0x11F7)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    // Command 0x3007 is sent with an empty payload. The reply is read from the
                    // shared receive buffer CsConst.myReceiveTmp.myRevBuf.
                    byte[] tempSend2ModuleMessageOperate = new byte[0];
                    if (CsConst.mySends.AddBufToSndList(tempSend2ModuleMessageOperate, 0x3007, CsConst.myOnlines[i].bytSub,
                        CsConst.myOnlines[i].bytDev,
                        false, true, true) == true)
                    {
                        // Byte 25 of the reply is the value tested below. The second command is
                        // only sent when that value is 5.
                        byte iRemoveType =CsConst.myReceiveTmp.myRevBuf[25];
                        // Pauses before the second send.
                        HDLUDP.TimeBetwnNext(50);
                        

                        if (iRemoveType == 5)
                        {
                            if (CsConst.mySends.AddBufToSndList(null, 0x302E, CsConst.myOnlines[i].bytSub, CsConst.myOnlines[i].bytDev, false, true, true) == true)
                            {
                                tempSend2ModuleMessageOperate = new byte[32];
                                // Takes 32 bytes starting at offset 25 of the 0x302E reply and
                                // converts them to the returned string.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, tempSend2ModuleMessageOperate, 0, tempSend2ModuleMessageOperate.Length);


                                strJsonCurrentModuleInfo = HDLPF.Byte2String(tempSend2ModuleMessageOperate);
                                return strJsonCurrentModuleInfo;

                            }
                        }


                    }
                    else
                    {
                        // A failed first send ends the search at once with an empty string, even
                        // if later online entries would also match.
                        Cursor.Current = Cursors.Default;

                        return strJsonCurrentModuleInfo;

                    }

                    // When the first send succeeds but the value is not 5, or the second send
                    // fails, the cursor is reset and the loop moves on to the next matching online
                    // device.
                    Cursor.Current = Cursors.Default;



                }
            }

            // Reached when no device matches or no matching device returned the second reply.
            return strJsonCurrentModuleInfo;
            
        }

        /// <summary>
        /// Creates the distribution box list with a single default box named "New DB Box", but only
        /// when the project has no list yet. An existing list, even an empty one, is left
        /// unchanged.
        /// </summary>
        void AutoAddDbBoxWhenAddFunction(DevOnLine tmpDevice)
        {
            //添加但端箱
            try
            {
                // Any exception raised while creating the list is swallowed by the empty catch, so
                // the caller always goes on with module registration.
                if (myGvpProject.powerBoxList == null)
                {
                    myGvpProject.powerBoxList = new List<DBox>();
                    DBox tempPowerBox = new DBox();
                    tempPowerBox.PowerBoxGuid = Guid.NewGuid().ToString();
                    tempPowerBox.PowerBoxName = "New DB Box";

                    myGvpProject.powerBoxList.Add(tempPowerBox);
                }
            }
            catch
            {

            }

        }
    }
}
