/*
 * Sends one structured record per call to a cloud log store. A static LogClient is built from
 * GlobalParameter when the type initializes. LoadConfig overwrites those static settings,
 * including a different Project, and rebuilds the client, so it must run before PutLogsReq for the
 * new values to be used. PutLogsReq turns every public property of a LogParameter into one
 * key/value pair of a single LogItem and sends it. Failures are logged instead of thrown.
 */
using Aliyun.Api.LOG.Common.Utilities;
using Aliyun.Api.LOG.Data;
using Aliyun.Api.LOG.Request;
using RENVETOFramework.LOG.Utility;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ValleVia
{
    public class PutLogsHelper
    {
        /// <summary>
        /// 服务器资源配置
        /// </summary>
        public static Aliyun.Api.LOG.LogClient client = new Aliyun.Api.LOG.LogClient(GlobalParameter.logEndPoint, GlobalParameter.AccessKeyId, GlobalParameter.AccessKey);

        /// <summary>
        /// 配置读取
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                GlobalParameter.logEndPoint = "cn-hangzhou.log.aliyuncs.com";
                GlobalParameter.AccessKeyId = "YOUR_ACCESS_KEY_ID";
                GlobalParameter.AccessKey = "YOUR_ACCESS_KEY_SECRET";
                GlobalParameter.Project = "renveto-studio-software-log";
                GlobalParameter.Topic = "log";
                GlobalParameter.Logstore = "log";

                // The field initializer captured the endpoint and keys when the type initialized,
                // so without this rebuild the client would keep the old values.
                client = new Aliyun.Api.LOG.LogClient(GlobalParameter.logEndPoint, GlobalParameter.AccessKeyId, GlobalParameter.AccessKey);
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.Format("config文件读取失败。{0}", ex));
            }
        }

        /// <summary>
        /// 发送日志信息
        /// </summary>
        /// <param name="logParameter"></param>
        public static void PutLogsReq(LogParameter logParameter)
        {
            try
            {
                if(logParameter == null)
                {
                    LogHelper.Error("PutLogsReq logParameter is null.");
                    return;
                }

                PutLogsRequest req = new PutLogsRequest();
                req.Project = GlobalParameter.Project;
                req.Topic = GlobalParameter.Topic;
                req.Logstore = GlobalParameter.Logstore;
                req.LogItems = new List<LogItem>();

                LogItem logItem = new LogItem();
                logItem.Time = DateUtils.TimeSpan();
                logItem.Contents = new List<LogContent>();
                var type = logParameter.GetType();
                // Properties are read from the runtime type, so a subclass's extra public
                // properties are sent too. A null value becomes an empty string, and ErrorCode is
                // sent as its member name, e.g. gateway_send_fail.
                foreach (var prop in type.GetProperties()) 
                {
                    LogContent logContent = new LogContent();
                    logContent.Key = prop.Name;
                    var value = prop.GetValue(logParameter, null);
                    logContent.Value = value != null ? value.ToString() : string.Empty;
                    logItem.Contents.Add(logContent);
                }
                req.LogItems.Add(logItem);
                var response = client.PutLogs(req);

                // Each send blocks the caller for one second afterward.
                System.Threading.Thread.Sleep(1000);
            }
            catch(Exception ex)
            {
                LogHelper.Error(string.Format("PutLogsReq。{0}", ex));
            }
        }

    }
}
