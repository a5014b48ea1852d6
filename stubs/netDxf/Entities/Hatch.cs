// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace netDxf.Entities
{
    /// <summary>
    /// A hatch pattern: each definition line is angle, base point, offset to the next line and
    /// dashes, at angle 0 and scale 1.
    /// </summary>
    public class HatchPattern
    {
        /// <summary>
        /// Parallel lines 0.125 apart; a new pattern on each call, so an angle set on one hatch
        /// stays on that hatch.
        /// </summary>
        public static HatchPattern Line
        {
            get { return new HatchPattern("LINE", 0.125); }
        }

        HatchPattern(string name, double spacing)
        {
            Name = name;
            Spacing = spacing;
        }

        internal string Name { get; }
        internal double Spacing { get; }
        public double Angle { get; set; }
    }

    /// <summary>
    /// One boundary loop of a hatch, made of the segments of the polylines it holds.
    /// </summary>
    public class HatchBoundaryPath
    {
        public HatchBoundaryPath(List<EntityObject> edges)
        {
            Edges = edges;
        }

        internal List<EntityObject> Edges { get; }
    }

    public class Hatch : EntityObject
    {
        readonly List<HatchBoundaryPath> paths;
        readonly bool associative;

        public Hatch(HatchPattern pattern, List<HatchBoundaryPath> paths, bool associative)
        {
            Pattern = pattern;
            this.paths = paths;
            this.associative = associative;
        }

        public HatchPattern Pattern { get; }

        internal override void Write(DxfWriter writer)
        {
            writer.Entity("HATCH", Layer.Name);
            writer.Write(100, "AcDbHatch");
            writer.Point(10, 0, 0);
            writer.Point(210, 0, 0, 1);
            writer.Write(2, Pattern.Name);
            writer.Write(70, 0);
            writer.Write(71, associative ? 1 : 0);
            writer.Write(91, paths.Count);
            foreach (HatchBoundaryPath path in paths)
            {
                // Every polyline segment of the path becomes a line edge of the loop.
                List<Vector2[]> segments = new List<Vector2[]>();
                foreach (LwPolyline polyline in path.Edges.OfType<LwPolyline>())
                {
                    int count = polyline.IsClosed ? polyline.Vertexes.Count : polyline.Vertexes.Count - 1;
                    for (int i = 0; i < count; i++)
                    {
                        segments.Add(new[] { polyline.Vertexes[i].Position, polyline.Vertexes[(i + 1) % polyline.Vertexes.Count].Position });
                    }
                }
                writer.Write(92, 1);
                writer.Write(93, segments.Count);
                foreach (Vector2[] segment in segments)
                {
                    writer.Write(72, 1);
                    writer.Write(10, segment[0].X);
                    writer.Write(20, segment[0].Y);
                    writer.Write(11, segment[1].X);
                    writer.Write(21, segment[1].Y);
                }
                writer.Write(97, 0);
            }
            double angle = Pattern.Angle * Math.PI / 180;
            writer.Write(75, 0);
            writer.Write(76, 1);
            writer.Write(52, Pattern.Angle);
            writer.Write(41, 1.0);
            writer.Write(77, 0);
            writer.Write(78, 1);
            writer.Write(53, Pattern.Angle);
            writer.Write(43, 0.0);
            writer.Write(44, 0.0);
            writer.Write(45, -Pattern.Spacing * Math.Sin(angle));
            writer.Write(46, Pattern.Spacing * Math.Cos(angle));
            writer.Write(79, 0);
            writer.Write(98, 0);
        }
    }
}
