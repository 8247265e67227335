using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A Zigbee converter (1162) opened as the main window's double-click opens it (RENVETOSysPF's
    /// type dispatch -> frmRENVETOZigbee on DeviceCommon's ZigbeeToBusproConverter) against the bus device
    /// stand-in on 127.0.0.1: the form reads the converter through FrmDownloadShow, a channel changed
    /// in the form is written by its change button and device access switched by its join/leave
    /// button; a refresh (which also sends the status and battery requests) and a new read of the
    /// converter give both back. On the time page the PC time button shows today's date and its
    /// weekday (shipped language file).
    /// </summary>
    public class ZigbeeConverterFormTests : StandInBus
    {
        // route (channel) 15; device access not allowed (0)
        public ZigbeeConverterFormTests()
            : base(new[] { "--port", "0",
                "--device", "1,60,1162,Zigbee", "--data", "1,60,F60C =0F", "--data", "1,60,F620 =00 00" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
        }

        [Fact]
        public void Converter_ChannelAndAccessRead_ChannelAndAccessChangeWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\Zigbee", 1162, 9621);
            Assert.IsType<global::ZalteRo.frmRENVETOZigbee>(frm);
            string channel = null;
            Color access = Color.Empty;
            DateTime date = DateTime.MinValue;
            string week = null;
            frm.Shown += (s, e) =>
            {
                TextBox tbChannel = Find<TextBox>(frm, "tbChannel");
                channel = tbChannel.Text;
                access = Find<PictureBox>(frm, "pbStatus").BackColor;
                tbChannel.Text = "20";
                Find<Button>(frm, "btnChannelChange").PerformClick();
                Find<Button>(frm, "btnInOutNet").PerformClick();
                Find<Button>(frm, "btnRef1").PerformClick();
                Find<TabControl>(frm, "tabControl1").SelectedTab = Find<TabPage>(frm, "tabBasic");
                Find<Button>(frm, "btnPC").PerformClick();
                date = Find<DateTimePicker>(frm, "DatePicker").Value.Date;
                week = Find<Label>(frm, "lbWeek").Text;
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("15", channel);
            Assert.Equal(Color.Red, access);
            Assert.Equal(DateTime.Today, date);
            Assert.Equal(DateTime.Today.ToString("ddd", System.Globalization.CultureInfo.InvariantCulture), week);
            var again = new ZigbeeToBusproConverter { SubnetID = 1, DeviceID = 60, DeviceType = 1162, DeviceIP = "" };
            Assert.True(again.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsBasic));
            Assert.Equal(20, again.RouteValue);
            Assert.Equal(1, again.ZigbeeDeviceAccessStatus);
        }
    }
}
