/*
 * A function class with no members of its own. Its constructors only use the default or pass the
 * function and project Guids on to FunctionBasic.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 门锁功能(网关按大类小类 0E04 上传)。代码树里没有文件创建它，网关只按类型判断
    /// </summary>
    [Serializable]
    public class DoorLockFunctionBasic : FunctionBasic
    {
        public DoorLockFunctionBasic() { }

        public DoorLockFunctionBasic(Guid guid, Guid project)
            : base(guid, project)
        {
        }
    }
}
