// A stand-in for Autodesk Inventor: a part's definition with its planar sketches, enough for the
// add-in's SketchManager. It has no geometry: a face is only something to put a sketch on.
using System.Collections;
using System.Collections.Generic;

namespace InventorStandIn
{
    public class PartComponentDefinition : Inventor.PartComponentDefinition
    {
        private readonly PlanarSketches _sketches = new PlanarSketches();

        public Inventor.PlanarSketches Sketches
        {
            get { return _sketches; }
        }
    }

    public class PlanarSketches : Inventor.PlanarSketches
    {
        public readonly List<PlanarSketch> All = new List<PlanarSketch>();
        private int _created;

        /// <summary>
        /// Names the new sketch as Inventor does: "Sketch" and its number in creation order.
        /// </summary>
        public Inventor.PlanarSketch Add(object PlanarEntity, bool UseFaceEdges)
        {
            _created++;
            PlanarSketch sketch = new PlanarSketch(this, PlanarEntity, "Sketch" + _created);
            All.Add(sketch);
            return sketch;
        }

        // Enumerates a copy, so a sketch can be deleted while its part's sketches are walked.
        public IEnumerator GetEnumerator()
        {
            return All.ToArray().GetEnumerator();
        }
    }

    public class PlanarSketch : Inventor.PlanarSketch
    {
        private readonly PlanarSketches _sketches;
        public readonly object PlanarEntity;

        public PlanarSketch(PlanarSketches sketches, object planarEntity, string name)
        {
            _sketches = sketches;
            PlanarEntity = planarEntity;
            Name = name;
        }

        public string Name { get; set; }

        public void Delete()
        {
            _sketches.All.Remove(this);
        }
    }

    public class Face : Inventor.Face
    {
    }
}
