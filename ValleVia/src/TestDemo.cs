/*
 * Builds its own LogClient from local endpoint and key values, independent of GlobalParameter and
 * PutLogsHelper, and sends one log item holding a single fixed key/value pair.
 */
using Aliyun.Api.LOG;
using Aliyun.Api.LOG.Common.Utilities;
using Aliyun.Api.LOG.Data;
using Aliyun.Api.LOG.Request;
using System;
using System.Collections.Generic;

namespace ValleVia
{
    public class TestDemo
    {
        /// <summary>
        /// 测试发送动作
        /// </summary>
        public void putLogsReq()
        {
            //日志类配置
            var logEndPoint = "cn-hangzhou.log.aliyuncs.com";

            //accesskey配置
            var accesskeyId = "YOUR_ACCESS_KEY_ID";
            var accessKey = "YOUR_ACCESS_KEY_SECRET";


            LogClient client = new LogClient(logEndPoint, accesskeyId, accessKey);
            PutLogsRequest req = new PutLogsRequest();
            req.Project = "renveto-studio-software-log";
            req.Topic = "log";
            req.Logstore = "log";
            req.LogItems = new List<LogItem>();

            LogItem item1 = new LogItem();
            item1.Time = DateUtils.TimeSpan();
            // PushBack adds the pair directly, unlike PutLogsHelper, which fills Contents from
            // LogParameter's properties.
            item1.PushBack("error_test", "测试");
            req.LogItems.Add(item1);
            var response = client.PutLogs(req);
        }
    }
}
