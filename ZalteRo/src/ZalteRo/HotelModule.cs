/*
 * Reads and writes one device's settings, addressed by bSubNetId, bDeviceId and DevicestrIP,
 * through paired methods that each send one command with CsConst.mySends.AddBufToSndList. A read
 * sends a request and, when the send succeeds, copies bytes out of the shared reply buffer
 * CsConst.myReceiveTmp.myRevBuf into fields of this class, often replacing out-of-range values
 * with defaults. The matching write packs those same fields back into a payload, sends it under a
 * different command and then calls HDLUDP.TimeBetwnNext. Around each send the global CsConst flags
 * isCheckF5orF8, IsCheckParam1 or IsCheckParam2 and the values bytParam1/bytParam2 are set and
 * then reset, so calls share that global state and should not overlap. Writes send whatever the
 * fields hold, so the matching read, or code that fills the fields, has to run first; scene reads
 * of types 2, 3, 4 and 7 also depend on an earlier type 6 read.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    #region 宾馆类
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        #region 空调面板
        /// <summary>
        /// 读取空调面板信息
        /// </summary>
        /// <returns></returns>
        public bool ReadAirConditionerPanelLists()
        {
            try
            {
                // The request carries no payload. On success the panel data for the four air
                // conditioners is read from myRevBuf starting at byte 25. AcLists is only checked
                // after the request has already gone out.
                if (CsConst.mySends.AddBufToSndList(null, 0x20C4, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    if (AcLists == null) return false;
                    // Each of the four AC entries owns nine reply bytes: AC i reads bytes 25+9i to
                    // 33+9i, so AC 2 reads bytes 43 to 51. AcLists must hold at least four
                    // entries.
                    for (int i = 0; i < 4; i++)
                    {
                        AC stAC = AcLists[i];
                        // A fresh array is allocated on every read, replacing whatever panel list
                        // the AC held before.
                        stAC.acPanelList = new byte[9];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + i * 9, stAC.acPanelList, 0, 9);
                        // The nine bytes form three groups of three. The first byte of each group
                        // (indices 0, 3, 6) is kept as received, while the other two bytes have 0
                        // and 255 mapped to 254, so a raw group {5, 0, 255} becomes {5, 254, 254}.
                        for (int j = 0; j < 3; j++)
                        {
                            if (stAC.acPanelList[j * 3 + 1] == 0  || stAC.acPanelList[j * 3 + 1] == 255) stAC.acPanelList[j * 3 + 1] = 254;
                            if (stAC.acPanelList[j * 3 + 2] == 0 || stAC.acPanelList[j * 3 + 2] == 255) stAC.acPanelList[j * 3 + 2] = 254;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch { }

            // This line is reached after success and also after any exception swallowed by the
            // empty catch, so only a null AcLists or a failed send yields false.
            return true;
        }
        /// <summary>
        /// 设置空调面板
        /// </summary>
        /// <returns></returns>
        public bool ModifyAirConditionerPanelLists()
        {
            try
            {
                if (AcLists == null) return false;
                // 36 bytes hold 4 ACs × 9 panel bytes, in the same order the read fills them. Each
                // acPanelList is expected to be the nine-byte array the read allocates.
                byte[] strBuff = new byte[36];
                for (int i = 0; i < 4; i++)
                {
                    AC stAC = AcLists[i];
                    stAC.acPanelList.CopyTo(strBuff, i * 9);
                }
                // isCheckF5orF8 is raised only around this send and lowered again on both the
                // failure and success paths.
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(strBuff, 0x20C6, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion
        #region 开闭帘时间
        /// <summary>
        /// 读取开闭帘时间，方式为具体至某一个模块
        /// </summary>
        /// <param name="bCurtainId">窗帘的ID，值为1至6</param>
        /// <returns>返回是否读取成功</returns>
        public bool ReadCurtainDelay(byte bCurtainId)
        {
            try
            {
                // bCurtainId is 1-based (1 to 6). It is sent as the only request byte and also
                // stored in bytParam1 with IsCheckParam1 raised; id n then maps to
                // ExistedCurtains[n - 1].
                if (ExistedCurtains == null) return false;
                byte[] strBuff = new byte[] { bCurtainId };
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bCurtainId;
                if (CsConst.mySends.AddBufToSndList(strBuff, 0x2088, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    Curtain stCurtain = ExistedCurtains[bCurtainId - 1];
                    stCurtain.OnDelay = new byte[6];
                    stCurtain.OffDelay = new byte[6];
                    // With one request byte, the data starts one byte later than in the
                    // parameterless reads: six OnDelay bytes at 26-31, followed by six OffDelay
                    // bytes at 32-37.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, stCurtain.OnDelay, 0, 6);
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 32, stCurtain.OffDelay, 0, 6);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            catch { }
            // The flag is reset once more here so that it is also cleared when the try block exits
            // through an exception.
            CsConst.IsCheckParam1 = false;
            return true; 
        }
        /// <summary>
        /// 设置开闭帘时间，方式为具体至某一个模块
        /// </summary>
        /// <returns>返回是否设置成功</returns>
        public bool ModifyCurtainDelay()
        {
            try
            {
                if (ExistedCurtains == null) return false;
                // One 13-byte frame is reused for all six curtains. Byte 0 holds the curtain id,
                // bytes 1-6 OnDelay and bytes 7-12 OffDelay. OnDelay and OffDelay are expected to
                // be the six-byte arrays the read allocates.
                byte[] strBuff = new byte[13];
                // Each curtain is written with its own command, in order 1 to 6. The first failed
                // send returns false; earlier curtains are already written and later ones are not
                // sent.
                for (byte i = 1; i <= 6; i++)
                {
                    Curtain stCurtain = ExistedCurtains[i - 1];
                    strBuff[0] = i;
                    stCurtain.OnDelay.CopyTo(strBuff, 1);
                    stCurtain.OffDelay.CopyTo(strBuff, 7);
                    CsConst.IsCheckParam1 = true;
                    // bytParam1 is refreshed with each curtain id, so the value set for the
                    // pending send matches the frame being sent.
                    CsConst.bytParam1 = strBuff[0];
                    if (CsConst.mySends.AddBufToSndList(strBuff, 0x208A, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                }
            }
            catch { }
            return true;
        }
        #endregion

        #region 风速延时
        /// <summary>
        /// 读取风速延时功能
        /// </summary>
        /// <returns>返回是否读取成功</returns>
        public bool ReadFanWindDelay()
        {
            try
            {
                // No payload is sent. Five fans × two bytes come back starting at byte 25, with
                // fan i at 25+2i, so fan 4 uses bytes 33 and 34. FanList is checked only after the
                // send and must hold at least five entries.
                if (CsConst.mySends.AddBufToSndList(null, 0x20AC, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    if (FanList == null) return false;
                    for (int i = 0; i < 5; i++)
                    {
                        Fan stFan = FanList[i];
                        stFan.FanDelay = new byte[2];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + i * 2, stFan.FanDelay, 0, 2);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置风速至某一模块中
        /// </summary>
        /// <returns>返回是否设置成功</returns>
        public bool ModifyFanWindDelay()
        {
            try
            {
                if (FanList == null) return false;
                // Ten bytes hold two bytes per fan in FanList order, mirroring the read layout.
                // Each FanDelay is expected to be the two-byte array the read allocates.
                byte[] strBuff = new byte[10];
                for (int i = 0; i < 5; i++)
                {
                    Fan stFan = FanList[i];
                    stFan.FanDelay.CopyTo(strBuff, i * 2);
                }
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(strBuff, 0x20AE, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        #region 场景
        /// <summary>
        /// 读取场景
        /// </summary>
        /// <param name="bSceneId">0-49</param>
        /// <param name="bType">6:读回场景 2:读回场景的1-48号模块执行值 3:读回场景的1-48号模块延时值 4:读回场景的空调设置</param>
        /// <returns></returns>
        public bool ReadSceneCommands(byte bSceneId, byte bType)
        {
            try
            {
                // The scene table is created on first use with 50 slots, matching bSceneId 0-49.
                if (sceneLists == null)
                    sceneLists = new sceneInHost[50];
                // Scenes go out numbered from 1, so scene index 0 is sent as 1. The second byte
                // selects which part of the scene is returned. Both bytes are also placed in
                // bytParam1/bytParam2 with IsCheckParam2 raised.
                byte[] strBuff = new byte[] { (byte)(bSceneId + 1), bType };
                sceneInHost stScene = sceneLists[bSceneId];
                // A missing scene gets a new object, but it is stored back into sceneLists only in
                // the type 6 branch. The other types update the existing commandsGroup and so rely
                // on an earlier type 6 read having built it.
                if (stScene == null) stScene = new sceneInHost();
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = strBuff[0];
                CsConst.bytParam2 = strBuff[1];
                if (CsConst.mySends.AddBufToSndList(strBuff, 8275, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    // Type 6 rebuilds commandsGroup as 65 entries in a fixed order: 48 module
                    // entries, then 4, 6, 1, 1 and 5. For the first 58 entries, reply byte 27+k
                    // maps to entry k. Entries 58 and 59 come from bytes 85 and 86, enable comes
                    // from byte 87, and entries 60-64 come from bits 0-4 of byte 88.
                    if (bType == 6)
                    {
                        stScene.enable = CsConst.myReceiveTmp.myRevBuf[87] == 1;
                        stScene.commandsGroup = new List<UVCMD.ControlTargets>();
                        UVCMD.ControlTargets tmpGroup;
                        // For each of the 48 modules, a reply byte of 0 gives Type 4 with Param1
                        // set to the 1-based module number; any other value gives Type 3 and
                        // leaves Param1 unset.
                        for (byte ii = 0; ii < 48; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup1 = new UVCMD.ControlTargets();
                            tmpGroup1.Type = 3;
                            if (CsConst.myReceiveTmp.myRevBuf[27 + ii] == 0)
                            {
                                tmpGroup1.Type = 4;
                                tmpGroup1.Param1 = (byte)(ii + 1);
                            }
                            stScene.commandsGroup.Add(tmpGroup1);
                        }
                        // The same rule applies to the next four flags (bytes 75-78): 0 becomes
                        // Type 14, with Param1 running 1 to 4.
                        for (byte ii = 0; ii < 4; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup1 = new UVCMD.ControlTargets();
                            tmpGroup1.Type = 3;
                            if (CsConst.myReceiveTmp.myRevBuf[75 + ii] == 0)
                            {
                                tmpGroup1.Type = 14;
                                tmpGroup1.Param1 = (byte)(ii + 1);
                            }
                            stScene.commandsGroup.Add(tmpGroup1);
                        }
                        // The same rule applies to six flags (bytes 79-84): 0 becomes Type 7 with
                        // Param1 1 to 6. These entries, 52-57, later receive their values from the
                        // type 4 read.
                        for (byte ii = 0; ii < 6; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup1 = new UVCMD.ControlTargets();
                            tmpGroup1.Type = 3;
                            if (CsConst.myReceiveTmp.myRevBuf[79 + ii] == 0)
                            {
                                tmpGroup1.Type = 7;
                                tmpGroup1.Param1 = (byte)(ii + 1);
                            }
                            stScene.commandsGroup.Add(tmpGroup1);
                        }
                        tmpGroup = new UVCMD.ControlTargets();
                        // Entry 58 takes the raw byte 85 as its Type without mapping. The type 4
                        // read later fills its Param2 from byte 73.
                        tmpGroup.Type = CsConst.myReceiveTmp.myRevBuf[85];
                        stScene.commandsGroup.Add(tmpGroup);
                        tmpGroup = new UVCMD.ControlTargets();
                        tmpGroup.Type = 3;
                        // For entry 59, byte 86 equal to 0 gives Type 101; any other value gives
                        // Type 3.
                        if (CsConst.myReceiveTmp.myRevBuf[86] == 0)
                        {
                            tmpGroup.Type = 101;
                        }
                        stScene.commandsGroup.Add(tmpGroup);
                        // Entries 60-64 take one bit each from byte 88, bit ii for entry 60+ii,
                        // and a clear bit gives Type 102. For example, byte 0x05 leaves entries 60
                        // and 62 as Type 3 and makes entries 61, 63 and 64 Type 102.
                        for (int ii = 0; ii < 5; ii++)
                        {
                            tmpGroup = new UVCMD.ControlTargets();
                            tmpGroup.Type = 3;
                            if ((CsConst.myReceiveTmp.myRevBuf[88] & (1 << ii)) == 0)
                            {
                                tmpGroup.Type = 102;
                            }
                            stScene.commandsGroup.Add(tmpGroup);
                        }
                        sceneLists[bSceneId] = stScene;
                    }
                    else if (bType == 2)
                    {
                        // Type 2 fills Param2 of the 48 module entries from bytes 27-74. Values
                        // above 100 become 0, so Param2 stays within 0-100.
                        for (byte ii = 0; ii < 48; ii++)
                        {
                            stScene.commandsGroup[ii].Param2 = CsConst.myReceiveTmp.myRevBuf[27 + ii];
                            if (stScene.commandsGroup[ii].Param2 > 100) stScene.commandsGroup[ii].Param2 = 0;
                        }
                    }
                    else if (bType == 3)
                    {
                        // Type 3 clears Param3 and puts the delay byte in Param4, capped at 250,
                        // so a received 251 or 255 is stored as 250.
                        for (byte ii = 0; ii < 48; ii++)
                        {
                            stScene.commandsGroup[ii].Param3 = 0;
                            stScene.commandsGroup[ii].Param4 = CsConst.myReceiveTmp.myRevBuf[27 + ii];
                            if (stScene.commandsGroup[ii].Param4 > 250) stScene.commandsGroup[ii].Param4 = 250;
                        }
                    }
                    else if (bType == 4)
                    {
                        // Type 4 copies 40 bytes (27-66) into AcParams. This method does not
                        // allocate AcParams, so it must already hold at least 40 bytes.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, stScene.AcParams, 0, 40);
                        //判断是否等于no action，没有则赋值为0
                        for (int ii = 0; ii < stScene.AcParams.Length; ii++)
                            if (stScene.AcParams[ii] == 255) stScene.AcParams[ii] = 0;
                        // Bytes 67-72 give Param2 of entries 52-57, and byte 73 gives Param2 of
                        // entry 58, again with 255 mapped to 0.
                        for (byte ii = 0; ii < 6; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[52 + ii];
                            tmpGroup2.Param2 = CsConst.myReceiveTmp.myRevBuf[67 + ii];
                            if (tmpGroup2.Param2 == 255) tmpGroup2.Param2 = 0;
                        }
                        stScene.commandsGroup[58].Param2 = CsConst.myReceiveTmp.myRevBuf[73];
                        if (stScene.commandsGroup[58].Param2 == 255) stScene.commandsGroup[58].Param2 = 0;
                    }
                    else if (bType == 5)
                    {
                        // Type 5 replaces arayButtonList with the 32 bytes at 27-58.
                        stScene.arayButtonList = new byte[32];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, stScene.arayButtonList, 0, stScene.arayButtonList.Length);
                    }
                    else if (bType == 7)
                    {
                        // Type 7 sets Param2 of entries 60-64 from bytes 27-31, mapping 255 to 0.
                        for (byte ii = 0; ii < 5; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[60 + ii];
                            stScene.commandsGroup[60 + ii].Param2 = CsConst.myReceiveTmp.myRevBuf[27 + ii];
                            if (stScene.commandsGroup[60 + ii].Param2 == 255) stScene.commandsGroup[60 + ii].Param2 = 0;
                        }
                    }
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            catch { }
            CsConst.IsCheckParam2 = false;
            // Exceptions inside the try are swallowed and end here with true; only a failed send
            // returns false.
            return true;
        }
        /// <summary>
        /// 读取场景备注
        /// </summary>
        /// <param name="bSceneId">要读取的场景的ID,0-49</param>
        /// <returns></returns>
        public bool ReadSceneRemark(byte bSceneId)
        {
            try
            {
                if (sceneLists == null) return false;
                // Part 1 of a scene is its remark. As with the other scene reads, scene index n
                // goes out as n+1.
                byte[] strBuff = new byte[] { (byte)(bSceneId + 1), 0x01 };
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = strBuff[0];
                CsConst.bytParam2 = strBuff[1];
                if (CsConst.mySends.AddBufToSndList(strBuff, 8275, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    // The scene slot must already exist, normally from a type 6 ReadSceneCommands.
                    sceneInHost stScene = sceneLists[bSceneId];
                    byte[] bt = new byte[20];
                    // The remark occupies the 20 bytes starting at 27 and is converted to a string
                    // by HDLPF.Byte2String.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, bt, 0, 20);
                    stScene.Remark = HDLPF.Byte2String(bt);
                    // isSaveRemark is cleared after a successful read, just as it is after a
                    // successful ModifySceneRemark.
                    stScene.isSaveRemark = false;
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            catch { }
            CsConst.IsCheckParam2 = false;
            return true;
        }
        /// <summary>
        /// 设置场景内容
        /// </summary>
        /// <param name="bSceneId">要设置的场景ID，0-49</param>
        /// <param name="bType">6:设置回场景，2：设置子模块值，3:设置子模块后延时值，4：设置空调，5：设置被绑定场景面板的按键</param>
        /// <returns></returns>
        public bool ModifySceneCommands(byte bSceneId, byte bType)
        {
            try
            {
                if (sceneLists == null) return false;
                sceneInHost stScene = sceneLists[bSceneId];
                // The write frame reuses the read's layout shifted by 25: frame byte 2+k
                // corresponds to reply byte 27+k, so frame bytes 60-63 line up with reply bytes
                // 85-88. Byte 0 is the 1-based scene number and byte 1 the part type.
                byte[] strBuff = new byte[65];
                strBuff[0] = (byte)(bSceneId + 1);
                strBuff[1] = bType;
                if (bType == 6)
                {
                    // A missing or short list (fewer than 61 entries) is replaced with 65 entries
                    // of Type 0. These encode as 1 in bytes 2-59 and 61, as 0 in byte 60, and as
                    // 0x1F in byte 63.
                    if (stScene.commandsGroup == null || stScene.commandsGroup.Count < 61)
                    {
                        stScene.commandsGroup = new List<UVCMD.ControlTargets>();
                        for (int ii = 0; ii < 65; ii++)
                        {
                            UVCMD.ControlTargets tmpGroup2 = new UVCMD.ControlTargets();
                            tmpGroup2.Type = 0;
                            stScene.commandsGroup.Add(tmpGroup2);
                        }
                    }
                    // This is the inverse of the type 6 read: a module entry with Type 4 sends 0
                    // and anything else sends 1, in bytes 2-49.
                    for (byte ii = 0; ii < 48; ii++)
                    {
                        UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[ii];
                        if (tmpGroup2.Type == 4)
                        {
                            strBuff[2 + ii] = 0;
                        }
                        else
                        {
                            strBuff[2 + ii] = 1;
                        }
                    }
                    // Entries 48-51 go to bytes 50-53, with Type 14 sent as 0.
                    for (byte ii = 0; ii < 4; ii++)
                    {
                        UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[48 + ii];
                        if (tmpGroup2.Type == 14)
                        {
                            strBuff[50 + ii] = 0;
                        }
                        else
                        {
                            strBuff[50 + ii] = 1;
                        }
                    }
                    // Entries 52-57 go to bytes 54-59, with Type 7 sent as 0.
                    for (byte ii = 0; ii < 6; ii++)
                    {
                        UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[52 + ii];
                        if (tmpGroup2.Type == 7)
                        {
                            strBuff[54 + ii] = 0;
                        }
                        else
                        {
                            strBuff[54 + ii] = 1;
                        }
                    }
                    UVCMD.ControlTargets tmpGroup;
                    tmpGroup = stScene.commandsGroup[58];
                    // Entry 58's Type is sent raw, just as the read took it raw from reply byte
                    // 85.
                    strBuff[60] = tmpGroup.Type;
                    tmpGroup = stScene.commandsGroup[59];
                    if (tmpGroup.Type == 101)
                    {
                        strBuff[61] = 0;
                    }
                    else
                    {
                        strBuff[61] = 1;
                    }
                    // Byte 62 is 1 only when the scene is enabled; otherwise it stays 0 from the
                    // array allocation.
                    if (stScene.enable)
                        strBuff[62] = 1;
                    // Byte 63 starts at 0 and gains bit ii for each entry 60+ii whose Type is not
                    // 102. For example, if only entries 60 and 62 are not 102, the byte is 1 + 4 =
                    // 5.
                    for (int ii = 0; ii < 5; ii++)
                    {
                        tmpGroup = stScene.commandsGroup[60 + ii];
                        if (tmpGroup.Type == 102)
                        {
                            strBuff[63] |= 0;
                        }
                        else
                        {
                            strBuff[63] += (byte)(1 << ii);
                        }
                    }
                }
                else if (bType == 2)
                {
                    // Type 2 sends the 48 module values from Param2 in bytes 2-49, leaving the
                    // rest of the 65 bytes at 0.
                    for (byte ii = 0; ii < 48; ii++)
                    {
                        strBuff[2 + ii] = stScene.commandsGroup[ii].Param2;
                    }
                }
                else if (bType == 3)
                {
                    // Type 3 sends the 48 delays from Param4 in the same bytes; Param3 is not
                    // sent.
                    for (byte ii = 0; ii < 48; ii++)
                    {
                        strBuff[2 + ii] = stScene.commandsGroup[ii].Param4;
                    }
                }
                else if (bType == 4)
                {
                    // Type 4 sends the first 40 bytes of AcParams at 2-41, Param2 of entries 52-57
                    // at 42-47 and Param2 of entry 58 at 48. This matches the reply bytes 27-73
                    // that the read uses.
                    Array.Copy(stScene.AcParams, 0, strBuff, 2, 40);
                    for (byte ii = 0; ii < 6; ii++)
                    {
                        UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[52 + ii];
                        strBuff[42 + ii] = tmpGroup2.Param2;
                    }
                    strBuff[48] = stScene.commandsGroup[58].Param2;
                }
                else if (bType == 5)
                {
                    // Type 5 uses a shorter 34-byte frame: the two header bytes plus 32 button
                    // bytes.
                    strBuff = new byte[34];
                    strBuff[0] = (byte)(bSceneId + 1);
                    strBuff[1] = bType;
                    Array.Copy(stScene.arayButtonList, 0, strBuff, 2, 32);
                }
                else if(bType == 7)
                {
                    // Type 7 sends Param2 of entries 60-64 in bytes 2-6.
                    for (byte ii = 0; ii < 5; ii++)
                    {
                        UVCMD.ControlTargets tmpGroup2 = stScene.commandsGroup[60 + ii];
                        strBuff[2 + ii] = tmpGroup2.Param2;
                    }
                }
                // Any other type value falls through to here and sends the 65-byte frame with only
                // the two header bytes set.
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = strBuff[0];
                CsConst.bytParam2 = strBuff[1];
                // Writes use command 8277 while reads use 8275; in both, the first two bytes
                // identify the scene and the part.
                if (CsConst.mySends.AddBufToSndList(strBuff, 8277, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            catch { }
            CsConst.IsCheckParam2 = false;
            return true;
        }

        /// <summary>
        /// 设置场景备注
        /// </summary>
        /// <param name="bSceneId">要设置的场景的ID,0-49</param>
        /// <returns></returns>
        public bool ModifySceneRemark(byte bSceneId)
        {
            try
            {
                if (sceneLists == null) return false;
                // The 22 bytes hold the scene number, part 1 for the remark, and room from byte 2
                // for the remark bytes. Those bytes are produced by HDLUDP.StringToByte and placed
                // by RENVETOSysPF.CopyRemarkBufferToSendBuffer.
                byte[] strBuff = new byte[22];
                strBuff[0] = (byte)(bSceneId + 1);
                strBuff[1] = 0x01;
                string strTmp = sceneLists[bSceneId].Remark;
                byte[] bdata = HDLUDP.StringToByte(strTmp);
                RENVETOSysPF.CopyRemarkBufferToSendBuffer(bdata, strBuff, 2);
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = strBuff[0];
                CsConst.bytParam2 = strBuff[1];
                if (CsConst.mySends.AddBufToSndList(strBuff, 8277, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    // isSaveRemark is cleared only after a successful send.
                    sceneLists[bSceneId].isSaveRemark = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            catch { }
            CsConst.IsCheckParam2 = false;
            return true;
        }
        #endregion

        #region 客人离开房间关掉指定场景延时
        /// <summary>
        /// 读取客人离开房间关掉指定场景延时 指令为0x2090
        /// </summary>
        /// <returns></returns>
        public bool ReadWhenGuestLeaveRoomOffSceneDelay()
        {
            bStartAddress = 0x00;
            try
            {
                // A new two-byte array is assigned before sending, so after a failed read
                // leaveDelay holds zeros rather than its previous values.
                leaveDelay = new byte[2];
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x2090, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        // The two delay bytes are reply bytes 25 and 26.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, leaveDelay, 0, 2);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置客人离开房间关掉指定场景延时 指令为0x209E
        /// </summary>
        /// <returns></returns>
        public bool ModifyWhenGuestLeaveRoomOffSceneDelay()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                // leaveDelay is sent as it stands, so it must already have been filled by the read
                // or by the caller; no length check is made here.
                if (CsConst.mySends.AddBufToSndList(leaveDelay, 0x209E, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        #region 客人离开房间后是否恢复指定场景
        /// <summary>
        /// 读取客人离开房间后是否恢复指定场景
        /// </summary>
        /// <returns></returns>
        public bool ReadIfRestoreSceneWhenGuestBackAgain()
        {
            bStartAddress = 0x00;
            try
            {
                // The 61 bytes are allocated before the send, so a failed read leaves them all 0.
                RestoreListWhenBackAgain = new byte[61];
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x20E7, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        // Reply bytes 25-85 are copied without any mapping.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, RestoreListWhenBackAgain, 0, 61);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置客人离开房间后是否恢复指定场景
        /// </summary>
        /// <returns></returns>
        public bool ModifyIfRestoreSceneWhenGuestBackAgain()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                // The whole array filled by the read is sent back as the payload.
                if (CsConst.mySends.AddBufToSndList(RestoreListWhenBackAgain, 0x20E9, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        #region 是否门长时间未关闭有报警功能
        /// <summary>
        /// 读取是否门长时间未关闭有报警功能
        /// </summary>
        /// <returns></returns>
        public bool ReadIfAlarmIfDoorKeepOpenedForLongTime()
        {
            try
            {
                DoorAlarmInformation = new byte[9];
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x20F2, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        // Nine bytes are read starting at 25, and any 0xFF becomes 0x00, so a
                        // later write sends 0 wherever the device returned 0xFF.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, DoorAlarmInformation, 0, 9);
                        for (int ii = 0; ii < DoorAlarmInformation.Length; ii++)
                        {
                            if (DoorAlarmInformation[ii] == 0xff) DoorAlarmInformation[ii] = 0x00;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置是否门长时间未关闭有报警功能
        /// </summary>
        /// <returns></returns>
        public bool ModifyIfAlarmIfDoorKeepOpenedForLongTime()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(DoorAlarmInformation, 0x20F4, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        #region 读写卡器信息功能
        /// <summary>
        /// 读取读写卡器信息功能
        /// </summary>
        /// <returns></returns>
        public bool ReadCardReaderInformation()
        {
            try
            {
                CardReader = new byte[5];
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x208C, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, CardReader, 0, 5);
                        // The first byte is kept only within 1-3; 0 or anything above 3 becomes 3.
                        // For example, 0 becomes 3, 7 becomes 3 and 2 stays 2. Because it is a
                        // byte, the <= 0 test only matches 0.
                        if (CardReader[0] <= 0 || CardReader[0] > 3) CardReader[0] = 3;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置写卡器信息功能
        /// </summary>
        /// <returns></returns>
        public bool ModifyCardReaderInformation()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                // All five CardReader bytes are sent, including a first byte that the read may
                // have forced to 3.
                if (CsConst.mySends.AddBufToSndList(CardReader, 0x208E, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        #region 门铃控制设置
        /// <summary>
        /// 读取门铃控制设置,指令为0x2095
        /// </summary>
        /// <returns></returns>
        public bool ReadDoorbellInformation()
        {
            try
            {
                // The four doorbell bytes stay zero if the read fails.
                DoorbellInformation = new byte[4];
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x2095, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                    {
                        // Reply bytes 25-28 are copied without any range mapping.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, DoorbellInformation, 0, 4);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// 设置门铃控制设置,指令为0x2097
        /// </summary>
        /// <returns></returns>
        public bool ModifyDoorbellInformation()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(DoorbellInformation, 0x2097, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch { }
            return true;
        }
        #endregion

        /// <summary>
        /// Reads one AC's type settings: temp.ID is the only request byte and is also stored in
        /// bytParam1 with IsCheckParam1 raised. Unlike most methods here, an exception makes it
        /// return false.
        /// </summary>
        public bool readACType(AC temp)
        {
            bool bRel = true;
            try
            {
                byte[] strBuff = { temp.ID };
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = temp.ID;
                if (CsConst.mySends.AddBufToSndList(strBuff, 0x2172, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    // With one request byte the data begins at 26: byte 26 is bytACType and byte
                    // 27 is bytControlACNum.
                    temp.bytACType = CsConst.myReceiveTmp.myRevBuf[26];
                    temp.bytControlACNum = CsConst.myReceiveTmp.myRevBuf[27];
                    // isSaveACType is cleared once the values have been read from the device.
                    temp.isSaveACType = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            catch
            {
                bRel = false;
            }
            return bRel;
        }

        /// <summary>
        /// Sends temp.ID, bytACType and bytControlACNum with 0x2174, in the order the read returns
        /// them. An exception returns false.
        /// </summary>
        public bool saveACType(AC temp)
        {
            bool bRel = true;
            try
            {
                byte[] strBuff = { temp.ID, temp.bytACType, temp.bytControlACNum };
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = temp.ID;
                if (CsConst.mySends.AddBufToSndList(strBuff, 0x2174, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP, 0))
                {
                    // The flag is cleared only after a successful send, so a failed write leaves
                    // isSaveACType unchanged.
                    temp.isSaveACType = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            catch
            {
                bRel = false;
            }
            return bRel;
        }
    }
    #endregion
}
