/*
 * Reads which channels of a device are enabled and loads the settings of the chosen channels into
 * per-kind lists kept on a serializable config object. readChannelEnable sends command 0x2F06 with
 * a large/small type pair and takes a channel bitmap from the shared receive buffer. It then runs
 * the one branch that matches the pair, walking channel IDs from 1 up to that kind's count field.
 * For each chosen channel it finds or creates an entry keyed by large type, small type and ID, and
 * calls readChannelPropertie before readChannelPropetieValue on new entries. The count fields must
 * be set and most lists must exist before the call, and any failed read stops the loop and makes
 * the method return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Marked [Serializable] so the whole graph of lists, basic info and counts can be serialized
    /// as one object; every list entry carries bytLargeType, byteSmalType and ID, and
    /// readChannelEnable matches on all three.
    /// </summary>
    [Serializable]
    public class CommonConfig : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Light entries follow the device bitmap: readChannelEnable adds newly enabled lights and
        /// removes disabled ones, so this list must be non-null before a light read, since Where on
        /// a null list throws and the method then returns false.
        /// </summary>
        public List<CommonLight> myCommonLight;          //定义一个绑定列表
        /// <summary>
        /// Curtain entries are kept in step with the bitmap the same way as lights, adding enabled
        /// channels and removing disabled ones; the list must exist before a curtain read.
        /// </summary>
        public List<CommonCurtain> myCommonCurtain;      //定义一个绑定列表
        /// <summary>
        /// Button entries are rebuilt from scratch on every button read and hold every ID up to
        /// ButtonCount, enabled or not, with blEnable taken from the bitmap.
        /// </summary>
        public List<CommonButton> myCommonButton;      //定义一个绑定列表
        /// <summary>
        /// Sensor entries are rebuilt on every sensor read with every ID up to SensorMotionCount;
        /// the bitmap plays no part for sensors.
        /// </summary>
        public List<CommonSensor> myCommonSensor;      //定义一个绑定列表
        /// <summary>
        /// AC entries only grow: readChannelEnable adds and refreshes entries but never removes
        /// one, so an ID stays here once read.
        /// </summary>
        public List<CommonAC> myCommonAC;      //定义一个绑定列表
        /// <summary>
        /// Heating entries grow and refresh like the AC list, and the list must be non-null before
        /// a heating read.
        /// </summary>
        public List<CommonHeat> myCommonHeat;      //定义一个绑定列表
        /// <summary>
        /// Music entries grow and refresh like the AC list; none are removed by the bitmap.
        /// </summary>
        public List<CommonMusic> myCommonMusic;      //定义一个绑定列表
        /// <summary>
        /// Fresh-air entries grow and refresh like the AC list; none are removed by the bitmap.
        /// </summary>
        public List<CommonFreshAir> myCommonFreshAir;      //定义一个绑定列表

        /// <summary>
        /// Replaced by a new object with ID 1 each time the (0x00, 0x00) pair is read, so earlier
        /// basic info is dropped.
        /// </summary>
        public CommonBasicInfo myCommonBasicInfo;
        /// <summary>
        /// Every ID up to RS232TheThirdPartCount gets an entry here, whether its bitmap bit is set
        /// or not.
        /// </summary>
        public List<CommonRS232> myCommonRS232;      //定义一个绑定列表

        /// <summary>
        /// Thermostat entries grow and refresh like the AC list, under large type 0x07 and small
        /// type 0x05.
        /// </summary>
        public List<CommonThermostat> myCommonThermostat;      //定义一个绑定列表
        /// <summary>
        /// The count properties are the upper bounds for the channel IDs each branch walks, and a
        /// zero count skips that loop. A channel ID reads byte (ID - 1) / 8 of the returned bitmap,
        /// so the light, curtain, button and RS232 counts must fit inside the bitmap the device
        /// sends back.
        /// </summary>
        public byte LightButtonCount { get; set; }
        public byte CurtainButtonCount { get; set; }
        public byte ButtonCount { get; set; }
        public byte SensorMotionCount { get; set; }
        /// <summary>
        /// ACHVACCount, FHPanleCount, MusicThirdCount, FreshAirSysCount and ThermostatCount bound
        /// loops that, outside a backup, read only the one channel given by num1.
        /// </summary>
        public byte ACHVACCount { get; set; }
        public byte FHPanleCount { get; set; }
        public byte MusicThirdCount { get; set; }
        public byte FreshAirSysCount { get; set; }
        public byte RS232TheThirdPartCount { get; set; }
        public byte ThermostatCount { get; set; }

        //读取有效按键信息
        public bool readChannelEnable(byte bytLarge, byte bytSamll, byte bytSubID, byte bytDevID, byte num1, byte num2, int DeviceType)
        {
            // Holds the enable bitmap copied from the reply: bit (ID - 1) % 8 of byte (ID - 1) / 8
            // is 1 when channel ID is enabled.
            byte[] aryChannels;
            byte bytChannelStatus;

            // Starts true; a failed send or channel read sets it false, and a failed read also
            // breaks out of the current loop, so the channels after it are not visited.
            bool result = true;
            try
            {
                // Sends 0x2F06 with payload {large type, small type} to the device at
                // bytSubID/bytDevID through DevicestrIP. A true return means the reply is taken to
                // be in CsConst.myReceiveTmp.myRevBuf, which the next two lines read straight
                // away.
                if (CsConst.mySends.AddBufToSndList(new byte[2] { bytLarge, bytSamll }, 0x2F06, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    // Byte 27 of the reply gives the channel count and the bitmap starts at byte
                    // 28. count / 8 + 1 bytes are copied, so 12 channels give 2 bytes, and 16
                    // channels give 3, one more than the bits need.
                    aryChannels = new byte[CsConst.myReceiveTmp.myRevBuf[27] / 8 + 1];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, aryChannels, 0, aryChannels.Length);

                    // Only one branch runs per call, chosen by bytLarge and then bytSamll; a pair
                    // that matches no branch reads nothing and still returns true once the send
                    // succeeds.
                    if (bytLarge == 0x01)
                    {
                        if (bytSamll == 0x0C)
                        {
                            // Visits light IDs 1 to LightButtonCount and brings the list in line
                            // with the bitmap.
                            for (byte i = 1; i <= LightButtonCount; i++)
                            {
                                // Picks the bitmap byte for this ID; for ID 10 that is byte (10 -
                                // 1) / 8 = 1, and the bit tested below is (10 - 1) % 8 = 1.
                                bytChannelStatus = aryChannels[(i - 1) / 8];
                                //没有读取属性，则添加相应的属性
                                if (myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                {
                                    //判断通道是否开启
                                    if (RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 0)
                                        myCommonLight.Remove(myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault());
                                    else
                                    {
                                        // An enabled light that is already known only has its
                                        // value re-read; its property data is not fetched again.
                                        if (!readChannelPropetieValue(myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        {
                                            // Stops at the first failed read, leaving later lights
                                            // unchecked.
                                            result = false;
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    //判断通道是否开启
                                    if (RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 1)
                                    {
                                        // A newly enabled light is added to the list before its
                                        // reads, so a failed read leaves a partly filled entry in
                                        // the list.
                                        CommonLight tmp = new CommonLight();
                                        tmp.DeviceType = DeviceType;
                                        tmp.ID = i;
                                        tmp.bytLargeType = bytLarge;
                                        tmp.byteSmalType = bytSamll;
                                        myCommonLight.Add(tmp);
                                        // Property data is read before values for every new entry,
                                        // in every branch of this method.
                                        if (!readChannelPropertie(tmp, bytSubID, bytDevID))
                                        {
                                            result = false;
                                            break;
                                        }
                                        if (!readChannelPropetieValue(tmp, bytSubID, bytDevID, DeviceType))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                        // Pauses 10 after a successful light branch, before the caller sends its
                        // next command; this runs for any small type under large type 0x01, even
                        // when no light loop ran.
                        if (result)
                            HDLUDP.TimeBetwnNext(10);
                    }
                    else if (bytLarge == 0x02)
                    {
                        if (bytSamll == 0x03)
                        {
                            // Curtains follow the light logic: bitmap-driven add, remove or
                            // refresh, though with no pause afterwards.
                            for (byte i = 1; i <= CurtainButtonCount; i++)
                            {
                                // Same byte and bit layout as lights: ID 9 reads byte 1, bit 0.
                                bytChannelStatus = aryChannels[(i - 1) / 8];

                                //没有读取属性，则添加相应的属性
                                if (myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                {
                                    //判断通道是否开启
                                    if (RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 0)
                                        myCommonCurtain.Remove(myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault());
                                    else
                                    {
                                        // A known curtain that is still enabled only has its value
                                        // re-read.
                                        if (!readChannelPropetieValue(myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    //判断通道是否开启
                                    if (RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 1)
                                    {
                                        // A newly enabled curtain joins the list before its reads,
                                        // so it stays there even if a read fails.
                                        CommonCurtain tmp = new CommonCurtain();
                                        tmp.DeviceType = DeviceType;
                                        tmp.ID = i;
                                        tmp.bytLargeType = bytLarge;
                                        tmp.byteSmalType = bytSamll;
                                        myCommonCurtain.Add(tmp);
                                        if (!readChannelPropertie(tmp, bytSubID, bytDevID))
                                        {
                                            result = false;
                                            break;
                                        }
                                        if (!readChannelPropetieValue(tmp, bytSubID, bytDevID, DeviceType))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }




                            }
                        }
                    }
                    else if (bytLarge == 0x04)
                    {
                        if (bytSamll == 0x01)
                        {
                            // Replaces the button list, dropping all earlier button entries before
                            // the loop fills it again.
                            myCommonButton = new List<CommonButton>();
                            for (byte i = 1; i <= ButtonCount; i++)
                            {
                                // Picks the bitmap byte for this button; buttons are never skipped
                                // for a clear bit.
                                bytChannelStatus = aryChannels[(i - 1) / 8];

                                CommonButton tmp2 = new CommonButton();
                                tmp2.aryRemark = new byte[20];
                                // The enable state is stored on the entry instead of deciding
                                // whether the entry exists.
                                tmp2.blEnable = RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 1;
                                tmp2.DeviceType = DeviceType;
                                tmp2.ID = i;
                                tmp2.bytLargeType = bytLarge;
                                tmp2.byteSmalType = bytSamll;
                                myCommonButton.Add(tmp2);
                                // Property data is read for every button, disabled ones included.
                                if (!readChannelPropertie(tmp2, bytSubID, bytDevID))
                                {
                                    result = false;
                                    break;
                                }
                                // Value data is read only for enabled buttons.
                                if (tmp2.blEnable)
                                {
                                    if (!readChannelPropetieValue(tmp2, bytSubID, bytDevID, DeviceType))
                                    {
                                        result = false;
                                        break;
                                    }
                                }




                            }
                        }
                    }
                    else if (bytLarge == 0x05)
                    {
                        if (bytSamll == 0x01)
                        {
                            // Rebuilds the sensor list and reads every ID up to SensorMotionCount,
                            // with no bitmap test.
                            myCommonSensor = new List<CommonSensor>();
                            for (byte i = 1; i <= SensorMotionCount; i++)
                            {
                                CommonSensor tmp2 = new CommonSensor();
                                tmp2.DeviceType = DeviceType;
                                tmp2.ID = i;
                                tmp2.bytLargeType = bytLarge;
                                tmp2.byteSmalType = bytSamll;
                                myCommonSensor.Add(tmp2);
                                if (!readChannelPropertie(tmp2, bytSubID, bytDevID))
                                {
                                    result = false;
                                    break;
                                }
                                if (!readChannelPropetieValue(tmp2, bytSubID, bytDevID, DeviceType))
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }
                    else if (bytLarge == 0x07)
                    {
                        if (bytSamll == 0x00)
                        {
                            // The bitmap is not used for AC. Outside a backup (CsConst.isBackUp
                            // false), only the ID equal to num1 is read: num1 = 3 with ACHVACCount
                            // = 4 reads channel 3 alone, while a backup reads 1 to 4 and also
                            // calls ReadInfrared for each ID when DeviceType is in the IR-setting
                            // list.
                            for (byte i = 1; i <= ACHVACCount; i++)
                            {

                                //判断用户面板是否要求读取该空调回路配置
                                if (CsConst.isBackUp || i == num1)
                                {
                                    //已有该空调的信息，不需要再发读取单个空调回路参数的命令
                                    if (myCommonAC.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                    {
                                        // An AC entry that is already known only has its value
                                        // re-read, and the property read is skipped.
                                        if (!readChannelPropetieValue(myCommonAC.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        { result = false; break; }

                                    }
                                    else
                                    {
                                        {
                                            // A new AC entry is added before its reads, so it
                                            // stays in the list even if they fail.
                                            CommonAC tmp3 = new CommonAC();
                                            tmp3.DeviceType = DeviceType;
                                            tmp3.ID = i;
                                            tmp3.bytLargeType = bytLarge;
                                            tmp3.byteSmalType = bytSamll;
                                            myCommonAC.Add(tmp3);
                                            // This break leaves the for loop itself, not just the
                                            // braces, so ReadInfrared is also skipped for the
                                            // failed ID.
                                            if (!readChannelPropertie(tmp3, bytSubID, bytDevID))
                                            { result = false; break; }
                                            if (!readChannelPropetieValue(tmp3, bytSubID, bytDevID, DeviceType))
                                            { result = false; break; }
                                        }
                                    }
                                }

                                //读取对应的红外
                                if (CsConst.isBackUp && FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithIRACSetting.Contains(DeviceType))
                                    ReadInfrared(bytSubID, bytDevID, DeviceType, 0x00, i, false, 25, null, null);


                            }
                        }
                        // This is a separate if under large type 0x07, so small type 0x05 reads
                        // thermostats with the same num1 and backup filter as AC, but with no
                        // infrared read.
                        if (bytSamll == 0x05)
                        {
                            // Walks thermostat IDs up to ThermostatCount, reading only ID num1
                            // unless a backup is running.
                            for (byte i = 1; i <= ThermostatCount; i++)
                            {

                                //判断用户面板是否要求读取该空调回路配置
                                if (CsConst.isBackUp || i == num1)
                                {
                                    //已有该空调的信息，不需要再发读取单个空调回路参数的命令
                                    if (myCommonThermostat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                    {
                                        // A known thermostat only has its value re-read.
                                        if (!readChannelPropetieValue(myCommonThermostat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        { result = false; break; }

                                    }
                                    else
                                    {
                                        {
                                            // A new thermostat is added before its property and
                                            // value reads.
                                            CommonThermostat tmp3 = new CommonThermostat();
                                            tmp3.DeviceType = DeviceType;
                                            tmp3.ID = i;
                                            tmp3.bytLargeType = bytLarge;
                                            tmp3.byteSmalType = bytSamll;
                                            myCommonThermostat.Add(tmp3);
                                            if (!readChannelPropertie(tmp3, bytSubID, bytDevID))
                                            { result = false; break; }
                                            if (!readChannelPropetieValue(tmp3, bytSubID, bytDevID, DeviceType))
                                            { result = false; break; }
                                        }
                                    }
                                }

                            }
                        }

                    }
                    else if (bytLarge == 0x08)
                    {
                        if (bytSamll == 0x02)
                        {
                            // Heating follows the AC pattern without infrared: backup reads every
                            // ID up to FHPanleCount, otherwise only num1.
                            for (byte i = 1; i <= FHPanleCount; i++)
                            {

                                // Decides which heating IDs are read; the bitmap is not consulted.
                                if (CsConst.isBackUp || i == num1)
                                {
                                    if (myCommonHeat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                    {
                                        // A known heating entry only has its value re-read.
                                        if (!readChannelPropetieValue(myCommonHeat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        { result = false; break; }

                                    }
                                    else
                                    {
                                        {
                                            // A new heating entry is added before its reads and
                                            // stays even if one fails.
                                            CommonHeat tmp3 = new CommonHeat();
                                            tmp3.DeviceType = DeviceType;
                                            tmp3.ID = i;
                                            tmp3.bytLargeType = bytLarge;
                                            tmp3.byteSmalType = bytSamll;
                                            myCommonHeat.Add(tmp3);
                                            if (!readChannelPropertie(tmp3, bytSubID, bytDevID))
                                            { result = false; break; }
                                            if (!readChannelPropetieValue(tmp3, bytSubID, bytDevID, DeviceType))
                                            { result = false; break; }
                                        }
                                    }
                                }

                            }
                        }

                    }
                    else if (bytLarge == 0x09)
                    {
                        if (bytSamll == 0x01)
                        {
                            // Music follows the same num1 or backup filter, up to MusicThirdCount.
                            for (byte i = 1; i <= MusicThirdCount; i++)
                            {

                                if (CsConst.isBackUp || i == num1)
                                {
                                    if (myCommonMusic.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                    {
                                        // A known music entry only has its value re-read.
                                        if (!readChannelPropetieValue(myCommonMusic.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        { result = false; break; }

                                    }
                                    else
                                    {
                                        {
                                            // A new music entry is added before its reads.
                                            CommonMusic tmp3 = new CommonMusic();
                                            tmp3.DeviceType = DeviceType;
                                            tmp3.ID = i;
                                            tmp3.bytLargeType = bytLarge;
                                            tmp3.byteSmalType = bytSamll;
                                            myCommonMusic.Add(tmp3);
                                            if (!readChannelPropertie(tmp3, bytSubID, bytDevID))
                                            { result = false; break; }
                                            if (!readChannelPropetieValue(tmp3, bytSubID, bytDevID, DeviceType))
                                            { result = false; break; }
                                        }
                                    }
                                }

                            }
                        }

                    }
                    else if (bytLarge == 0x13)
                    {
                        if (bytSamll == 0x00)
                        {
                            // Fresh air follows the same num1 or backup filter, up to
                            // FreshAirSysCount.
                            for (byte i = 1; i <= FreshAirSysCount; i++)
                            {

                                if (CsConst.isBackUp || i == num1)
                                {
                                    if (myCommonFreshAir.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                    {
                                        // A known fresh-air entry only has its value re-read.
                                        if (!readChannelPropetieValue(myCommonFreshAir.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType))
                                        { result = false; break; }

                                    }
                                    else
                                    {
                                        {
                                            // A new fresh-air entry is added before its reads.
                                            CommonFreshAir tmp3 = new CommonFreshAir();
                                            tmp3.DeviceType = DeviceType;
                                            tmp3.ID = i;
                                            tmp3.bytLargeType = bytLarge;
                                            tmp3.byteSmalType = bytSamll;
                                            myCommonFreshAir.Add(tmp3);
                                            if (!readChannelPropertie(tmp3, bytSubID, bytDevID))
                                            { result = false; break; }
                                            if (!readChannelPropetieValue(tmp3, bytSubID, bytDevID, DeviceType))
                                            { result = false; break; }
                                        }
                                    }
                                }

                            }
                        }

                    }
                    else if (bytLarge == 0x00)
                    {
                        if (bytSamll == 0x00)
                        {
                            // Basic info is a single object with fixed ID 1, built fresh on each
                            // read instead of being looked up.
                            myCommonBasicInfo = new CommonBasicInfo();
                            myCommonBasicInfo.DeviceType = DeviceType;
                            myCommonBasicInfo.ID = 1;
                            myCommonBasicInfo.bytLargeType = bytLarge;
                            myCommonBasicInfo.byteSmalType = bytSamll;

                            // Returns false straight away on a failed read instead of setting
                            // result; the object stays assigned either way.
                            if (!readChannelPropertie(myCommonBasicInfo, bytSubID, bytDevID))
                                return false;
                            if (!readChannelPropetieValue(myCommonBasicInfo, bytSubID, bytDevID, DeviceType))
                                return false;
                        }
                    }
                    else if (bytLarge == 0x14)
                    {
                        if (bytSamll == 0x01)
                        {
                            // Unlike lights, RS232 channels are never removed, and a clear bit
                            // still creates an entry.
                            for (byte i = 1; i <= RS232TheThirdPartCount; i++)
                            {
                                bytChannelStatus = aryChannels[(i - 1) / 8];
                                //没有读取属性，则添加相应的属性
                                if (myCommonRS232.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0)
                                {
                                    // A known RS232 entry has both its property and value data
                                    // re-read, whatever its bit says.
                                    var rs232 = myCommonRS232.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault();
                                    if (!readChannelPropertie(rs232, bytSubID, bytDevID))
                                    {
                                        result = false;
                                        break;
                                    }
                                    if (!readChannelPropetieValue(rs232, bytSubID, bytDevID, DeviceType))
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    //判断通道是否开启
                                    if (RENVETOSysPF.GetBit(bytChannelStatus, (i - 1) % 8) == 1)
                                    {
                                        // An enabled new channel gets only ID and type keys before
                                        // its reads.
                                        CommonRS232 tmp = new CommonRS232();
                                        tmp.ID = i;
                                        tmp.bytLargeType = bytLarge;
                                        tmp.byteSmalType = bytSamll;
                                        myCommonRS232.Add(tmp);
                                        if (!readChannelPropertie(tmp, bytSubID, bytDevID))
                                        {
                                            result = false;
                                            break;
                                        }
                                        if (!readChannelPropetieValue(tmp, bytSubID, bytDevID, DeviceType))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // A disabled new channel is still added and read, with a
                                        // 20-byte remark and a four-slot address array set up
                                        // first.
                                        CommonRS232 tmp = new CommonRS232();
                                        tmp.ID = i;
                                        tmp.bytLargeType = bytLarge;
                                        tmp.byteSmalType = bytSamll;
                                        tmp.aryRemark = new byte[20];
                                        tmp.theThirdPartAddress.TheThirdPartAddress = new String[4];
                                        myCommonRS232.Add(tmp);
                                        if (!readChannelPropertie(tmp, bytSubID, bytDevID))
                                        {
                                            result = false;
                                            break;
                                        }
                                        if (!readChannelPropetieValue(tmp, bytSubID, bytDevID, DeviceType))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }


                            }
                        }
                        // Pauses 10 after a successful RS232 branch, as the light branch does.
                        if (result)
                            HDLUDP.TimeBetwnNext(10);
                    }





                }
                else
                {
                    // A failed send means no reply was read and no list was touched.
                    result = false;
                }

            }
            catch (Exception ex)
            {
                // The exception is written to debug output and the method then returns false.
                System.Diagnostics.Debug.WriteLine(ex);
                result = false;
            }

            // True only if the send succeeded and no read in the chosen branch failed.
            return result;
        }
    }
}
