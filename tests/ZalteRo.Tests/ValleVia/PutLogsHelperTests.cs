/*
 * Checks that PutLogsHelper writes one tab-separated line to the file named by LOGSERVICE_FILE,
 * starting with GlobalParameter.Project, with each LogParameter field as name=value, enum values
 * by name and unset fields left empty, and that a null parameter writes nothing.
 */
using System;
using System.IO;
using ValleVia;
using Xunit;

namespace ZalteRo.Tests.ValleVia
{
    public class PutLogsHelperTests
    {
        [Fact]
        public void PutLogsReq_SendsEveryFieldByName_AndEnumsAsTheirNames()
        {
            string store = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("LOGSERVICE_FILE", store);
            try
            {
                PutLogsHelper.LoadConfig();
                PutLogsHelper.PutLogsReq(new LogParameter { UserId = "u1", ErrorCode = ErrorCodeEnum.gateway_send_fail });

                // ReadAllText takes the whole file, so the asserts see every field the single call
                // wrote.
                string line = File.ReadAllText(store);
                Assert.StartsWith(GlobalParameter.Project + "\tlog\tlog\t", line);
                Assert.Contains("UserId=u1", line);
                Assert.Contains("ErrorCode=gateway_send_fail", line);
                // IsLogin was never set, so its value is empty and the tab before the next field
                // follows the equals sign directly.
                Assert.Contains("IsLogin=\t", line);
            }
            finally
            {
                // Clearing the variable keeps later tests from writing into the file deleted next.
                Environment.SetEnvironmentVariable("LOGSERVICE_FILE", null);
                File.Delete(store);
            }
        }

        [Fact]
        public void PutLogsReq_WithNoParameter_SendsNothing()
        {
            string store = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("LOGSERVICE_FILE", store);
            try
            {
                PutLogsHelper.PutLogsReq(null);
                // Here the file must not even be created.
                Assert.False(File.Exists(store));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LOGSERVICE_FILE", null);
            }
        }
    }
}
