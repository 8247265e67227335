/*
 * Template of targets that can be bound to keys on several devices, together with the code that
 * pushes it onto them. TemplateBindKeyList records which device functions use the template, and
 * BindFunctionGuidList records which functions it drives. Changes to either list or to its items
 * are forwarded as PropertyChanged notifications. SysProjectDeviceScenario walks a panel's
 * buttons, a dry contact's keys or a logic module's tables; for each one named in
 * TemplateBindKeyList it clears the old targets and writes the template's targets through
 * CommonFunction or Logic helpers. The device's isStopSysDeviceTarget flag is checked throughout,
 * so a run can be stopped and, with isStarNewSysDeviceTarget, restarted.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class TargetTemplate : FunctionBasic
    {
        public ObservableCollection<TemplateBindKey> TemplateBindKeyList = new ObservableCollection<TemplateBindKey>();
        public ObservableCollection<BindFunctionInTargetTemplate> BindFunctionGuidList = new ObservableCollection<BindFunctionInTargetTemplate>();

        /// <summary>
        /// The collection handlers are attached once here; items added later get their own
        /// PropertyChanged handlers in the Add branches below.
        /// </summary>
        public TargetTemplate()
        {
            //BindFunctionGuidList的改变，需要通知
            BindFunctionGuidList.CollectionChanged += BindFunctionGuidList_CollectionChanged;
            TemplateBindKeyList.CollectionChanged += TemplateBindKeyList_CollectionChanged;
        }

        private void TemplateBindKeyList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // On Add, each new key is subscribed and announced as "TemplateBindKeyList_Add" with
            // the key as the value. Any other action (remove, replace, move, reset) raises
            // "TemplateBindKeyList_Changed" with no value.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is TemplateBindKey)
                    {
                        (item as TemplateBindKey).PropertyChanged += TargetTemplate_PropertyChanged;
                        NotifyPropertyChanged(item, "TemplateBindKeyList_Add");
                    }
                }
            }
            else
            {
                NotifyPropertyChanged(null, "TemplateBindKeyList_Changed");
            }
        }

        private void TargetTemplate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A TemplateBindKey always raises "TemplateBindKey", so the forwarded name here is
            // "TemplateBindKeyList_TemplateBindKey", with the key as the value.
            NotifyPropertyChanged(sender, "TemplateBindKeyList_" + e.PropertyName);
        }


        private void BindFunctionGuidList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Unlike the key list, every action on this list ends in the same
            // "BindFunctionGuidList" notification; Add only subscribes to the new items first.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is BindFunctionInTargetTemplate)
                    {
                        (item as BindFunctionInTargetTemplate).PropertyChanged += BindFunctionInTargetTemplate_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "BindFunctionGuidList");
        }

        private void BindFunctionInTargetTemplate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "BindFunctionGuidList");
        }

        /// <summary>
        /// 是否需要检测当前的场景与Access显示的数据是否匹配
        /// </summary>
        [JsonIgnore]
        public bool isNeedUpdateToAccess
        {
            get;
            set;
        }

        public void SysProjectDeviceScenario(ProjectStruct project, DeviceBasic temp)
        {
            // The stop flag is cleared at the start so that a stop left over from an earlier run
            // does not abort this one; isSysingDeviceTarget marks the run as active until the end.
            temp.isStopSysDeviceTarget = false;
            temp.isSysingDeviceTarget = true;
            if (temp is PanelBasic
                || temp is DryContact
                || temp is Logic
                || temp is GateWayCommon)
            {
                #region 应用场景同步到不同设备
                if (temp is PanelBasic)
                {
                    var panelTemp = temp as PanelBasic;
                    foreach (var tmp in panelTemp.myButtonList)
                    {
                        if (temp.isStopSysDeviceTarget)
                            break;

                        //当前operation的itemCotrol里面，有应用场景的功能的key，处理一下
                        if (TemplateBindKeyList.Where(p => p.FunctionGuid == tmp.FunctionGuid
                        && p.DeviceGuid == temp.DeviceGuid).Count() > 0)
                        {
                            // A button is handled only if a key in TemplateBindKeyList names both
                            // its FunctionGuid and this device's DeviceGuid. It is renamed to the
                            // template's Name and marked for saving. If several keys match, the
                            // first one supplies the TargetModeType.
                            tmp.Name = Name;
                            tmp.isSaveName = true;

                            TemplateBindKey j = TemplateBindKeyList.Where(p => p.FunctionGuid == tmp.FunctionGuid
                            && p.DeviceGuid == temp.DeviceGuid).FirstOrDefault();
                            SysPanelKeyWithScenario(project, tmp, (PanelBasic)temp, this, j, 0);
                        }
                    }
                }
                else if (temp is DryContact)
                {
                    DryContact dryContactTemp = temp as DryContact;
                    foreach (var tmp in dryContactTemp.myDryContactKey)
                    {
                        if (temp.isStopSysDeviceTarget)
                            break;

                        //当前operation的itemCotrol里面，有应用场景的功能的key，处理一下
                        if (TemplateBindKeyList.Where(p => p.FunctionGuid == tmp.FunctionGuid
                        && p.DeviceGuid == temp.DeviceGuid).Count() > 0)
                        {
                            // Dry contact keys follow the same matching, renaming and first-key
                            // rule as panel buttons.
                            tmp.Name = Name;
                            tmp.isSaveName = true;

                            TemplateBindKey j = TemplateBindKeyList.Where(p => p.FunctionGuid == tmp.FunctionGuid
                            && p.DeviceGuid == temp.DeviceGuid).FirstOrDefault();
                            //同步到设备和Access,并刷新界面
                            SysDrycontactKeyWithScenario(project, this, tmp, (DryContact)temp, j, 0);
                        }
                    }
                }
                else if (temp is Logic)
                {
                    Logic logic = temp as Logic;

                    foreach (Logic.LogicBlock block in logic.myLogicBlock)
                    {
                        if (temp.isStopSysDeviceTarget)
                            break;
                        // The table list is copied because SysLogicModuleTargetWithScenario may
                        // append new sub tables to block.TableList, and changing the live list
                        // would break its enumeration.
                        var tmpTableListEnumerable = block.TableList.ToList();

                        foreach (Logic.LogicTableInfo tmp in tmpTableListEnumerable)
                        {
                            if (temp.isStopSysDeviceTarget)
                                break;

                            bool isSubTable = false;
                            for (byte index = 0; index < 4; index++)
                            {
                                if (temp.isStopSysDeviceTarget)
                                    break;
                                // Sub-table flags sit at bytes 18, 26, 34 and 42 (18 + index * 8).
                                // A table with any of them set to 1 is a sub table and is skipped,
                                // so only main tables are matched against the keys. The Count
                                // check guards short TableInfo arrays.
                                byte flagPosition = (byte)(18 + index * 8);
                                if (tmp.TableInfo.Count > flagPosition && tmp.TableInfo[flagPosition] == 1)
                                {
                                    isSubTable = true;
                                    break;
                                }
                            }
                            if (isSubTable)
                            {
                                continue;
                            }

                            //当前operation的itemCotrol里面，有应用场景的功能的key，处理一下
                            if (TemplateBindKeyList.Where(p => p.FunctionGuid == tmp.FunctionGuid
                            && p.DeviceGuid == temp.DeviceGuid).Count() > 0)
                            {
                                // Unlike buttons and dry contact keys, logic tables are not
                                // renamed.
                                SysLogicModuleTargetWithScenario(project, temp, this, block, tmp);

                            }
                        }
                    }
                }
                #endregion
            }

            // If a stop and a new start were both requested during this run, the start flag is
            // cleared and the whole sync runs again from the top, which also resets the stop flag.
            temp.isSysingDeviceTarget = false;
            if (temp.isStopSysDeviceTarget && temp.isStarNewSysDeviceTarget)
            {
                temp.isStarNewSysDeviceTarget = false;
                SysProjectDeviceScenario(project, temp);
            }

        }

        public static void SysPanelKeyWithScenario(ProjectStruct project, ButtonBasic tmp, PanelBasic temp, TargetTemplate TargetTemplateTmp, TemplateBindKey TemplateBindKeyListTmp, int Param1)
        {
            // The inclusive ID range to clear depends on the device type and the key's
            // TargetModeType. Every target in that range is blanked with Type 255 and zero
            // parameters and marked for saving; AddFunctionToKey then writes the template's
            // targets with value ON.
            byte RangeMin = tmp.GetTargetIDRange1(temp.DeviceType, TemplateBindKeyListTmp.TargetModeType);
            byte RangeMax = tmp.GetTargetIDRange2(temp.DeviceType, TemplateBindKeyListTmp.TargetModeType);
            //先清除对应的功能数据
            for (int i = tmp.KeyTargets.Count - 1; i >= 0; i--)
            {
                // A stop request ends only the clearing loop; the add call below still runs.
                if (temp.isStopSysDeviceTarget)
                    break;
                ControlTargets item = tmp.KeyTargets[i];
                if (RangeMin <= item.ID && item.ID <= RangeMax)
                {
                    item.Type = 255;
                    item.Param1 = 0;
                    item.Param2 = 0;
                    item.Param3 = 0;
                    item.Param4 = 0;
                    item.isSaveTargets = true;
                }
            }
            CommonFunction.AddFunctionToKey(project, temp, ControlTargets.TargetValueEnum.ON, tmp, null, TargetTemplateTmp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, TemplateBindKeyListTmp.TargetModeType, Param1);
        }

        public static void SysDrycontactKeyWithScenario(ProjectStruct project, TargetTemplate TargetTemplateTmp, DryContactKey tmp, DryContact temp, TemplateBindKey TemplateBindKeyListTmp, int Param1)
        {
            byte RangeMin = tmp.GetTargetIDRange1(temp.DeviceType, TemplateBindKeyListTmp.TargetModeType);
            byte RangeMax = tmp.GetTargetIDRange2(temp.DeviceType, TemplateBindKeyListTmp.TargetModeType);
            //先清除对应的功能数据
            for (int i = tmp.KeyTargets.Count - 1; i >= 0; i--)
            {
                if (temp.isStopSysDeviceTarget)
                    break;
                ControlTargets item = tmp.KeyTargets[i];
                // For device types in MS04DryContactWithE000PublicCMD or IOUDeviceTypeUseE000CMD,
                // targets are cleared by ID range alone. For other types, a target must also have
                // a FunctionID equal to the key's TargetModeType.
                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(temp.DeviceType)
                    || IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(temp.DeviceType))
                {
                    if (RangeMin <= item.ID && item.ID <= RangeMax)
                    {
                        item.Type = 255;
                        item.Param1 = 0;
                        item.Param2 = 0;
                        item.Param3 = 0;
                        item.Param4 = 0;
                        item.isSaveTargets = true;
                    }
                }
                else
                {
                    if (RangeMin <= item.ID && item.ID <= RangeMax && item.FunctionID == TemplateBindKeyListTmp.TargetModeType)
                    {
                        item.Type = 255;
                        item.Param1 = 0;
                        item.Param2 = 0;
                        item.Param3 = 0;
                        item.Param4 = 0;
                        item.isSaveTargets = true;
                    }
                }
            }
            CommonFunction.AddFunctionToKey(project, temp, ControlTargets.TargetValueEnum.ON, tmp, null, TargetTemplateTmp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, TemplateBindKeyListTmp.TargetModeType, Param1);
        }

        public static void SysLogicModuleTargetWithScenario(ProjectStruct project, DeviceBasic temp, TargetTemplate TargetTemplateTmp, Logic.LogicBlock block, Logic.LogicTableInfo tmp)
        {
            // Collects this main table's sub tables, ordered by LoopID: those whose flag byte at
            // 18, 26, 34 or 42 is 1 and whose following byte holds tmp.LoopID. The Count > 43 test
            // makes every index read here valid.
            List<Logic.LogicTableInfo> tableListTmp = block.TableList.Where(p => p.TableInfo.Count > 43
            && ((p.TableInfo[18] == 1 && p.TableInfo[19] == tmp.LoopID)
            || (p.TableInfo[26] == 1 && p.TableInfo[27] == tmp.LoopID)
            || (p.TableInfo[34] == 1 && p.TableInfo[35] == tmp.LoopID)
            || (p.TableInfo[42] == 1 && p.TableInfo[43] == tmp.LoopID)))
                .OrderBy(p => p.LoopID).ToList();

            //先清除对应的功能数据
            foreach (ControlTargets item in tmp.Targets)
            {
                // Only Type is reset to 255, on the main table and on each of its sub tables;
                // parameters are left as they were.
                item.Type = 255;
            }
            if (tableListTmp != null)
            {
                foreach (Logic.LogicTableInfo item in tableListTmp)
                {
                    if (temp.isStopSysDeviceTarget)
                        break;

                    foreach (ControlTargets item2 in item.Targets)
                    {
                        item2.Type = 255;
                    }
                }
            }

            // The template's targets are gathered once. If they fit within MaxTargetCount, they
            // all go into the main table through Logic.AddFunctionToKey.
            List<TargetBindInfo> DeviceBasicList = CommonFunction.GetTargetBindInfo(project, null, null, TargetTemplateTmp, null, ControlTargets.TargetValueEnum.None, 0);
            if (DeviceBasicList.Count <= ((Logic)temp).MaxTargetCount)
            {
                Logic.AddFunctionToKey(project, (Logic)temp, tmp, null, TargetTemplateTmp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, ControlTargets.TargetValueEnum.None, 0);
            }
            else
            {
                // Otherwise the first MaxTargetCount targets fill the main table, and the rest are
                // spread over sub tables of MaxTargetCount each.
                for (int i = 0; i < ((Logic)temp).MaxTargetCount; i++)
                {
                    // Here a stop request returns from the method at once and skips the remaining
                    // target writes.
                    if (temp.isStopSysDeviceTarget)
                        return;

                    TargetBindInfo Tmp = DeviceBasicList[i];
                    Logic.SetTargetParam((Logic)temp, tmp, Tmp.DeviceBasicTmp, Tmp.FunctionBasicTmp, Tmp.PanelControEnumTmp, ControlTargets.TargetValueEnum.ON, Tmp.isSetParam, Tmp.bytParam, Tmp.bytParam2, Tmp.TargetControlTypeTmp);
                }

                // This is the overflow divided by MaxTargetCount, rounded up. For example, with
                // MaxTargetCount 20 and 45 targets, the overflow of 25 gives 25 / 20 = 1, plus 1
                // for the remainder of 5, so 2 sub tables.
                int moreBlockCount = (DeviceBasicList.Count - ((Logic)temp).MaxTargetCount) / ((Logic)temp).MaxTargetCount;
                if ((DeviceBasicList.Count - ((Logic)temp).MaxTargetCount) % ((Logic)temp).MaxTargetCount != 0)
                    moreBlockCount++;

                for (int i = 0; i < moreBlockCount; i++)
                {
                    if (temp.isStopSysDeviceTarget)
                        return;

                    Logic.LogicTableInfo item = null;

                    //1
                    if (tableListTmp.Count > i)
                        item = tableListTmp[i];
                    //2
                    else
                    {
                        // When there are fewer existing sub tables than needed, a new one is
                        // created and appended to the block. It is flagged at byte 18 with the
                        // main table's LoopID at byte 19, so the query above finds it on the next
                        // run.
                        item = Logic.CreatTableStruct((Logic)temp, 2, block);
                        if (item != null)
                        {
                            item.TableInfo[18] = 1;
                            item.TableInfo[19] = (byte)tmp.LoopID;
                            block.TableList.Add(item);
                        }
                    }

                    if (item != null)
                    {
                        for (int j = 0; j < ((Logic)temp).MaxTargetCount; j++)
                        {
                            if (temp.isStopSysDeviceTarget)
                                return;

                            // The target index is (i + 1) * MaxTargetCount + j. In the 45-target
                            // example, sub table 0 takes targets 20 to 39 and sub table 1 takes 40
                            // to 44, stopping at j = 5. Existing sub tables beyond the needed
                            // count keep their cleared targets.
                            if (DeviceBasicList.Count > (i + 1) * ((Logic)temp).MaxTargetCount + j)
                            {
                                TargetBindInfo TmpTarget = DeviceBasicList[(i + 1) * ((Logic)temp).MaxTargetCount + j];
                                Logic.SetTargetParam((Logic)temp, item, TmpTarget.DeviceBasicTmp, TmpTarget.FunctionBasicTmp, TmpTarget.PanelControEnumTmp, ControlTargets.TargetValueEnum.ON, TmpTarget.isSetParam, TmpTarget.bytParam, TmpTarget.bytParam2, TmpTarget.TargetControlTypeTmp);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
