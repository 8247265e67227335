using System;

namespace DeviceCommon
{
    /// <summary>
    /// 工程数据属性
    /// </summary>
    [Serializable]
    public enum ProjectPropertieEnum
    {
        /// <summary>
        /// Each kind has an explicit number from 0 to 8. Changing one changes what existing values
        /// of that number mean, and a new kind needs an unused number.
        /// </summary>
        project=0,
        device=1,
        room=2,
        scene=3,
        devicenode=4,
        Company=5,
        TargetTemplate=6,
        GVP=7,
        onePortLink=8
    }
    /// <summary>
    /// 项目类型
    /// </summary>
    public enum CompanyProjectTypeEnum
    {
        /// <summary>
        /// 本地工程
        /// </summary>
        LocalProject,
        /// <summary>
        /// 本地模板
        /// </summary>
        LocalTemplate,
        /// <summary>
        /// 云端工程
        /// </summary>
        CoundProject,
        /// <summary>
        /// 云端个人模板
        /// </summary>
        CloundPersonalTemplate,
        /// <summary>
        /// 云端共享模板
        /// </summary>
        CloundSharedTemplate,
    }
}
