// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// A drawable object on a layer; layer "0" unless set.
    /// </summary>
    public abstract class EntityObject
    {
        public Layer Layer { get; set; } = new Layer("0");

        internal abstract void Write(DxfWriter writer);
    }

    public class Point : EntityObject
    {
        public Point(double x, double y, double z)
        {
            Position = new Vector3(x, y, z);
        }

        public Vector3 Position { get; set; }

        internal override void Write(DxfWriter writer)
        {
            writer.Entity("POINT", Layer.Name);
            writer.Write(100, "AcDbPoint");
            writer.Point(10, Position.X, Position.Y, Position.Z);
        }
    }

    public class Line : EntityObject
    {
        public Vector3 StartPoint { get; set; }
        public Vector3 EndPoint { get; set; }
        public double LinetypeScale { get; set; } = 1.0;

        internal override void Write(DxfWriter writer)
        {
            writer.Entity("LINE", Layer.Name);
            writer.Write(48, LinetypeScale);
            writer.Write(100, "AcDbLine");
            writer.Point(10, StartPoint.X, StartPoint.Y, StartPoint.Z);
            writer.Point(11, EndPoint.X, EndPoint.Y, EndPoint.Z);
        }
    }
}
