/*
 * Builds a gateway sid entry for one device function, or for one sensor input of a device, and
 * registers it in the gateway's sid list. It can also hook that sid into a scene, the outputs of a
 * logic rule, or a group-control list. GetOidString supplies the oid, which must be 16 characters
 * long. The sid value comes from FormingNewSid and the spk from SetSidSpk. Registration is skipped
 * when no spk is set. The gateway's SidLists.objects, LogicObjectTmp.output and
 * GroupControlObjectTmp.sids are changed in place, and the built sid is returned, or null when no
 * sid could be built.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Web.Script.Serialization;

using System.Net.Sockets;
using CommonUserControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using NPOI.HSSF.Util;
using NPOI.XSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;


using MQTTnet.Client;
using MQTTnet.Client.Options;

using LogService;

using DeviceCommon;

namespace DeviceCommon
{
    public partial class CommonFunction
    {

        #region SID


        /// <summary>
        /// 非项目中的设备，构造一个新的sid对象，绑定到GateWayCommon，仅供页面显示调用
        /// </summary>
        /// <returns></returns>
        public static GateWayCommon.sidObject GetSidObject(ProjectStruct KNXProjectStructTmp, GateWayCommon GateWayCommonTmp, DeviceBasic tmpDevice, FunctionBasic FunctionTmp, string strName, int iSensorType = 0, int DryContactID = 1,
            bool isSetParam = false, int bytParam = 0, int bytParam2 = 0, int TargetChooseBitEnable = 0, byte[] ChooseBitParam1 = null,
            bool isSetScene = false, GateWayCommon.sceneObj sceneObjTmp = null, ControlTargets.TargetValueEnum TargetValueEnumTmp = ControlTargets.TargetValueEnum.ON, GateWayCommon.LogicObject LogicObjectTmp = null, GateWayCommon.GroupControlObjectStructWhitFlag GroupControlObjectTmp = null)
        {
            // Virtual devices never get a sid; returning here leaves every list untouched.
            if (tmpDevice is VirtualDeviceBasic) return null;
            // isCommand becomes true when the gateway has an spkType object or is the project's
            // MQTT gateway. It is only passed on to SetSidSpk and CheckSidObjectAttribut.
            bool isCommand = false;
            if (GateWayCommonTmp.objects.spkType != null) isCommand = true;
            if (GateWayCommonTmp.Equals(KNXProjectStructTmp.GateWayCommonForMQTTGateway)) isCommand = true;

            GateWayCommon.sidObject tmpSid = null;
            string oid = CommonFunction.GetOidString(KNXProjectStructTmp, GateWayCommonTmp, tmpDevice, FunctionTmp);

            // An empty oid, or one that is not exactly 16 characters, skips everything below, so
            // tmpSid stays null and null is returned.
            if (oid != "")
            {
                if (oid.Length == 16)
                {
                    if (FunctionTmp != null)
                    {
                        // Target templates are excluded outright, so null is returned for them
                        // even with a valid oid.
                        if (FunctionTmp is TargetTemplate) return null;
                        tmpSid = new GateWayCommon.sidObject();
                        // In the function path the sensor type is fixed at 0 and the index at 1.
                        // The sensor path instead passes iSensorType and DryContactID.
                        tmpSid.sid = GateWayCommon.FormingNewSid(oid, FunctionTmp, tmpDevice, 0, 1);

                        tmpSid.src = "buspro";

                        GateWayCommon.SetSidSpk(tmpDevice, FunctionTmp, 0, tmpSid, isCommand);
                        // If SetSidSpk leaves spk null or empty, the sid is neither named nor
                        // registered. The object is still returned.
                        if (tmpSid.spk != null && tmpSid.spk != "")
                        {
                            tmpSid.name = strName;

                            if (tmpDevice != null)
                            {
                                // 设置加密型coolmaster 空调SID的name 用于在控制台进行拓普显示
                                if (CoolMasterDeviceTypeList.CLModuleWithNet.Contains(tmpDevice.DeviceType) && FunctionTmp is ThirdPartAC)
                                {
                                    // The single group ID byte and the ThirdPartConfig bytes are
                                    // decoded with the system default encoding. The name becomes
                                    // "<group>-<config>" and replaces strName.
                                    string groupID = Encoding.Default.GetString(new byte[] { (FunctionTmp as ThirdPartAC).CoolMasterGroupID });
                                    string thirdPart = Encoding.Default.GetString((FunctionTmp as ThirdPartAC).ThirdPartConfig.ToArray());
                                    tmpSid.name = groupID + "-" + thirdPart;
                                }
                            }
                            // Sids are unique by value in the gateway list. A new one is flagged
                            // isNewAddSid and added. For a duplicate, only the existing entry's
                            // delete mark is cleared, and the freshly built tmpSid, not the stored
                            // one, goes on to be configured and returned.
                            if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == tmpSid.sid).Count() <= 0)
                            {
                                tmpSid.isNewAddSid = true;
                                GateWayCommonTmp.SidLists.objects.Add(tmpSid);
                            }
                            else
                            {
                                GateWayCommon.sidObject tempsid = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == tmpSid.sid).FirstOrDefault();
                                if (tempsid.isDeleteSidInfo)
                                {
                                    tempsid.isDeleteSidInfo = false;
                                }
                            }
                            // The last argument of CheckSidObjectAttribut is true only for device
                            // types in the DLP second-step list, and false otherwise.
                            if (DLPPanelDeviceTypeList.mintDLPWithContSeconeStep.Contains(tmpDevice.DeviceType))
                                GateWayCommon.CheckSidObjectAttribut(tmpSid, isCommand, null, "", null, true);
                            else GateWayCommon.CheckSidObjectAttribut(tmpSid, isCommand, null, "", null, false);
                            // Assigns the sid's zone from the function's room before the buspro
                            // driver objects are added with channel values of 1.
                            SysFunctionRoomGuidToGatewaySidZone(KNXProjectStructTmp, FunctionTmp, GateWayCommonTmp, tmpSid);
                            AddBusproDriversObejects(GateWayCommonTmp, tmpDevice, FunctionTmp, tmpSid, 1, 1, 1);
                        }
                    }
                    else
                    {
                        // Sensor sids are built only when a real sensor type is given. Both 0 (the
                        // default) and 65535 are rejected, which leaves tmpSid null.
                        if (iSensorType != 0 && iSensorType != 65535)
                        {
                            string strPrompt = "";
                            tmpSid = new GateWayCommon.sidObject();
                            tmpSid.sid = GateWayCommon.FormingNewSid(oid, null, tmpDevice, iSensorType, DryContactID);

                            GateWayCommon.SetSidSpk(tmpDevice, null, iSensorType, tmpSid, isCommand);

                            if (tmpSid.spk != null && tmpSid.spk != "")
                            {
                                tmpSid.src = "buspro";
                                // strPrompt is always empty here, so the name is the device Remark
                                // unless a non-blank strName overrides it.
                                tmpSid.name = tmpDevice.Remark + strPrompt;
                                if (strName != null && strName.Trim() != "") tmpSid.name = strName;
                                GateWayCommon.CheckSidObjectAttribut(tmpSid, isCommand, null, "", null, false);
                                if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == tmpSid.sid).Count() <= 0)
                                {
                                    tmpSid.isNewAddSid = true;
                                    GateWayCommonTmp.SidLists.objects.Add(tmpSid);
                                }
                                else
                                {
                                    GateWayCommon.sidObject tempsid = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == tmpSid.sid).FirstOrDefault();
                                    if (tempsid.isDeleteSidInfo)
                                    {
                                        tempsid.isDeleteSidInfo = false;
                                    }
                                }
                                // The dry contact ID is passed to the driver objects where the
                                // function path passes 1.
                                AddBusproDriversObejects(GateWayCommonTmp, tmpDevice, null, tmpSid, DryContactID, 1, 1);
                            }
                        }
                    }

                    // The scene, logic and group-control steps all need isSetScene, a non-null
                    // target object and a built sid. Each runs independently, so one call can feed
                    // several of them.
                    if (isSetScene && sceneObjTmp != null && tmpSid != null && tmpSid.spk != "")
                    {
                        SetSeneFunction(sceneObjTmp, tmpSid, TargetValueEnumTmp, isSetParam, bytParam, bytParam2, TargetChooseBitEnable, ChooseBitParam1);

                    }

                    // Reuses the logic output that already targets this sid, or creates and
                    // appends a new one. This way a sid appears at most once among outputs created
                    // here.
                    if (isSetScene && LogicObjectTmp != null && tmpSid != null && tmpSid.spk != "")
                    {
                        GateWayCommon.LogicOutput tmpLogicOutput = new GateWayCommon.LogicOutput();
                        if (LogicObjectTmp.output.Where(p => p.sid == tmpSid.sid).Count() > 0)
                        {
                            tmpLogicOutput = LogicObjectTmp.output.Where(p => p.sid == tmpSid.sid).FirstOrDefault();
                        }
                        else
                        {
                            tmpLogicOutput.sid = tmpSid.sid;
                            LogicObjectTmp.output.Add(tmpLogicOutput);
                        }
                        // Existing statuses are cleared, so each call rebuilds the output's status
                        // list from scratch rather than appending to it.
                        tmpLogicOutput.status.Clear();
                        tmpLogicOutput.target_type = "1";

                        if (tmpSid.attributes.Count > 0)
                        {
                            for (int i = 0; i < tmpSid.attributes.Count; i++)
                            {
                                UploadProjectInfoToClound.Function attribute = tmpSid.attributes[i];

                                GateWayCommon.InputFunction f1 = new GateWayCommon.InputFunction();
                                f1.key = attribute.key;
                                f1.comparator = "=";

                                // Each branch keeps only the attribute keys listed in the matching
                                // CommonHelper output list for that spk family. Any spk that
                                // matches no branch keeps all of its attributes.
                                if (tmpSid.spk.StartsWith("light"))
                                {
                                    if (!CommonHelper.LightOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk == "panel.socket" || tmpSid.spk == "electrical.socket" || tmpSid.spk == "other.common" || tmpSid.spk == "other.switch.altevo" || tmpSid.spk == "other.switch_water.altevo" || tmpSid.spk == "other.switch_electric.altevo" || tmpSid.spk == "other.series")
                                {
                                    if (!CommonHelper.SocketOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk.StartsWith("curtain"))
                                {
                                    if (!CommonHelper.CurtainOutput.Contains(attribute.key)) continue;
                                    // 对于可调光的窗帘 目前本系统只支持进行单路控制 因此逻辑中将  on/off percent attribute 过滤掉
                                    if (tmpSid.attributes.Where(p => p.key == "on_off").Count() > 0 && tmpSid.attributes.Where(p => p.key == "percent").Count() > 0 && attribute.key == "on_off") continue;
                                }
                                else if (tmpSid.spk.StartsWith("sensor"))
                                {
                                    // The mmWave pose sensor contributes no statuses at all. Its
                                    // output may therefore end up with an empty status list.
                                    if (tmpSid.spk == "sensor.hdl_mmw_pose")
                                    {
                                        continue;
                                    }
                                    else if (!CommonHelper.SensorOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk.StartsWith("ac") || tmpSid.spk == "hvac.ac" || tmpSid.spk == "hvac.ac_panel" || tmpSid.spk == "acst.ac" || tmpSid.spk == "hvac.cac" || tmpSid.spk == "acst.parent")
                                {
                                    // The "acst.ac.altevo" test is only reached if that spk also
                                    // satisfies the StartsWith("ac") check in the condition above;
                                    // it never does, so that test here has no effect.
                                    if ((tmpSid.spk == "acst.ac" || tmpSid.spk == "acst.ac.altevo") && attribute.key == "on_off") continue;
                                    // For AC-type sids, on_off is dropped first for "acst.ac".
                                    // Then any key not in the AC output list is dropped as well.
                                    if (!CommonHelper.ACOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk.StartsWith("floorHeat") || tmpSid.spk == "hvac.floorHeat" || tmpSid.spk == "hvac.floorHeat_panel")
                                {
                                    if (!CommonHelper.FHOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk.StartsWith("music") || tmpSid.spk == "av.music")
                                {
                                    if (!CommonHelper.MusicOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk.StartsWith("airFresh") || tmpSid.spk == "hvac.airFresh" || tmpSid.spk == "hvac.airFresh.altevo")
                                {
                                    if (!CommonHelper.FreshAirOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk == "energy.inverter")
                                {
                                    if (!CommonHelper.EnergyInverterOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk == "ir.tv")
                                {
                                    if (!CommonHelper.IrTvOutput.Contains(attribute.key)) continue;
                                }
                                else if (tmpSid.spk == "electrical.tv.hisense")
                                {
                                    if (!CommonHelper.HisenseTvOutput.Contains(attribute.key)) continue;
                                }

                                // SetInputFunctionDefaulValue fills in the value and data type for
                                // the kept attribute. It uses the requested target value, the
                                // optional byte parameters and the choose-bit data, and it also
                                // receives whether the gateway has an spkType object.
                                SetInputFunctionDefaulValue(GateWayCommonTmp.objects.spkType != null, TargetValueEnumTmp, f1, tmpSid, attribute, isSetParam, bytParam, bytParam2, TargetChooseBitEnable, ChooseBitParam1);

                                tmpLogicOutput.status.Add(f1);

                            }
                        }
                        else
                        {
                            // With no attributes at all, a single fallback status is written. For
                            // example, output.status becomes [{key "on_off", value "off",
                            // data_type "string", comparator "="}].
                            GateWayCommon.InputFunction f1 = new GateWayCommon.InputFunction();
                            f1.key = "on_off";
                            f1.value = "off";
                            f1.data_type = "string";
                            f1.comparator = "=";
                            tmpLogicOutput.status.Add(f1);
                        }
                    }


                    if (isSetScene && GroupControlObjectTmp != null && tmpSid != null && tmpSid.spk != "")
                    {
                        // Group control lists each sid once. If the sid is already present,
                        // nothing is added and the spk stored earlier is kept.
                        if (GroupControlObjectTmp.sids.Where(p => p.sid == tmpSid.sid).Count() <= 0)
                        {
                            GateWayCommon.GroupControlSidsStruct tmpGroupControlSids = new GateWayCommon.GroupControlSidsStruct();
                            tmpGroupControlSids.sid = tmpSid.sid;
                            tmpGroupControlSids.spk = tmpSid.spk;
                            GroupControlObjectTmp.sids.Add(tmpGroupControlSids);
                        }
                    }

                }
            }

            // Returns the sid object built in this call. On the duplicate path this object is not
            // the one stored in SidLists.objects.
            return tmpSid;
        }

        #endregion
    }

}
