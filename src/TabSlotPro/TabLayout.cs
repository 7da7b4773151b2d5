/*
 * Plain mutable fields describing one tab arrangement along an edge.
 */
namespace TabSlotPro
{
    public class TabLayout
    {
        public double EdgeLength;
        public double StartOffset;
        public double EndOffset;
        public double TabWidth;
        public int TabCount;
        public double GapWidth;
    }
}
