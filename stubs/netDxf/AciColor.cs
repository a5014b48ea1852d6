// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
namespace netDxf
{
    /// <summary>
    /// A colour of the AutoCAD Color Index, written as group code 62.
    /// </summary>
    public class AciColor
    {
        public static readonly AciColor Red = new AciColor(1);
        public static readonly AciColor Yellow = new AciColor(2);
        public static readonly AciColor Green = new AciColor(3);
        public static readonly AciColor Cyan = new AciColor(4);
        public static readonly AciColor Blue = new AciColor(5);
        public static readonly AciColor DarkGray = new AciColor(8);
        internal static readonly AciColor Default = new AciColor(7);

        internal AciColor(short index)
        {
            Index = index;
        }

        internal short Index { get; }
    }
}
