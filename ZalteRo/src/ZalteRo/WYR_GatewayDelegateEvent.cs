/*
 * Static hub between the gateway receive path and open forms. Each XxxEvent method raises its
 * matching static event with the payload it was given, and forms subscribe only to the events they
 * need. Because the events are static, a subscribed handler stays referenced until it is removed,
 * so a closing form has to detach its handlers. Raising with no subscribers does nothing. Handlers
 * run synchronously on the thread that calls the raise method.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// 网关回复的通知：GateWay 收到网关的回复后调用 xxxEvent(...)，
    /// 打开的窗体(网关列表、网关配置、IP 模块搜索、红外盒)订阅对应的事件刷新界面
    /// </summary>
    public static class WYR_GatewayDelegateEvent
    {
        /// <summary>
        /// Carries the reply's raw JSON text; each subscriber parses it.
        /// </summary>
        public delegate void GatewayReceiveEventHandler(string sReceiveJson);
        /// <summary>
        /// Same JSON payload, plus the sGwid the reply came with.
        /// </summary>
        public delegate void GatewayRemoteEventHandler(string sReceiveJson, string sGwid);
        /// <summary>
        /// A single flag type shared by most events below; what true means is decided per event by
        /// whoever raises it.
        /// </summary>
        public delegate void GatewayStateEventHandler(bool bIsState);
        public delegate void GatewayIntStateEventHandler(int iState);
        /// <summary>
        /// Progress as a current count out of a maximum, for example 3 of 10.
        /// </summary>
        public delegate void GatewayPercentEventHandler(int iCurrent, int iMax);

        #region 事件
        /// <summary>
        /// 组播搜索网关的回复
        /// </summary>
        public static event GatewayReceiveEventHandler GroupSearchGateway;
        /// <summary>
        /// 点对点读网关信息的回复
        /// </summary>
        public static event GatewayReceiveEventHandler P2PGetGatewayInfo;
        /// <summary>
        /// 点对点读网关远程信息的回复
        /// </summary>
        public static event GatewayRemoteEventHandler P2PReadGarewayRemote;
        /// <summary>
        /// 写操作的回复(成功/失败)
        /// </summary>
        public static event GatewayStateEventHandler AddResponseState;
        /// <summary>
        /// The events from here through GetGateDriverState carry only a bool; its meaning comes
        /// from the code that raises each one.
        /// </summary>
        public static event GatewayStateEventHandler UpdateConnectState;
        public static event GatewayStateEventHandler GetSceneInfo;
        public static event GatewayStateEventHandler UpdateOidGateway;
        public static event GatewayStateEventHandler UpdateSidGateway;
        public static event GatewayStateEventHandler ReadDeviceTime;
        public static event GatewayStateEventHandler ReadDeviceLocation;
        public static event GatewayStateEventHandler GetLogicListInfo;
        public static event GatewayStateEventHandler ReadSecurityLists;
        public static event GatewayStateEventHandler GetSpaceInfo;
        public static event GatewayStateEventHandler ReadAiplusProjectId;
        public static event GatewayStateEventHandler ReadDriversNameAndCode;
        public static event GatewayStateEventHandler BackupSuccess;
        public static event GatewayStateEventHandler GetGateDriverState;
        /// <summary>
        /// 安装驱动的结果：1 成功，2 失败
        /// </summary>
        public static event GatewayIntStateEventHandler InstallDriver;
        public static event GatewayPercentEventHandler PercentShow;
        #endregion

        #region 触发
        public static void GroupSearchGatewayEvent(string sReceiveJson)
        {
            // The ?. operator reads the delegate once before invoking it, so a handler removed
            // between the check and the call cannot cause a null reference.
            GroupSearchGateway?.Invoke(sReceiveJson);
        }

        public static void P2PGetGatewayInfoEvent(string sReceiveJson)
        {
            P2PGetGatewayInfo?.Invoke(sReceiveJson);
        }

        public static void AddResponseEvent(bool bIsState)
        {
            AddResponseState?.Invoke(bIsState);
        }

        public static void UpdateConnectStateEvent(bool isConnectting)
        {
            UpdateConnectState?.Invoke(isConnectting);
        }

        public static void GetSceneInfoEvent(bool bIsUpdate)
        {
            GetSceneInfo?.Invoke(bIsUpdate);
        }

        public static void UpdateOidGatewayEvent(bool bIsUpdate)
        {
            UpdateOidGateway?.Invoke(bIsUpdate);
        }

        public static void UpdateSidGatewayEvent(bool bIsUpdate)
        {
            UpdateSidGateway?.Invoke(bIsUpdate);
        }

        public static void ReadDeviceTimeEvent(bool bIsUpdate)
        {
            ReadDeviceTime?.Invoke(bIsUpdate);
        }

        public static void ReadDeviceLocationEvent(bool bIsUpdate)
        {
            ReadDeviceLocation?.Invoke(bIsUpdate);
        }

        /// <summary>
        /// This raise method and its event have different names (GetLogicListInfo), so trace
        /// subscribers by the event name.
        /// </summary>
        public static void GetGateWayLogicListEvent(bool bIsUpdate)
        {
            GetLogicListInfo?.Invoke(bIsUpdate);
        }

        public static void ReadSecurityListsEvent(bool isRead)
        {
            ReadSecurityLists?.Invoke(isRead);
        }

        public static void GetSpaceInfoEvent(bool bIsUpdate)
        {
            GetSpaceInfo?.Invoke(bIsUpdate);
        }

        public static void ReadAiplusProjectIdEvent(bool bIsUpdate)
        {
            ReadAiplusProjectId?.Invoke(bIsUpdate);
        }

        public static void ReadDriversNameAndCodeEvent(bool isRead)
        {
            ReadDriversNameAndCode?.Invoke(isRead);
        }

        /// <summary>
        /// Passes the result through unchanged, with no check that it is 1 or 2.
        /// </summary>
        public static void InstallDriverEvent(int iState)
        {
            InstallDriver?.Invoke(iState);
        }

        public static void BackupSuccessEvent(bool isRead)
        {
            BackupSuccess?.Invoke(isRead);
        }
        #endregion
    }
}
