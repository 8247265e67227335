using System;

namespace CommonUserControl
{
    [Serializable]
    public class BusproConfigAndFunction
    {

        /// <summary>
        /// Members without an explicit value take the previous value plus one: 0 to 9, then 11 to
        /// 29, then 101 and 102; 10 has no member.
        /// </summary>
        public enum ConfigAndFunction//主类型
        {
            None = 0,
            Library,            //Library =1
            ProjectInfo,        //ProjectInfo = 2,
            FirmwareUpgrade,    //FirmwareUpgrade = 3,
            LoadTest,           //LoadTest = 4,
            Initialize,         //Initialize = 5,
            MeshIP,             //Mesh IP Slave device = 6,
            UploadData,         //UploadData = 7,
            IRLearner,          //IRLearner = 8,
            SearchDevice,       //SearchDevice = 9,
            /// <summary>
            /// Adding a member before an explicit value shifts every implicit value after it, so
            /// the numbers in the trailing comments would no longer hold.
            /// </summary>
            MacManage = 11,     //MacManage = 11,
            ReadDeviceConfig,   //ReadDeviceConfig = 12,
            HelperVideo,        //HelperVideo = 13,
            ScenarioMode,       //ScenarioMode = 14,
            FloorAndRoom,       //FloorAndRoom = 15,
            Scene,              //Scene = 16,
            AutoLogic,          //Auto Logic = 17,
            Security,           //Security = 18
            HotelSmartSpeaker,  //Smart Speaker = 19
            ModbusCommonDriverTemplate,                   //Modbus Common Driver Template = 20
            RestoreDevice,                      //Restore device = 21
            SearchNetworkDevice,                //SNA device Tool = 22
            HotelHosetUpgrade,                  //Hotel Host firmware upgrade = 23
            HotelRestore,                       //Hotel Restore  = 24
            SearchRepeatByMac,                  //Hotel Tools  = 25
            GroupControl,                       //Group Control = 26
            TargetEditTool,                     //Target edit tool= 27
            HKUpgradeTool,                      //HK  upgrade tool= 28
            RAWUploadTool,                      //RAW upgrade tool= 29
            WallappFunction = 101,              //management up
            WallappRoomScene = 102,             //room scene target edit tool
        };
       
    }
}
