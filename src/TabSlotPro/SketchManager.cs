/*
 * Replaces a named sketch. CreateCleanSketch deletes an existing sketch with that name, then adds
 * a new sketch on the face and gives it the name. Only the first match is deleted, because the
 * loop stops immediately instead of enumerating a collection it has just changed.
 */
using Inventor;

namespace TabSlotPro
{
    public static class SketchManager
    {
        public static PlanarSketch CreateCleanSketch(PartComponentDefinition compDef, Face face, string sketchName)
        {
            DeleteSketchIfExists(compDef, sketchName);

            PlanarSketch sketch = compDef.Sketches.Add(face, false);
            sketch.Name = sketchName;
            return sketch;
        }

        public static void DeleteSketchIfExists(PartComponentDefinition compDef, string sketchName)
        {
            foreach (PlanarSketch sketch in compDef.Sketches)
            {
                if (sketch.Name == sketchName)
                {
                    sketch.Delete();
                    break;
                }
            }
        }
    }
}
