// Stand-in for the cloud log service client (no such server can be had here). It keeps what
// it would send on this machine: each log item becomes one line of the file named by the
// environment variable LOGSERVICE_FILE, or logservice-sent.log beside the program.
using System;
using System.IO;
using System.Linq;
using Aliyun.Api.LOG.Request;
using Aliyun.Api.LOG.Response;

namespace Aliyun.Api.LOG
{
    public class LogClient
    {
        private static readonly object fileLock = new object();

        public LogClient(string endpoint, string accessKeyId, string accessKey)
        {
            Endpoint = endpoint;
        }

        public string Endpoint { get; private set; }

        public static string StorePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("LOGSERVICE_FILE");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logservice-sent.log") : path;
            }
        }

        public PutLogsResponse PutLogs(PutLogsRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            lock (fileLock)
            {
                foreach (var item in request.LogItems)
                {
                    string fields = string.Join("\t", item.Contents.Select(c => c.Key + "=" + c.Value));
                    File.AppendAllText(StorePath, string.Format("{0}\t{1}\t{2}\t{3}\t{4}{5}", request.Project, request.Logstore, request.Topic, item.Time, fields, Environment.NewLine));
                }
            }
            return new PutLogsResponse();
        }
    }
}

namespace Aliyun.Api.LOG.Response
{
    public class PutLogsResponse
    {
    }
}

namespace Aliyun.Api.LOG.Request
{
    using System.Collections.Generic;
    using Aliyun.Api.LOG.Data;

    public class PutLogsRequest
    {
        public string Project { get; set; }
        public string Topic { get; set; }
        public string Logstore { get; set; }
        public List<LogItem> LogItems { get; set; }
    }
}

namespace Aliyun.Api.LOG.Data
{
    using System.Collections.Generic;

    public class LogContent
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class LogItem
    {
        public uint Time { get; set; }
        public List<LogContent> Contents { get; set; } = new List<LogContent>();

        public void PushBack(string key, string value)
        {
            Contents.Add(new LogContent { Key = key, Value = value });
        }
    }
}

namespace Aliyun.Api.LOG.Common.Utilities
{
    public static class DateUtils
    {
        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static uint TimeSpan()
        {
            return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}

namespace RENVETOFramework.LOG.Utility
{
    /// <summary>Local logging utility: writes to the trace listeners.</summary>
    public static class LogHelper
    {
        public static void Error(string message)
        {
            System.Diagnostics.Trace.WriteLine(message, "Error");
        }
    }
}

// Namespaces that DeviceCommon imports from the same log service SDK; it calls none of
// their members.
namespace LogServiceSdk { internal static class NamespaceMarker { } }
namespace LogService { internal static class NamespaceMarker { } }
