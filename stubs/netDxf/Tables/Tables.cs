// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
namespace netDxf.Tables
{
    /// <summary>
    /// A line type: a name and its dash pattern (positive dash, negative gap, 0 dot), in drawing
    /// units.
    /// </summary>
    public class Linetype
    {
        public static readonly Linetype Continuous = new Linetype("Continuous", "Solid line");
        public static readonly Linetype DashDot = new Linetype("DashDot", "Dash dot __ . __ . __", 0.5, -0.25, 0.0, -0.25);

        Linetype(string name, string description, params double[] segments)
        {
            Name = name;
            Description = description;
            Segments = segments;
        }

        internal string Name { get; }
        internal string Description { get; }
        internal double[] Segments { get; }
    }

    /// <summary>
    /// A named layer with the colour and line type its entities take.
    /// </summary>
    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
        }

        internal string Name { get; }
        public AciColor Color { get; set; } = AciColor.Default;
        public Linetype Linetype { get; set; } = Linetype.Continuous;
    }

    /// <summary>
    /// A text style; the font name also names the style.
    /// </summary>
    public class TextStyle
    {
        public TextStyle(string font)
        {
            Font = font;
        }

        internal string Font { get; }
    }

    /// <summary>
    /// Sizes, colours and number format of linear dimensions. Lengths are in drawing units;
    /// DimScaleLinear multiplies the measured length before it is shown.
    /// </summary>
    public class DimensionStyle
    {
        public DimensionStyle(string name)
        {
            Name = name;
        }

        internal string Name { get; }
        public double ArrowSize { get; set; } = 0.18;
        public AciColor DimLineColor { get; set; } = AciColor.Default;
        public AciColor ExtLineColor { get; set; } = AciColor.Default;
        public double ExtLineExtend { get; set; } = 0.18;
        public double ExtLineOffset { get; set; } = 0.0625;
        public AciColor TextColor { get; set; } = AciColor.Default;
        public double TextHeight { get; set; } = 0.18;
        public double TextOffset { get; set; } = 0.09;
        public TextStyle TextStyle { get; set; } = new TextStyle("Standard");
        public double DimScaleLinear { get; set; } = 1.0;
        public short LengthPrecision { get; set; } = 4;
    }
}
