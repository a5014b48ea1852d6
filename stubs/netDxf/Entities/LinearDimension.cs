// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System;
using netDxf.Tables;
using netDxf.Units;

namespace netDxf.Entities
{
    /// <summary>
    /// The distance between two reference points measured along the direction Rotation (degrees).
    /// The dimension line runs Offset away from the points' midpoint, to the left of that
    /// direction for a positive Offset.
    /// </summary>
    public class LinearDimension : EntityObject
    {
        public DimensionStyle Style { get; set; } = new DimensionStyle("Standard");
        public Vector2 FirstReferencePoint { get; set; }
        public Vector2 SecondReferencePoint { get; set; }
        public double Offset { get; set; }
        public double Rotation { get; set; }
        /// <summary>
        /// Replaces the measurement; "&lt;&gt;" stands for it and "\X" starts the part shown below
        /// the dimension line.
        /// </summary>
        public string UserText { get; set; }

        /// <summary>
        /// Name of the anonymous block holding the lines, arrows and text; set by the document.
        /// </summary>
        internal string BlockName { get; set; }

        Vector2 Direction
        {
            get { return new Vector2(Math.Cos(Rotation * Math.PI / 180), Math.Sin(Rotation * Math.PI / 180)); }
        }

        static double Dot(Vector2 a, Vector2 b)
        {
            return a.X * b.X + a.Y * b.Y;
        }

        static Vector2 Add(Vector2 a, Vector2 b, double factor)
        {
            return new Vector2(a.X + b.X * factor, a.Y + b.Y * factor);
        }

        /// <summary>
        /// The foot of a reference point on the dimension line.
        /// </summary>
        Vector2 OnDimensionLine(Vector2 point)
        {
            Vector2 u = Direction;
            Vector2 normal = new Vector2(-u.Y, u.X);
            Vector2 mid = new Vector2((FirstReferencePoint.X + SecondReferencePoint.X) / 2, (FirstReferencePoint.Y + SecondReferencePoint.Y) / 2);
            Vector2 origin = Add(mid, normal, Offset);
            return Add(origin, u, Dot(new Vector2(point.X - origin.X, point.Y - origin.Y), u));
        }

        string Measurement
        {
            get
            {
                double length = Math.Abs(Dot(new Vector2(SecondReferencePoint.X - FirstReferencePoint.X, SecondReferencePoint.Y - FirstReferencePoint.Y), Direction));
                string value = LinearUnitFormat.ToDecimal(length * Style.DimScaleLinear, Style.LengthPrecision);
                return UserText == null ? value : UserText.Replace("<>", value);
            }
        }

        internal override void Write(DxfWriter writer)
        {
            Vector2 end = OnDimensionLine(SecondReferencePoint);
            Vector2 start = OnDimensionLine(FirstReferencePoint);
            writer.Entity("DIMENSION", Layer.Name);
            writer.Write(100, "AcDbDimension");
            writer.Write(2, BlockName);
            writer.Point(10, end.X, end.Y);
            writer.Point(11, (start.X + end.X) / 2, (start.Y + end.Y) / 2);
            writer.Write(70, 32);
            if (UserText != null) writer.Write(1, UserText);
            writer.Write(3, Style.Name);
            writer.Write(100, "AcDbAlignedDimension");
            writer.Point(13, FirstReferencePoint.X, FirstReferencePoint.Y);
            writer.Point(14, SecondReferencePoint.X, SecondReferencePoint.Y);
            writer.Write(50, Rotation);
            writer.Write(100, "AcDbRotatedDimension");
        }

        /// <summary>
        /// Writes the block's entities: extension lines, dimension line, two filled arrows and the
        /// text above (and, after "\X", below) the middle of the dimension line.
        /// </summary>
        internal void WriteBlockEntities(DxfWriter writer)
        {
            Vector2 u = Direction;
            Vector2 normal = new Vector2(-u.Y, u.X);
            Vector2[] references = { FirstReferencePoint, SecondReferencePoint };
            Vector2[] feet = { OnDimensionLine(FirstReferencePoint), OnDimensionLine(SecondReferencePoint) };
            for (int i = 0; i < 2; i++)
            {
                // Extension lines leave a gap at the reference point and run past the dimension line.
                double side = Dot(new Vector2(feet[i].X - references[i].X, feet[i].Y - references[i].Y), normal) < 0 ? -1 : 1;
                Vector2 from = Add(references[i], normal, side * Style.ExtLineOffset);
                Vector2 to = Add(feet[i], normal, side * Style.ExtLineExtend);
                WriteLine(writer, Style.ExtLineColor, from, to);
            }
            WriteLine(writer, Style.DimLineColor, feet[0], feet[1]);

            double length = Math.Sqrt(Math.Pow(feet[1].X - feet[0].X, 2) + Math.Pow(feet[1].Y - feet[0].Y, 2));
            if (length > 0)
            {
                Vector2 along = new Vector2((feet[1].X - feet[0].X) / length, (feet[1].Y - feet[0].Y) / length);
                WriteArrow(writer, feet[0], along, normal);
                WriteArrow(writer, feet[1], new Vector2(-along.X, -along.Y), normal);
            }

            string[] parts = Measurement.Split(new[] { "\\X" }, 2, StringSplitOptions.None);
            Vector2 middle = new Vector2((feet[0].X + feet[1].X) / 2, (feet[0].Y + feet[1].Y) / 2);
            Vector2 above = Add(middle, normal, Style.TextOffset);
            writer.Text("0", Style.TextColor, Style.TextStyle.Font, above.X, above.Y, Style.TextHeight, Rotation, 1, 1, parts[0]);
            if (parts.Length > 1)
            {
                Vector2 below = Add(middle, normal, -Style.TextOffset);
                writer.Text("0", Style.TextColor, Style.TextStyle.Font, below.X, below.Y, Style.TextHeight, Rotation, 1, 3, parts[1]);
            }
        }

        static void WriteLine(DxfWriter writer, AciColor color, Vector2 from, Vector2 to)
        {
            writer.Entity("LINE", "0", color);
            writer.Write(100, "AcDbLine");
            writer.Point(10, from.X, from.Y);
            writer.Point(11, to.X, to.Y);
        }

        /// <summary>
        /// A filled triangle with its tip on the dimension line end, pointing away from the line.
        /// </summary>
        void WriteArrow(DxfWriter writer, Vector2 tip, Vector2 inward, Vector2 normal)
        {
            Vector2 back = Add(tip, inward, Style.ArrowSize);
            Vector2 left = Add(back, normal, Style.ArrowSize / 6);
            Vector2 right = Add(back, normal, -Style.ArrowSize / 6);
            writer.Entity("SOLID", "0", Style.DimLineColor);
            writer.Write(100, "AcDbTrace");
            writer.Point(10, tip.X, tip.Y);
            writer.Point(11, left.X, left.Y);
            writer.Point(12, right.X, right.Y);
            writer.Point(13, right.X, right.Y);
        }
    }
}
