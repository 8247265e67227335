/*
 * Holds the gateway protocol's request topic strings as public static fields shared by every
 * gateway instance. Each one is a template: the gateway id replaces "gw_id", and for
 * nativeDriverDownTopic the driver name also replaces "driver_name", before a topic is sent or
 * matched. Most follow /user/gw_id/custom/<object>/<action>; the search pair and the property
 * topic differ.
 */
using System;

namespace DeviceCommon
{
    public partial class GateWayCommon
    {
        #region - 网关主题定义 -
        // Request topics of the gateway protocol, joined from the gateway class of the program
        // (ZalteRo GateWay). "gw_id" is replaced with the gateway id before a request is sent.
        public static string addDeviceTopic = "/user/gw_id/custom/device/add";
        /// <summary>
        /// Field names pair an action (add, delete, edit, get) with an object, matching the last
        /// segments of each path.
        /// </summary>
        public static string addFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/add";
        public static string addRoomBindCoverTopic = "/user/gw_id/custom/room/bind/cover/add";
        public static string addRoomCoverTopic = "/user/gw_id/custom/room/cover/add";
        public static string addSceneTopic = "/user/gw_id/custom/scene/add";
        public static string deleteDeviceTopic = "/user/gw_id/custom/device/delete";
        public static string deleteFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/delete";
        public static string deleteLogicTopic = "/user/gw_id/custom/logic/delete";
        public static string deleteSceneTopic = "/user/gw_id/custom/scene/delete";
        public static string deleteSecurityTopic = "/user/gw_id/custom/security/delete";
        /// <summary>
        /// The only topic here under /base/ instead of /user/; it uses a thing/property path rather
        /// than a custom object.
        /// </summary>
        public static string downPropertyTopic = "/base/gw_id/thing/property/down";
        /// <summary>
        /// Driver configuration is edited and read through two topics that share the driverconfig
        /// segment.
        /// </summary>
        public static string editDriverconfigTopic = "/user/gw_id/custom/driverconfig/edit";
        public static string editFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/edit";
        public static string editGatewayLocationTopic = "/user/gw_id/custom/gateway/location/edit";
        public static string editGatewayMacTopic = "/user/gw_id/custom/gateway/mac/edit";
        public static string editGatewayRemoteTopic = "/user/gw_id/custom/gateway/remote/edit";
        public static string editGatewayTimeTopic = "/user/gw_id/custom/gateway/time/edit";
        public static string editGatewayTopic = "/user/gw_id/custom/gateway/edit";
        public static string editLogicEnableTopic = "/user/gw_id/custom/logic/enable/edit";
        public static string editLogicTopic = "/user/gw_id/custom/logic/edit";
        public static string editSceneTopic = "/user/gw_id/custom/scene/edit";
        public static string findDeviceTopic = "/user/gw_id/custom/device/find";
        public static string getDeviceListTopic = "/user/gw_id/custom/device/list/get";
        public static string getFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/get";
        public static string getFunctionListTopic = "/user/gw_id/custom/function/list/get";
        public static string getGatewayLocationTopic = "/user/gw_id/custom/gateway/location/get";
        public static string getGatewayRemoteTopic = "/user/gw_id/custom/gateway/remote/get";
        public static string getGatewayTimeTopic = "/user/gw_id/custom/gateway/time/get";
        public static string getGatewayTopic = "/user/gw_id/custom/gateway/get";
        public static string getLogicListTopic = "/user/gw_id/custom/logic/list/get";
        public static string getLogicTopic = "/user/gw_id/custom/logic/get";
        public static string getRoomBindListTopic = "/user/gw_id/custom/room/bind/list/get";
        public static string getRoomListTopic = "/user/gw_id/custom/room/list/get";
        public static string getSceneTopic = "/user/gw_id/custom/scene/get";
        public static string getScenesListTopic = "/user/gw_id/custom/scene/list/get";
        public static string getSecurityBypassTopic = "/user/gw_id/custom/security/bypass/get";
        public static string getSecurityListTopic = "/user/gw_id/custom/security/list/get";
        public static string getSecurityTopic = "/user/gw_id/custom/security/get";
        public static string initializeGatewayTopic = "/user/gw_id/custom/gateway/initialize";
        public static string readDriverconfigTopic = "/user/gw_id/custom/driverconfig/read";
        /// <summary>
        /// The field name says set, but the path ends in driver/license/write; the path is what
        /// goes on the wire.
        /// </summary>
        public static string setGatewayDriverLicenseTopic = "/user/gw_id/custom/driver/license/write";
        public static string setSecurityBypassTopic = "/user/gw_id/custom/security/bypass/set";
        public static string setSecurityStatusTopic = "/user/gw_id/custom/security/status/set";
        public static string editSecurityTopic = "/user/gw_id/custom/security/edit";
        // "driver_name" is replaced with the communication driver's name.
        public static string nativeDriverDownTopic = "/user/gw_id/custom/native/driver_name/down";
        /// <summary>
        /// The search pair carries no gw_id placeholder and uses "all" in its place, so both are
        /// used without id substitution; the reply topic differs only by its search_reply ending.
        /// </summary>
        public static string searchGatewayTopic = "/user/all/custom/gateway/search";
        public static string searchGatewayResponseTopic = "/user/all/custom/gateway/search_reply";
        // Pass-through topics of the KNX and Zigbee drivers, as the remote connection builds them
        // (HDLUDP: /user/{id}/custom/native/<driver>/down, slaves: .../down/slaveoid/<oid>).
        public static string knxDriverDown = "/user/gw_id/custom/native/knx/down";
        /// <summary>
        /// These repeat the nativeDriverDownTopic path with the driver name already filled in as
        /// knx or zigbee, but still need the gw_id substitution.
        /// </summary>
        public static string zigbeeMasterDown = "/user/gw_id/custom/native/zigbee/down";
        /// <summary>
        /// The trailing slash lets the oid be concatenated without adding a separator.
        /// </summary>
        public static string zigbeeSlaveDown = "/user/gw_id/custom/native/zigbee/down/slaveoid/";
        // Topics the code sends and matches but gives no value for: not known from the code, the
        // paths follow the pattern above and serve the local stand-in.
        public static string getGatewayTimerRestar = "/user/gw_id/custom/gateway/timer/restart/get";
        public static string editGatewayTimerRestar = "/user/gw_id/custom/gateway/timer/restart/edit";
        public static string strGetDoorStationConfig = "/user/gw_id/custom/door_station/config/get";
        public static string strSaveDoorStationConfig = "/user/gw_id/custom/door_station/config/save";
        public static string strReadGroupControlList = "/user/gw_id/custom/group_control/list/read";
        public static string strAddOrEditGroupControlList = "/user/gw_id/custom/group_control/list/add_or_edit";
        public static string strDeleteGroupControlList = "/user/gw_id/custom/group_control/list/delete";
        public static string strGetMMWZoneList = "/user/gw_id/custom/mmw/zone/list/get";
        /// <summary>
        /// Neither slave gateway topic has a placeholder for a slave id, so the topic alone does
        /// not say which slave is meant.
        /// </summary>
        public static string SlaveGatewayAceessTop = "/user/gw_id/custom/slave_gateway/access";
        public static string SlaveGatewayDeleteTop = "/user/gw_id/custom/slave_gateway/delete";
        #endregion
    }
}
