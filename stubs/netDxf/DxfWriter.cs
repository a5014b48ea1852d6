// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System.Globalization;
using System.IO;
using System.Text;

namespace netDxf
{
    /// <summary>
    /// Writes ASCII DXF group code / value pairs and hands out object handles.
    /// </summary>
    internal class DxfWriter
    {
        readonly TextWriter writer;
        int handle = 0x20;

        internal DxfWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        /// <summary>
        /// Characters outside ASCII are written as \U+XXXX, as DXF before AutoCAD 2007 does.
        /// </summary>
        internal void Write(int code, string value)
        {
            writer.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            StringBuilder text = new StringBuilder();
            foreach (char c in value)
            {
                text.Append(c < 128 ? c.ToString() : "\\U+" + ((int)c).ToString("X4"));
            }
            writer.WriteLine(text.ToString());
        }

        internal void Write(int code, int value)
        {
            Write(code, value.ToString(CultureInfo.InvariantCulture));
        }

        internal void Write(int code, double value)
        {
            Write(code, value.ToString("0.0##########", CultureInfo.InvariantCulture));
        }

        internal void Handle(int code = 5)
        {
            Write(code, (handle++).ToString("X"));
        }

        /// <summary>
        /// A point as its X code and the Y and Z codes 10 and 20 above it.
        /// </summary>
        internal void Point(int code, double x, double y, double z = 0)
        {
            Write(code, x);
            Write(code + 10, y);
            Write(code + 20, z);
        }

        internal void Entity(string type, string layer, AciColor color = null)
        {
            Write(0, type);
            Handle();
            Write(100, "AcDbEntity");
            Write(8, layer);
            if (color != null) Write(62, color.Index);
        }

        /// <summary>
        /// A TEXT entity. hJust: 0 left, 1 centre; vJust: 0 baseline, 1 bottom, 2 middle, 3 top.
        /// </summary>
        internal void Text(string layer, AciColor color, string style, double x, double y, double height, double rotation, int hJust, int vJust, string value)
        {
            Entity("TEXT", layer, color);
            Write(100, "AcDbText");
            Point(10, x, y);
            Write(40, height);
            Write(1, value ?? "");
            Write(50, rotation);
            Write(7, style);
            Write(72, hJust);
            Point(11, x, y);
            Write(100, "AcDbText");
            Write(73, vJust);
        }
    }
}
