/*
 * Covers how FileUtils names and stores device records, SendJsonString's HTTP upload, and two
 * device classes' defaults. The upload test serves one request on a local HttpListener and checks
 * the query string and JSON body it receives.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Shared;
using Xunit;

namespace ZalteRo.Tests.Shared
{
    /// <summary>
    /// Device records kept for the wall app: the name each is stored and uploaded under, and what
    /// is read back.
    /// </summary>
    public class WallAppFilesTests
    {
        [Fact]
        public async Task UploadToTheWallApp_PostsTheDeviceUnderItsEquipmentName()
        {
            HttpListener listener = new HttpListener();
            // SendJsonString is given only the host, so the test listens on 6001, the port the
            // upload is expected to use.
            listener.Prefixes.Add("http://127.0.0.1:6001/");
            listener.Start();
            try
            {
                // Serves exactly one request on a worker task, answers 200, and returns its query
                // string and UTF-8 body.
                Task<Tuple<string, string>> served = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    return Tuple.Create(context.Request.Url.Query, body);
                });
                LightSwitch device = new LightSwitch { Type = DeviceType.LightSwitchSocket, SubnetID = 1, DeviceID = 12, LoopID = 3, Name = "Lamp" };

                Assert.True(FileUtils.SendJsonString(device, "127.0.0.1"));

                Assert.Same(served, await Task.WhenAny(served, Task.Delay(5000)));
                Tuple<string, string> request = await served;
                // The name is Equipment_, then the class name, subnet, device and the loop as two
                // digits: LoopID 3 gives "_03". The body's SavePath carries the same name.
                Assert.Equal("?Command=UploadEquipment_LightSwitch_1_12_03", request.Item1);
                LightSwitch sent = JsonConvert.DeserializeObject<LightSwitch>(request.Item2);
                Assert.Equal("Equipment_LightSwitch_1_12_03", sent.SavePath);
                Assert.Equal("Lamp", sent.Name);
            }
            finally
            {
                // Closed in finally so port 6001 is freed even when an assertion fails.
                listener.Close();
                // the local cloud copy the upload keeps beside the program
                File.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "CloudAData", "Equipment_LightSwitch_1_12_03"));
            }
        }

        [Fact]
        public void SavedRecord_IsStoredUnderItsTypeAndPaddedLoop_AndReadsBack()
        {
            // RootPath is created first. SaveEquipmentMessage takes the loop as a string and pads
            // "4" to "04" in the file name.
            Directory.CreateDirectory(FileUtils.RootPath);
            CurtainModel curtain = new CurtainModel { SubnetID = 2, DeviceID = 7, RunTime = 25 };

            FileUtils.SaveEquipmentMessage(curtain, "4");

            string json = Encoding.UTF8.GetString(FileUtils.ReadFile("Equipment_CurtainModel_2_7_04"));
            Assert.Equal(25, JsonConvert.DeserializeObject<CurtainModel>(json).RunTime);
            FileUtils.DeleteFile("Equipment_CurtainModel_2_7_04");
        }

        [Fact]
        public void LongXiModule_WithoutUnitFiles_GivesSevenUnitsNumberedBySlot()
        {
            // With no unit files to read, the module still builds seven units whose
            // LongXiDeviceType runs 1 to 7.
            LongXiAC[] units = new LongXiModule().LongXiACs;

            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Array.ConvertAll(units, u => u.LongXiDeviceType));
        }

        [Fact]
        public void DaliDimmer_ReportsTheDaliClass()
        {
            LightDimming dimmer = new LightDimming { DALIModule = true };

            // Setting DALIModule is expected to give a BigClass and MinClass that together, high
            // byte first, equal DeviceType.LightDALI.
            Assert.Equal((int)DeviceType.LightDALI, dimmer.BigClass * 256 + dimmer.MinClass);
        }
    }
}
