/*
 * Checks that NumberUpDown clamps a set value to MinNum..MaxNum, reports the result through
 * ValueChangedEvent and shows it in Text.
 */
using IPAddressControlLib;
using Xunit;

namespace ZalteRo.Tests.CommonUserControl
{
    public class NumberUpDownTests
    {
        /// <summary>
        /// 130 above a maximum of 100 becomes 100, and 3 below a minimum of 10 becomes 10. With
        /// isFloadInput, 12.34 is kept as the value but shown with one decimal as "12.3".
        /// </summary>
        [Theory]
        [InlineData(false, 0f, 100f, 130f, 100f, "100")]
        [InlineData(false, 10f, 100f, 3f, 10f, "10")]
        [InlineData(true, 0f, 50f, 12.34f, 12.34f, "12.3")]
        public void Value_IsClampedToRange_AndShownInTheField(bool isFloat, float min, float max, float set, float expected, string text)
        {
            using (NumberUpDown n = new NumberUpDown())
            {
                n.isFloadInput = isFloat;
                n.MaxNum = max;
                n.MinNum = min;
                float reported = -1;
                n.ValueChangedEvent += (s, v) => reported = v;

                n.Value = set;

                Assert.Equal(expected, n.Value);
                Assert.Equal(expected, reported);
                Assert.Equal(text, n.Text);
            }
        }

        [Fact]
        public void PercentHint_IsShownAfterTheValue()
        {
            using (NumberUpDown n = new NumberUpDown())
            {
                n.isPercentHint = true;
                n.Value = 50;
                Assert.Equal("50%", n.Text);
            }
        }
    }
}
