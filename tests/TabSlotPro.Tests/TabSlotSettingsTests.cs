/*
 * Checks that each centimetre property of TabSlotSettings equals its millimetre value divided by
 * ten.
 */
using TabSlotPro;
using Xunit;

namespace TabSlotPro.Tests
{
    public class TabSlotSettingsTests
    {
        [Fact]
        public void CmPropertiesAreTheMmValuesDividedByTen()
        {
            TabSlotSettings settings = new TabSlotSettings()
            {
                TabBodyThicknessMm = 3,
                SlotBodyThicknessMm = 4,
                TabWidthMm = 25,
                ClearanceMm = 0.2
            };

            // The third argument compares to 10 decimal places, because 0.2 / 10 need not come out
            // exactly 0.02 in binary floating point.
            Assert.Equal(0.3, settings.TabBodyThicknessCm, 10);
            Assert.Equal(0.4, settings.SlotBodyThicknessCm, 10);
            Assert.Equal(2.5, settings.TabWidthCm, 10);
            Assert.Equal(0.02, settings.ClearanceCm, 10);
        }
    }
}
