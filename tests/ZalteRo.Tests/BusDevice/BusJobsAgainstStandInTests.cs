using System;
using System.Linq;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.BusDevice
{
    /// <summary>
    /// The program's bus jobs through its own transport (HDLUDP: PackAndSend with its check code,
    /// the send queue and its wait for the answer, DealWithRevDatas) against the bus device
    /// stand-in on 127.0.0.1, reached through the send address and port settings
    /// (CsConst.myDestIP, CsConst.myDesPort): the search dialog finds each device, a remark written
    /// by RENVETOSysPF reads back, a lighting module's configuration read returns the stored data,
    /// an HVAC module's compressor delays are read, an indoor unit's button colour read ends.
    /// </summary>
    public class BusJobsAgainstStandInTests : StandInBus
    {
        public BusJobsAgainstStandInTests()
            : base(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                "--device", "1,2,relay,Relay 1",
                "--device", "1,3,panel,Panel 1",
                "--device", "1,4,sensor,Sensor 1",
                // the dimmer's channel maximum levels (RENVETO_CMD_SINGLE.READ_MAX_LEVEL)
                "--data", string.Format("1,1,{0:X4}=64 50 32 14", (int)RENVETO_CMD_SINGLE.READ_MAX_LEVEL),
                // the dimmer's power-on levels: read 0xF016 with sub-command 4, answered after it
                "--data", "1,1,F016 04=5A 46 28 0A",
            })
        {
            CsConst.myOnlines.Clear();
        }

        [Fact]
        public void Search_FindsEachDevice_WithItsTypeAndRemark()
        {
            global::ZalteRo.FrmProcess.SearchTimes = 1;
            global::ZalteRo.FrmProcess.SearchWaitMilliseconds = 500;
            using (var search = new global::ZalteRo.FrmProcess(null, "", "", 0, 0, false))
                search.ShowDialog();

            Assert.Equal(new[] { "1-1\\Dimmer 1 606", "1-2\\Relay 1 3537", "1-3\\Panel 1 154", "1-4\\Sensor 1 310" },
                CsConst.myOnlines.Select(d => d.DevName + " " + d.DeviceType).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void Remark_WrittenThenRead_GivesTheWrittenRemark()
        {
            string remark = "";
            Assert.True(global::ZalteRo.RENVETOSysPF.ModifyDeviceMainRemark(1, 2, "1-2\\Hall relay", 3537, ""));
            Assert.True(global::ZalteRo.RENVETOSysPF.ReadDeviceMainRemark(1, 2, ref remark));
            Assert.Equal("Hall relay", remark);
        }

        [Fact]
        public void ChannelMaximumLevels_ReadFromTheDevice_AreItsStoredData()
        {
            LightDeviceBasic dimmer = new LightDeviceBasic { SubnetID = 1, DeviceID = 1, DeviceType = 606, DeviceIP = "" };
            for (int i = 0; i < 4; i++)
                dimmer.myLightDimmerList.Add(new LightBasic());

            Assert.True(dimmer.ReadMaxLevel());
            Assert.Equal(new byte[] { 100, 80, 50, 20 }, dimmer.myLightDimmerList.Select(c => c.MaxLevel).ToArray());
        }

        [Fact]
        public void ChannelPowerOnLevels_ReadWithASubCommand_AreTheBytesAfterIt()
        {
            ShippedCatalogue.Load();
            Dimmer dimmer = new Dimmer { SubnetID = 1, DeviceID = 1, DeviceType = 606, DeviceIP = "" };
            for (int i = 0; i < 4; i++)
                dimmer.myLightDimmerList.Add(new LightBasic());

            Assert.True(dimmer.ReadDALIPowerOnLevel());
            Assert.Equal(new byte[] { 90, 70, 40, 10 }, dimmer.myLightDimmerList.Select(c => c.PowerOnLevel).ToArray());
        }

        [Fact]
        public void CompressorDelays_OfAnHvacModuleOfType728_AreReadFromTheDevice()
        {
            // start 1, stop 1, start 2, stop 2, start 3, stop 3 (0x3547: three start/stop word pairs)
            server.Add(1, 5, 728, "HVAC 1").Keep(0x3547, new byte[0],
                new byte[] { 0, 10, 0, 20, 0, 30, 0, 40, 1, 44, 0, 60 });
            HVAC hvac = new HVAC { SubnetID = 1, DeviceID = 5, DeviceType = 728, DeviceIP = "" };

            Assert.True(hvac.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.HVACBasic));
            Assert.Equal(new[] { 10, 20, 30, 40, 300, 60 }, hvac.myHVACFunction[0].SpecialCompressONOFFDelay.ToArray());
        }

        [Fact]
        public void AirConditionerStatus_OfAHighPrecisionDlpPanel_ReadsBackAsSaved()
        {
            // the status read 0x19AE with channel 0: the channel, then power, the four set points,
            // mode, fan speed and low airflow, the unit and the panel's working values
            server.Add(1, 7, 2191, "DLP 1").Keep(0x19AE, new byte[] { 0 }, new byte[20]);
            DLPPanel dlp = new DLPPanel { SubnetID = 1, DeviceID = 7, DeviceType = 2191, DeviceIP = "" };
            PanelAC saved = new PanelAC { Power = 1, CoolTemperature = 24, HeatTemperature = 20, AutoTemperature = 22,
                ChuShiTemperature = 25, EnviroACMode = 1, EnviroACFanSpeed = 2 };
            PanelAC read = new PanelAC();

            Assert.True(saved.SaveCurrentStatus(dlp));
            Assert.True(read.ReadCurrentStatus(dlp));
            Assert.Equal(new byte[] { 1, 24, 20, 22, 25, 1, 2 }, new[] { read.Power, read.CoolTemperature, read.HeatTemperature,
                read.AutoTemperature, read.ChuShiTemperature, read.EnviroACMode, read.EnviroACFanSpeed });
        }

        [Fact]
        public void CurtainOffDelay_ChangedAlone_IsWrittenOnAPageSave()
        {
            server.Add(1, 8, 516, "Dry contact 1");
            DryContact dryContact = new DryContact { SubnetID = 1, DeviceID = 8, DeviceType = 516, DeviceIP = "" };
            dryContact.myCurtainChannel.Add(new CurtainChannel { LoopID = 1, ForwardOFFDelay = 300, isSaveForwardOFFDelay = true });

            Assert.True(dryContact.SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine.DryContactPage));
            byte[] read = new byte[] { 1 };
            Assert.True(HDLUDP.AddBufToSndList(ref read, (int)OperationCode.ReadCurtainFwdOffDelay, 1, 8, false, true, false, "", dryContact));
            Assert.Equal(300, read[26] * 256 + read[27]);
        }

        [Fact]
        public void ButtonColours_OfAnIndoorUnit_AreReadToAnEnd()
        {
            server.Add(1, 6, 241, "Indoor unit 1");
            global::DeviceCommon.Doorbell indoor = new global::DeviceCommon.Doorbell { SubnetID = 1, DeviceID = 6, DeviceType = 241, DeviceIP = "" };

            var read = System.Threading.Tasks.Task.Run(() => indoor.ReadPanelButtonColor());
            Assert.True(read.Wait(TimeSpan.FromSeconds(60)));
            Assert.True(read.Result);
            Assert.Equal(255, indoor.ButtonColorInfoList.Count);
        }
    }
}
