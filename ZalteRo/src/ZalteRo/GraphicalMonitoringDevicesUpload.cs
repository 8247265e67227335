/*
 * Holds the basic parameters of one device, as sent to and read back from the server as JSON.
 * GvpProjectInformation deserializes lists of it from the device-list reply and serializes them
 * back for upload. All members are public fields, so Json.NET uses the field names as the JSON
 * property names.
 */
namespace ZalteRo
{
    /// <summary>
    /// 从设备列表传过来的设备基本参数
    /// </summary>
    public class GraphicalMonitoringDevicesUpload
    {
        public string DeviceGuid;                    //设备的GUID码，由服务器分配
        public string DeviceName;                    //设备名称，由规则自动生成
        public int DeviceType;
        public int DeviceFunctionType;              //该设备的功能类型
        /// <summary>
        /// ReadAllFunctionListFromServer sorts devices by this value first. Within value 1 it then
        /// sorts by name; within any other value it sorts by subnet, device and channel Id.
        /// </summary>
        public int ProtocolStyle;                //总线协议类型；1:hdlbus；2：：KNX系统,modbus也是2
        public string TagGuid;                      //在TagGuid数组中的位置(modbus的功能类型)
        public int DeviceControlClicks;
        public int DeviceStatusMark;                //设备的工作状态，通过总线查询回复来变更。0不存在；1关闭；2打开
        public int DeviceEnable;                    //设备是否可以使用。比如该设备被拷贝了不用使用；200P需要连接检检测器的电脑才允许编程使用
        public int DeviceHoursLife;                 //该设备可以使用的时间。比如试用期还有多长时间才到期
        public float DevicePowerValue;              //设备的校准功率值
        public string DeviceMoreMessage;//设备的其它信息，通过JSON格式保存
        public string ModuleGuid;                     //模组attribute_id
        
        //总线协议
        public byte Bus_SubnetID;                   //设备的hdl总线子网Id
        public byte Bus_DeviceID;                   //设备的hdl总线物理Id
        public byte Bus_Channel;                    //设备的hdl总线通道Id；非hdl总线为0
        public byte SceneNumber;
        public string ZoneGuid;                     //ZoneGuid 所属区域；0：未分配；

        //knx
        public byte[] KNX_DataType;
        public byte[] KNX_GroupAddress;
        public byte[] KNX_FeedbackAddress;

        public byte NewAddOrNeedDelete = 0;       //0:原来就有；1：新添加的；2：要删除的 
    }
}
