/*
 * Holds the tab-and-slot inputs in millimetres. Four of them also have centimetre forms computed
 * on read as mm / 10; for example, 3 mm gives 0.3 cm. MaterialThicknessMm, the offsets and
 * TabCount have no centimetre form, and no value is range-checked.
 */
namespace TabSlotPro
{
    public class TabSlotSettings
    {
        public double MaterialThicknessMm { get; set; }
        public double TabBodyThicknessMm { get; set; }
        public double SlotBodyThicknessMm { get; set; }
        public double TabWidthMm { get; set; }
        public double ClearanceMm { get; set; }
        public int TabCount { get; set; }
        public double StartOffsetMm { get; set; }
        public double EndOffsetMm { get; set; }

        public double TabBodyThicknessCm
        {
            get { return TabBodyThicknessMm / 10.0; }
        }

        public double SlotBodyThicknessCm
        {
            get { return SlotBodyThicknessMm / 10.0; }
        }

        public double TabWidthCm
        {
            get { return TabWidthMm / 10.0; }
        }

        public double ClearanceCm
        {
            get { return ClearanceMm / 10.0; }
        }
    }
}
