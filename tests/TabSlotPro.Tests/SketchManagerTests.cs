/*
 * Checks through a part's sketch list that CreateCleanSketch swaps a named sketch for a new one on
 * the given face. It also checks that DeleteSketchIfExists removes one sketch of a name and leaves
 * the others in their order. Sketches are compared by name and by object identity, so both the
 * order and which sketch survived are checked.
 */
using System.Linq;
using InventorStandIn;
using TabSlotPro;
using Xunit;

namespace TabSlotPro.Tests
{
    public class SketchManagerTests
    {
        /// <summary>
        /// Returns names in list order, so equality asserts on it check order as well as content.
        /// </summary>
        private static string[] Names(PartComponentDefinition part)
        {
            return ((PlanarSketches)part.Sketches).All.Select(s => s.Name).ToArray();
        }

        [Fact]
        public void CreateCleanSketchReplacesTheNamedSketchOnTheGivenFace()
        {
            PartComponentDefinition part = new PartComponentDefinition();
            Face oldFace = new Face();
            Face face = new Face();
            part.Sketches.Add(oldFace, false).Name = "TabSketch";
            part.Sketches.Add(oldFace, false);

            Inventor.PlanarSketch sketch = SketchManager.CreateCleanSketch(part, face, "TabSketch");

            // The first sketch, named TabSketch, is gone. The unnamed second one keeps Sketch2,
            // and the new sketch is at the end under the requested name.
            Assert.Equal(new[] { "Sketch2", "TabSketch" }, Names(part));
            Assert.Same(sketch, ((PlanarSketches)part.Sketches).All.Last());
            Assert.Same(face, ((PlanarSketch)sketch).PlanarEntity);
        }

        [Fact]
        public void DeleteSketchIfExistsRemovesOnlyTheFirstSketchOfTheName()
        {
            PartComponentDefinition part = new PartComponentDefinition();
            Face face = new Face();
            Inventor.PlanarSketch first = part.Sketches.Add(face, false);
            Inventor.PlanarSketch second = part.Sketches.Add(face, false);
            part.Sketches.Add(face, false);
            first.Name = "Slot";
            second.Name = "Slot";

            // A name that no sketch has leaves all three in place and does not throw.
            SketchManager.DeleteSketchIfExists(part, "Missing");
            Assert.Equal(new[] { "Slot", "Slot", "Sketch3" }, Names(part));

            SketchManager.DeleteSketchIfExists(part, "Slot");
            Assert.Equal(new[] { "Slot", "Sketch3" }, Names(part));
            // Two sketches share the name, so the survivor's identity shows that the first one in
            // the list was the one removed.
            Assert.Same(second, ((PlanarSketches)part.Sketches).All[0]);
        }
    }
}
