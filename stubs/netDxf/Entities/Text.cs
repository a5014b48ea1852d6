// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// Where the text sits against its Position.
    /// </summary>
    public enum TextAlignment
    {
        TopCenter
    }

    /// <summary>
    /// A single line of text; Rotation in degrees.
    /// </summary>
    public class Text : EntityObject
    {
        public string Value { get; set; }
        public Vector3 Position { get; set; }
        public double Height { get; set; } = 1.0;
        public double Rotation { get; set; }
        public TextAlignment Alignment { get; set; }
        public TextStyle Style { get; set; } = new TextStyle("Standard");

        internal override void Write(DxfWriter writer)
        {
            // TopCenter: horizontal justification 1 (centre), vertical 3 (top).
            writer.Text(Layer.Name, null, Style.Font, Position.X, Position.Y, Height, Rotation, 1, 3, Value);
        }
    }
}
