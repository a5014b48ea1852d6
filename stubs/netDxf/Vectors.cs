// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
namespace netDxf
{
    /// <summary>
    /// A point or direction in the XY plane.
    /// </summary>
    public struct Vector2
    {
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    /// <summary>
    /// A point in space; the drawing keeps Z at 0.
    /// </summary>
    public struct Vector3
    {
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
