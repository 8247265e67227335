/*
 * Holds nested records of software open, close and login times. Under these are a list of cloud
 * accounts, for each account the projects edited, and for each project the named window operations
 * with their counts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DeviceCommon
{
    [Serializable]
    public class BuriedPointStruct
    {
        public long softwareOpenTime { get; set; }//软件启动时间

        public long softwareCloseTime { get; set; }//软件关闭时间

        public long loginTime { get; set; }//登录云账号时间

        public List<BuriedPointUserInfo> userInfo = new List<BuriedPointUserInfo>();  //云账号信息列表
    }

    [Serializable]
    public class BuriedPointUserInfo  //云账号信息
    {
        public string account { get; set; }//云账号

        /// <summary>
        /// userId and CompanyProjectTmp are excluded from JSON, so they exist only in memory and
        /// are lost on a save and reload.
        /// </summary>
        [JsonIgnore]
        public long userId { get; set; }//用户id

        public List<UserEditProjectInfo> projectInfo = new List<UserEditProjectInfo>();//编辑工程信息
    }

    [Serializable]
    public class UserEditProjectInfo  //编辑工程信息
    {
        [JsonIgnore]
        public CompanyProject CompanyProjectTmp { get; set; }
        public string communityName { get; set; }

        public long communityId { get; set; }//社区ID

        public string projectType { get; set; }//用户工程类型

        public CompanyProjectLocation  location= new CompanyProjectLocation();

        public List<FunctionOperateInfo> formOperation = new List<FunctionOperateInfo>();//窗口操作信息
    }

    /// <summary>
    /// operateTimes is a plain counter set by callers; nothing here increments it.
    /// </summary>
    public class FunctionOperateInfo  //窗口操作信息
    {
        public string operateName { get; set; }//操作名称

        public int operateTimes { get; set; }//操作次数
    }
}
