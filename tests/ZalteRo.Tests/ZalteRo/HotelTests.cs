using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class HotelTests
    {
        /// <summary>
        /// Room controller settings keep their values in range: a scene number above 99 becomes 0,
        /// a balcony key outside 1..120 becomes 1, a flag above 1 becomes 0; each correction marks
        /// the setting to be saved, a value in range does not.
        /// </summary>
        [Theory]
        [InlineData("scene", 99, 99, false)]
        [InlineData("scene", 100, 0, true)]
        [InlineData("key", 120, 120, false)]
        [InlineData("key", 0, 1, true)]
        [InlineData("key", 121, 1, true)]
        [InlineData("flag", 2, 0, true)]
        public void RoomSettingsOutOfRangeAreCorrectedAndMarkedForSaving(string setting, byte value, byte expected, bool isSave)
        {
            var cycle = new global::ZalteRo.HotelModule.HotelCycleMode();
            var balcony = new global::ZalteRo.HotelModule.BalconyACECO();
            byte actual;
            bool saved;
            if (setting == "scene")
            {
                cycle.bytCallScene5 = value;
                actual = cycle.bytCallScene5;
                saved = cycle.isSave;
            }
            else if (setting == "key")
            {
                balcony.bytKeyNo = value;
                actual = balcony.bytKeyNo;
                saved = balcony.isSave;
            }
            else
            {
                balcony.bytCloseACEnable = value;
                actual = balcony.bytCloseACEnable;
                saved = balcony.isSave;
            }
            Assert.Equal(expected, actual);
            Assert.Equal(isSave, saved);
        }

        /// <summary>
        /// Editing one condition of a hotel logic: choosing the condition type and its values in the
        /// control packs the four condition bytes the module stores and tells the form.
        /// </summary>
        [Fact]
        public void LogicConditionEditorPacksTypeAndValues()
        {
            // the language texts the control fills its lists from (none here: empty texts)
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            var uc = new global::ZalteRo.UserHotelLogic();
            int typeChanges = 0, valueChanges = 0;
            uc.UserControlTypeChanged += (s, e) => typeChanges++;
            uc.UserControlValueChanged += (s, e) => valueChanges++;
            var frm = new Form();
            frm.Controls.Add(uc);
            frm.Shown += (s, e) =>
            {
                ((ComboBox)uc.Controls.Find("cbType", true).Single()).SelectedIndex = 2;
                ((NumericUpDown)uc.Controls.Find("numT1", true).Single()).Value = 8;
                ((NumericUpDown)uc.Controls.Find("numT4", true).Single()).Value = 30;
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(2, uc.bytLogicType);
            Assert.Equal(new byte[] { 8, 0, 0, 30 }, uc.arayData);
            Assert.Equal(1, typeChanges);
            Assert.True(valueChanges >= 3);
        }
    }
}
