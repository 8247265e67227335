namespace ValleVia
{
    /// <summary>
    /// 漏洞错误码定义
    /// </summary>
    public enum ErrorCodeEnum
    {
        /** 系统崩溃 */
        system_crash,

        /** 系统错误 */
        system_error,

        /** 请求接口失败 */
        interface_request_fail,

        /** 接口token无效 */
        interface_token_invalid,

        /** 接口调用参数有误 */
        interface_parameter_fail,

        /** 网关连接失败 */
        gateway_connect_fail,

        /** 网关数据发送失败 */
        gateway_send_fail,

        /** 网关数据解密失败 */
        gateway_decrypt_fail,

        /** 网关ip获取异常 */
        gateway_ip_exception,

        /** 云端数据库连接失败 */
        database_connection_failed,

        /** 云端数据库连接超时 */
        database_connection_timeout,

        /** 云端数据库执行错误*/
        database_error,

        /** 设备未存储在云端 */
        device_data_error,

        /** 设备不兼容错误 */
        device_not_supported,

        /** 设备环路错误*/
        device_looped_network
    }
}
