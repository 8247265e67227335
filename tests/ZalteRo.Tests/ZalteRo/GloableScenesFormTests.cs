using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The global scenes window's add-zone picker (FrmAddGloableScene of UserZoneID rows): ticking a zone
    /// makes it a global scene of that device (CsConst.myGloableScene, with the device's zone entry) and adds
    /// it to the window's zone list; unticking takes the device's entry and the row away again.
    /// </summary>
    public class GloableScenesFormTests
    {
        [Fact]
        public void ZoneTickedInThePicker_BecomesAGlobalSceneOfTheDevice()
        {
            CsConst.myGloableScene.RemoveAll(P => P.ZoneID == 3);
            using (Panel pnlZone = new Panel())
            using (FrmAddGloableScene picker = new FrmAddGloableScene(pnlZone, 4, 1, 2, 606, new List<byte> { 1 }))
            {
                List<UserZoneID> rows = picker.Controls[0].Controls.OfType<UserZoneID>().ToList();
                Assert.Equal(new byte[] { 2, 3, 4 }, rows.Select(P => P.ZoneID).OrderBy(P => P).ToArray());

                CheckBox chbSelect = (CheckBox)rows.First(P => P.ZoneID == 3).Controls.Find("chbSelect", true)[0];
                chbSelect.Checked = true;
                GloableScen scene = CsConst.myGloableScene.Single(P => P.ZoneID == 3);
                Assert.Contains(scene.myZoneRemarkList, P => P.SubnetID == 1 && P.DeviceID == 2 && P.DeviceType == 606);
                Assert.Equal(new byte[] { 3 }, pnlZone.Controls.OfType<UserZoneID>().Select(P => P.ZoneID).ToArray());

                chbSelect.Checked = false;
                Assert.Empty(scene.myZoneRemarkList);
                Assert.Empty(pnlZone.Controls.OfType<UserZoneID>());
            }
            CsConst.myGloableScene.RemoveAll(P => P.ZoneID == 3);
        }
    }
}
