using System;

namespace DeviceCommon
{
    /// <summary>
    /// 地热类功能的基类(地热模块通道、面板地热页)；类型的高字节为地热大类 0x08
    /// </summary>
    [Serializable]
    public class FHFunctionBasic : FunctionBasic
    {
        public FHFunctionBasic()
        {
        }
        public FHFunctionBasic(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.FoolHeat;
        }
    }
}
