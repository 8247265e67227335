/*
 * Holds one serializable hotel room module's settings: device addressing, names and channel count,
 * seasonal ranges, room areas, and logic blocks for welcome, unmanned, door, energy saving,
 * occupancy states and card types. A private helper reports whether a byte array holds only zeros.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    [Serializable]
    public partial class HotelModule2nd : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;


                /// <summary>
                ///     设备子网
                /// </summary>
                public byte bytSubID;
                /// <summary>
                ///     设备id
                /// </summary>
                public byte bytDevID;



        /// <summary>
        /// None of the reference-type fields declared here is initialized in this code, so each
        /// stays null until assigned and should be checked before use.
        /// </summary>
        public int iDeviceType;
        public string sHotelName;
        public int iChannelCount;
        public string Devname;
        public string sRemark;

        public byte bStartAddress;

        public byte[] DoorbellInformation;  // 'Doorbell Information  - 8 Byte

        public byte dimmerLow;

        /// <summary>
        /// One start and end range is kept per season, as four separate fields rather than a
        /// collection.
        /// </summary>
        public SeasonStartAndEnd spring;
        public SeasonStartAndEnd summer;
        public SeasonStartAndEnd autumn;
        public SeasonStartAndEnd winter;

        public byte[] arayEnable;

        public List<Area> myArea;

        // ' 欢迎逻辑
        public MannedCommonLogic myWeclomeLogic;

        // ' 无人逻辑
        public unMannedCommonLogic myUnMannedCommonLogic;

        // ' 开门逻辑
        public openTheDoorCommonLogic myOpenTheDoorCommonLogic;

        // ' 节能
        public List<acEnergySavingCommonLogic> myAcEnergySavingCommonLogic;

        public List<balconyLightCommonLogic> myBalconyLightCommonLogics;

        public doorSensorAlarmCommonLogic myDoorSensorAlarmCommonLogic;

        public List<scrollButtonCommonLogic> myScrollButtonCommonLogics;

        public masterSwitchCommonLogic myMasterSwitchCommonLogic;

        public sleepModeCommonLogic mySleepModeCommonLogic;


             


        //新增功能
        public checkinTimeoutCommonLogic myCheckinTimeoutCommonLogic;
        public checkOutCommonLogic myCheckOutCommonLogic;

        //2nd

        /// <summary>
        /// 空房
        /// </summary>
        public HotelModule2nd.VacantCommonLogic myVacantCommonLogic;
        /// <summary>
        /// 有人
        /// </summary>
        public HotelModule2nd.VacantCommonLogic myVacantWithPeopleCommonLogic;
        /// <summary>
        /// 预约
        /// </summary>
        public HotelModule2nd.BookCommonLogic myBookCommonLogic;
        /// <summary>
        /// 刚入住
        /// </summary>
        public HotelModule2nd.RegisterCommonLogic myRegisterCommonLogic;


        /// <summary>
        /// Each card type has its own logic field, so the card types are configured independently.
        /// </summary>
        public AdminCardCommonLogic myAdminCardCommonLogic;

        public ServiceCardCommonLogic myServiceCardCommonLogic;

        public ClearnerCardCommonLogic myClearnerCardCommonLogic;

        public RepairCardCommonLogic myRepairCardCommonLogic;

        /// <summary>
        /// 第三方模块连接配置
        /// </summary>
        public thirdPartModuleList thirdPartConfig;

        /// <summary>
        /// Returns true for a null array, an empty array, or one whose bytes are all zero; for
        /// example {0,0,3} gives false once the third byte is read.
        /// </summary>
        private bool checkArrayAllZero(byte[] tmpArray)
        {
            // Starting at true is what makes null and empty input count as all zero.
            bool Result = true;
            if (tmpArray != null)
            {
                foreach (byte item in tmpArray)
                {
                    if (item != 0)
                    {
                        Result = false;
                        // The first nonzero byte settles the answer, so the remaining bytes are
                        // not read.
                        break;
                    }
                }
            }
            return Result;
        }

    }



}
