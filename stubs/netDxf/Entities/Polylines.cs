// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System.Collections.Generic;

namespace netDxf.Entities
{
    /// <summary>
    /// A light-weight polyline in the XY plane (LWPOLYLINE).
    /// </summary>
    public class LwPolyline : EntityObject
    {
        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();
        public bool IsClosed { get; set; }

        internal override void Write(DxfWriter writer)
        {
            writer.Entity("LWPOLYLINE", Layer.Name);
            writer.Write(100, "AcDbPolyline");
            writer.Write(90, Vertexes.Count);
            writer.Write(70, IsClosed ? 1 : 0);
            // Only each vertex's X and Y are written. netDxf's LwPolylineVertex also carries a
            // bulge and start and end widths, which this stub has no members for.
            foreach (LwPolylineVertex vertex in Vertexes)
            {
                writer.Write(10, vertex.Position.X);
                writer.Write(20, vertex.Position.Y);
            }
        }
    }

    public class LwPolylineVertex
    {
        public LwPolylineVertex(double x, double y)
        {
            Position = new Vector2(x, y);
        }

        public Vector2 Position { get; }
    }

    /// <summary>
    /// A 3D polyline (POLYLINE with its VERTEX entities and SEQEND).
    /// </summary>
    public class Polyline : EntityObject
    {
        public List<PolylineVertex> Vertexes { get; } = new List<PolylineVertex>();

        internal override void Write(DxfWriter writer)
        {
            writer.Entity("POLYLINE", Layer.Name);
            writer.Write(100, "AcDb3dPolyline");
            writer.Write(66, 1);
            writer.Point(10, 0, 0);
            writer.Write(70, 8);
            foreach (PolylineVertex vertex in Vertexes)
            {
                writer.Entity("VERTEX", Layer.Name);
                writer.Write(100, "AcDbVertex");
                writer.Write(100, "AcDb3dPolylineVertex");
                writer.Point(10, vertex.Position.X, vertex.Position.Y, vertex.Position.Z);
                writer.Write(70, 32);
            }
            writer.Entity("SEQEND", Layer.Name);
        }
    }

    public class PolylineVertex
    {
        public PolylineVertex(Vector3 position)
        {
            Position = position;
        }

        public Vector3 Position { get; }
    }
}
