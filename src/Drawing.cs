/*
 * Builds a DXF drawing of a slab strengthened with FRP strips and saves it where the user chooses.
 * The drawing has a cross-section spanning two supporting beams and a plan view, each with
 * outlines, hatch, strips, notes and dimensions. Exporting is the only public method: it converts
 * the millimetre inputs to metres, fills the shared section and plan point arrays, then calls the
 * drawing methods in a fixed order. Each drawing method reads those arrays and adds entities to
 * one shared DxfDocument. Strip positions found by FRPSupportSlab are reused by the section
 * dimensions and by PlanFRP, so both must run after it.
 */
using FRP_Slab.Variables;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using netDxf.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Documents;
using System.IO;
using Microsoft.Win32;

namespace FRP_Slab
{
    /// <summary>
    /// Not thread-safe and not reusable as written: every drawing step appends to the same
    /// document, and field initializers read the static VariableOf... values once, when the
    /// instance is constructed. Those statics must therefore hold the design results before `new
    /// Drawing()` is called, not just before Exporting.
    /// </summary>
    class Drawing
    {
        /// <summary>
        /// Single document that collects every entity from both views; it is written to disk only
        /// at the end of Exporting.
        /// </summary>
        DxfDocument dxf = new DxfDocument();

        /// <summary>
        /// Plan grid, indexed [row, column]. Rows are y levels from the bottom edge (0) up to the
        /// top edge (5). Rows 1–2 and 3–4 are the faces of the two cross beams. Columns reuse the x
        /// values of section points 11, 10, 7, 6, 3 and 2: outer left edge, beam A faces, beam B
        /// faces, outer right edge.
        /// </summary>
        Point[,] arrPointSlabPlan = new Point[6, 6];
        /// <summary>
        /// Section outline in drawing order. Point 0 is the top-left corner at the origin, and the
        /// loop runs clockwise: along the top, down the right cut, back along the soffit and around
        /// both beams, ending at the bottom of the left cut (11).
        /// </summary>
        Point[] arrPointSlab = new Point[12];
        /// <summary>
        /// Sized from the strip count at construction. FRPSupportSlab fills one entry per strip,
        /// and later steps read entries 0 to n-1.
        /// </summary>
        Point[] arrPointFRP = new Point[(int)VariableOfResult.TotalNumberOfStrips];
        /// <summary>
        /// Plan counterpart of arrPointFRP: same x values, with y moved to the lower face of the
        /// upper slab panel edge (row 2).
        /// </summary>
        Point[] arrPointFRPPlan = new Point[(int)VariableOfResult.TotalNumberOfStrips];

        String strMemberName = VariableOfInformation.NameSection;
        String strFRPType = VariableOfFRP.Type;
        String strFRPResult;

        double douDistBetBeam;
        double douLengthSlab;
        double douSlabDepth;
        double douBeamAWidth;
        double douBeamAHeight;
        double douBeamBWidth;
        double douBeamBHeight;
        /// <summary>
        /// Divided by 1000 like every length passed to Exporting, so the drawing uses metres while
        /// the dimension style shows millimetres.
        /// </summary>
        double douFRPWidth = VariableOfFRP.Width / 1000;
        double douFRPThickness = VariableOfFRP.Thickness / 1000;
        double douFRPDist = VariableOfResult.DistOfStrips / 1000;
        /// <summary>
        /// Same count as the array length above, kept as a double. The loops compare against it
        /// directly, so the index runs 0 to n-1 for strips and 0 to n for the gaps between them.
        /// </summary>
        double douFRPNumber = VariableOfResult.TotalNumberOfStrips;

        /// <summary>
        /// Layer objects are shared by reference with every entity assigned to them. The colours
        /// and linetypes set in SetupLayer therefore apply to all of them.
        /// </summary>
        Layer LayerAxisLine = new Layer("Axis");
        Layer LayerBreakLine = new Layer("Break Line");
        Layer LayerconcLine = new Layer("Concrete");
        Layer LayerFRPLine = new Layer("FRP");
        Layer LayerConcHatch = new Layer("Hatch of Concrete");
        Layer LayerText = new Layer("Text");
        Layer LayerNote = new Layer("Note");
        Layer LayerDimension = new Layer("Dimension");
        TextStyle textStyle = new TextStyle("Segoe UI");
        /// <summary>
        /// One dimension style is used for every dimension in both views. SetupDimension configures
        /// it.
        /// </summary>
        DimensionStyle dim100 = new DimensionStyle("Scale 1-100");

        /// <summary>
        /// Sets the colour and linetype of each layer. Must run before SetupDimension, which copies
        /// the dimension layer's colour into the style.
        /// </summary>
        void SetupLayer()
        {
            LayerAxisLine.Color = AciColor.DarkGray;
            LayerAxisLine.Linetype = Linetype.DashDot;
            LayerBreakLine.Color = AciColor.DarkGray;
            LayerBreakLine.Linetype = Linetype.Continuous;
            LayerconcLine.Color = AciColor.Red;
            LayerconcLine.Linetype = Linetype.Continuous;
            LayerFRPLine.Color = AciColor.Blue;
            LayerFRPLine.Linetype = Linetype.Continuous;
            LayerConcHatch.Color = AciColor.DarkGray;
            LayerConcHatch.Linetype = Linetype.Continuous;
            LayerText.Color = AciColor.Cyan;
            LayerText.Linetype = Linetype.Continuous;
            LayerNote.Color = AciColor.Yellow;
            LayerNote.Linetype = Linetype.Continuous;
            LayerDimension.Color = AciColor.Green;
            LayerDimension.Linetype = Linetype.Continuous;
        }

        /// <summary>
        /// Sizes for arrows, text and extension lines are in drawing units (metres): 0.1 gives 100
        /// mm text. DimScaleLinear multiplies every measured length by 1000 before display, and
        /// precision 0 drops decimals, so a 0.5 m gap is labelled 500.
        /// </summary>
        void SetupDimension()
        {
            dim100.ArrowSize = 0.1;
            dim100.DimLineColor = LayerDimension.Color;
            dim100.ExtLineColor = LayerDimension.Color;
            dim100.ExtLineExtend = 0.05;
            dim100.ExtLineOffset = 0.1;
            dim100.TextColor = LayerDimension.Color;
            dim100.TextHeight = 0.1;
            dim100.TextOffset = 0.05;
            dim100.TextStyle = textStyle;
            dim100.DimScaleLinear = 1000;
            dim100.LengthPrecision = 0;
        }

        /// <summary>
        /// Returns an open zig-zag break symbol laid along the segment Point1–Point2, overshooting
        /// each end by Ext. Example, segment (0,0)→(0,-0.15) with Dist 0.075 and Ext 0.015: the
        /// angle is -90°, the centre is (0,-0.075), and the vertices run (0,-0.165), (0,-0.15),
        /// (0,-0.1125), (-0.0325,-0.0938), (0.0325,-0.0563), (0,-0.0375), (0,0), (0,0.015).
        /// Coincident points give angle 0 and length 0, so the symbol is drawn horizontally around
        /// that point.
        /// </summary>
        LwPolyline BreakLine(Point Point1, Point Point2, double Dist, double Ext)
        {
            Point ptCenter = new Point((Point1.Position.X + Point2.Position.X) / 2, (Point1.Position.Y + Point2.Position.Y) / 2, 0);
            // Positive cos/sin of this angle step from the centre toward Point2. Vertex order
            // therefore starts beyond Point2 and ends beyond Point1.
            double angle = Math.Atan2(Point2.Position.Y- Point1.Position.Y, Point2.Position.X - Point1.Position.X);
            double length = Math.Sqrt(Math.Pow(Point2.Position.X - Point1.Position.X, 2) + Math.Pow(Point2.Position.Y - Point1.Position.Y, 2));

            Point[] arrPoint = new Point[8];
            // Vertices 0 and 7 are the overshoots past the two ends. Vertices 1 and 6 are the ends
            // themselves. Vertices 2 and 5 sit Dist/2 either side of the centre on the line.
            arrPoint[0] = new Point(ptCenter.Position.X + (Ext + length / 2) * Math.Cos(angle), ptCenter.Position.Y + (Ext + length / 2) * Math.Sin(angle), 0);
            arrPoint[1] = new Point(ptCenter.Position.X + (length / 2) * Math.Cos(angle), ptCenter.Position.Y + (length / 2) * Math.Sin(angle), 0);
            arrPoint[2] = new Point(ptCenter.Position.X + Dist / 2 * Math.Cos(angle), ptCenter.Position.Y + Dist / 2 * Math.Sin(angle), 0);
            // Vertices 3 and 4 sit Dist/2 from the centre, 60° off the line and mirrored through
            // the centre. This forms the kink between vertices 2 and 5.
            arrPoint[3] = new Point(ptCenter.Position.X + Dist / 2 * Math.Cos(angle - Math.PI / 3), ptCenter.Position.Y + Dist / 2 * Math.Sin(angle - Math.PI / 3), 0);
            arrPoint[4] = new Point(ptCenter.Position.X - Dist / 2 * Math.Cos(angle - Math.PI / 3), ptCenter.Position.Y -Dist / 2 * Math.Sin(angle - Math.PI / 3), 0);
            arrPoint[5] = new Point(ptCenter.Position.X - Dist / 2 * Math.Cos(angle), ptCenter.Position.Y -Dist / 2 * Math.Sin(angle), 0);
            arrPoint[6] = new Point(ptCenter.Position.X - (length / 2) * Math.Cos(angle), ptCenter.Position.Y - (length / 2) * Math.Sin(angle), 0);
            arrPoint[7] = new Point(ptCenter.Position.X - (Ext + length / 2) * Math.Cos(angle), ptCenter.Position.Y - (Ext + length / 2) * Math.Sin(angle), 0);

            LwPolyline plline = new LwPolyline();
            for (int i = 0; i <= 7; i++)
            {
                plline.Vertexes.Add(new LwPolylineVertex(arrPoint[i].Position.X, arrPoint[i].Position.Y));
            }

            return plline;
        }

        /// <summary>
        /// Returns a rectangle whose top edge is centred on BasePoint and which extends Thickness
        /// downward. A negative Thickness makes it extend upward instead, which PlanFRP relies on.
        /// </summary>
        Polyline FRPSection(Point BasePoint, double Width, double Thickness)
        {
            Point[] ptFRP = new Point[4];
            ptFRP[0] = new Point(BasePoint.Position.X - Width / 2, BasePoint.Position.Y, 0);
            ptFRP[1] = new Point(BasePoint.Position.X + Width / 2, BasePoint.Position.Y, 0);
            ptFRP[2] = new Point(BasePoint.Position.X + Width / 2, BasePoint.Position.Y - Thickness, 0);
            ptFRP[3] = new Point(BasePoint.Position.X - Width / 2, BasePoint.Position.Y - Thickness, 0);

            Polyline plline = new Polyline();

            // Five vertices: the fifth repeats the first, which closes the outline without setting
            // a closed flag.
            for (int i = 0; i <= 4; i++)
            {
                if (i == 4)
                {
                    plline.Vertexes.Add(new PolylineVertex(ptFRP[0].Position));
                }
                else
                {
                    plline.Vertexes.Add(new PolylineVertex(ptFRP[i].Position));
                }
            }

            return plline;
        }

        /// <summary>
        /// Draws the section: a beam axis through each beam centre, the concrete outline with its
        /// break symbols, and a 45° line hatch over the concrete. Needs arrPointSlab filled and
        /// douSlabDepth set by Exporting.
        /// </summary>
        void SlabCrossSection()
        {
            Line AxisLine1 = new Line();
            AxisLine1.Layer = LayerAxisLine;
            AxisLine1.LinetypeScale = 0.3;
            // Axis runs from 0.5 m below the beam bottom up to y = 1, above the slab top at y = 0.
            // The beam labels in TextDrawing sit at 0.6 m below, just past the axis end.
            AxisLine1.StartPoint = new Vector3((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2, arrPointSlab[9].Position.Y - 0.5, 0);
            AxisLine1.EndPoint = new Vector3((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2, 1, 0);
            dxf.AddEntity(AxisLine1);

            Line AxisLine2 = new Line();
            AxisLine2.Layer = LayerAxisLine;
            AxisLine2.LinetypeScale = 0.3;
            AxisLine2.StartPoint = new Vector3((arrPointSlab[5].Position.X + arrPointSlab[4].Position.X) / 2, arrPointSlab[5].Position.Y - 0.5, 0);
            AxisLine2.EndPoint = new Vector3((arrPointSlab[5].Position.X + arrPointSlab[4].Position.X) / 2, 1, 0);
            dxf.AddEntity(AxisLine2);

            // Top face only (points 0→1). The cut ends are shown by break symbols rather than
            // outline edges.
            LwPolyline SupPortBeamRLine = new LwPolyline();
            SupPortBeamRLine.Layer = LayerconcLine;
            for (int i = 0; i <= 1; i++)
            {
                SupPortBeamRLine.Vertexes.Add(new LwPolylineVertex(arrPointSlab[i].Position.X, arrPointSlab[i].Position.Y));
            }
            dxf.AddEntity(SupPortBeamRLine);

            LwPolyline SlabLine = new LwPolyline();
            SlabLine.Layer = LayerconcLine;
            // Points 2 to 11: right cut bottom, soffit, beam B, clear span, beam A and the left
            // cut bottom. The vertical cut edges are left open for the break symbols.
            for (int i = 2; i <= 11; i++)
            {
                SlabLine.Vertexes.Add(new LwPolylineVertex(arrPointSlab[i].Position.X, arrPointSlab[i].Position.Y));
            }
            dxf.AddEntity(SlabLine);

            // The symbol's size scales with the slab depth: the kink spans half the depth and
            // overshoots by a tenth at each end. Example, 150 mm depth: 0.075 m kink, 0.015 m
            // overshoot.
            LwPolyline breakLine1 = BreakLine(arrPointSlab[0], arrPointSlab[11], douSlabDepth / 2, douSlabDepth / 10);
            breakLine1.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine1);

            // Right-hand cut, from the top corner (1) down to the soffit corner (2).
            LwPolyline breakLine2 = BreakLine(arrPointSlab[1], arrPointSlab[2], douSlabDepth / 2, douSlabDepth / 10);
            breakLine2.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine2);

            
            // The hatch boundary is one closed loop through the outline points in order: the top
            // face, the right cut, the soffit and beams, and the left cut. The break symbols run
            // past the outline, so they are not part of it.
            LwPolyline outlineConc = new LwPolyline();
            // Unlike SlabLine, this loop includes all twelve points and is closed.
            for (int i = 0; i <= 11; i++)
            {
                outlineConc.Vertexes.Add(new LwPolylineVertex(arrPointSlab[i].Position.X, arrPointSlab[i].Position.Y));
            }
            outlineConc.IsClosed = true;
            List<HatchBoundaryPath> boundaryconc = new List<HatchBoundaryPath>
            {
                new HatchBoundaryPath(new List<EntityObject>{ outlineConc })
            };
            // The loop is not drawn itself, so the hatch is not linked to it (third argument).
            Hatch hatch0 = new Hatch(HatchPattern.Line, boundaryconc, false);
            hatch0.Layer = LayerConcHatch;
            hatch0.Pattern.Angle = 45;
            dxf.AddEntity(hatch0);
        }

        /// <summary>
        /// Places the strips under the soffit of the clear span, spaced douFRPDist apart with the
        /// group centred between the beam faces. Stores each centre in arrPointFRP for the
        /// dimension and plan steps.
        /// </summary>
        void FRPSupportSlab()
        {
            // Offset from the beam A face (point 7) to the first strip: half of whatever clear
            // span is left after the (n-1) spacings. Example: beams 3.0 m apart, each 0.3 m wide,
            // so the clear span is 2.7 m. With 5 strips at 0.5 m spacing, the offset is (2.7 -
            // 2.0)/2 = 0.35. Strips then fall at 0.95 to 2.95, leaving 0.35 to the beam B face at
            // 3.3.
            double douFrpOffset = (douDistBetBeam - (douBeamAWidth + douBeamBWidth)/2 - (douFRPNumber - 1) * douFRPDist) / 2;
            for (int i = 0; i <= douFRPNumber - 1; i++)
            {
                // All strips hang from the soffit level, which is the y of point 7.
                arrPointFRP[i] = new Point(arrPointSlab[7].Position.X + douFrpOffset + douFRPDist * i, arrPointSlab[7].Position.Y, 0);

                // Drawn thickness is 30 times the strip's real thickness. No dimension measures
                // it.
                Polyline FRPStrip = FRPSection(arrPointFRP[i], douFRPWidth, douFRPThickness * 30);
                FRPStrip.Layer = LayerFRPLine;
                dxf.AddEntity(FRPStrip);
            }
        }

        /// <summary>
        /// Adds the section notes, centred under the midpoint of the clear span (points 6 and 7).
        /// Lines are stacked at fixed distances below the soffit: depth at 0.65 m, strip result at
        /// 0.85, strip count at 1.05 and the title lowest at 1.4. The beam labels sit under each
        /// beam.
        /// </summary>
        void TextDrawing()
        {
            // Title
            Text Name = new Text();
            Name.Value = strMemberName;
            Name.Alignment = TextAlignment.TopCenter;
            Name.Layer = LayerText;
            Name.Height = 0.15;
            Name.Style = textStyle;
            Name.Position = new Point((arrPointSlab[7].Position.X + arrPointSlab[6].Position.X) / 2, arrPointSlab[7].Position.Y - 1.4, 0).Position;
            dxf.AddEntity(Name);

            // Slab Depth 
            Text SlabDepth = new Text();
            // douSlabDepth is in metres here, so it is multiplied back to millimetres for display.
            SlabDepth.Value = "Slab Depth : " + douSlabDepth*1000 + " (mm)";
            SlabDepth.Alignment = TextAlignment.TopCenter;
            SlabDepth.Layer = LayerNote;
            SlabDepth.Height = 0.1;
            SlabDepth.Style = textStyle;
            SlabDepth.Position = new Point((arrPointSlab[7].Position.X + arrPointSlab[6].Position.X) / 2, arrPointSlab[7].Position.Y - 0.65, 0).Position;
            dxf.AddEntity(SlabDepth);

            // FRP Result
            Text FRPResult = new Text();
            // Built in Exporting, so this method must run after strFRPResult is set.
            FRPResult.Value = strFRPResult;
            FRPResult.Alignment = TextAlignment.TopCenter;
            FRPResult.Layer = LayerNote;
            FRPResult.Height = 0.1;
            FRPResult.Style = textStyle;
            FRPResult.Position = new Point((arrPointSlab[7].Position.X + arrPointSlab[6].Position.X) / 2, arrPointSlab[7].Position.Y - 0.85, 0).Position;
            dxf.AddEntity(FRPResult);

            // Number of FRP
            Text NumberOfFRP = new Text();
            NumberOfFRP.Value = "Number of FRP strips : " + douFRPNumber;
            NumberOfFRP.Alignment = TextAlignment.TopCenter;
            NumberOfFRP.Layer = LayerNote;
            NumberOfFRP.Height = 0.1;
            NumberOfFRP.Style = textStyle;
            NumberOfFRP.Position = new Point((arrPointSlab[7].Position.X + arrPointSlab[6].Position.X) / 2, arrPointSlab[7].Position.Y - 1.05, 0).Position;
            dxf.AddEntity(NumberOfFRP);

            // Beam A
            Text BeamA = new Text();
            BeamA.Value = "BEAM A";
            BeamA.Alignment = TextAlignment.TopCenter;
            BeamA.Layer = LayerNote;
            BeamA.Height = 0.1;
            BeamA.Style = textStyle;
            BeamA.Position = new Point((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2, arrPointSlab[9].Position.Y - 0.6, 0).Position;
            dxf.AddEntity(BeamA);
            // Beam B
            Text BeamB = new Text();
            BeamB.Value = "BEAM B";
            BeamB.Alignment = TextAlignment.TopCenter;
            BeamB.Layer = LayerNote;
            BeamB.Height = 0.1;
            BeamB.Style = textStyle;
            BeamB.Position = new Point((arrPointSlab[5].Position.X + arrPointSlab[4].Position.X) / 2, arrPointSlab[5].Position.Y - 0.6, 0).Position;
            dxf.AddEntity(BeamB);
        }

        /// <summary>
        /// Adds the section dimensions. Three chains run along the soffit or top, stacked by
        /// offset. Each beam also gets a width dimension at its bottom and a vertical height
        /// dimension measured from the slab top.
        /// </summary>
        void DimensionDrawing()
        {
            // Dimension of frp
            for (int i = 0; i <= douFRPNumber; i++)
            {
                var ldim1 = new LinearDimension();
                ldim1.Style = dim100;
                if (i == 0)
                {
                    // Placed at y = -depth, the soffit level. A negative offset puts the dimension
                    // line below it.
                    ldim1.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2, -douSlabDepth);
                    ldim1.SecondReferencePoint = new Vector2(arrPointFRP[0].Position.X, -douSlabDepth);
                    ldim1.Offset = -0.35;
                }
                else if (i < douFRPNumber)
                {
                    ldim1.FirstReferencePoint = new Vector2(arrPointFRP[i - 1].Position.X, -douSlabDepth);
                    ldim1.SecondReferencePoint = new Vector2(arrPointFRP[i].Position.X, -douSlabDepth);
                    ldim1.Offset = -0.35;
                }
                else
                {
                    ldim1.FirstReferencePoint = new Vector2(arrPointFRP[i - 1].Position.X, -douSlabDepth);
                    ldim1.SecondReferencePoint = new Vector2((arrPointSlab[5].Position.X + arrPointSlab[4].Position.X) / 2, -douSlabDepth);
                    ldim1.Offset = -0.35;
                }

                dxf.AddEntity(ldim1);
            }

            // Dimension of FRP 2nd
            double Width = VariableOfCrossSectionGeometry.SlabWidth / 1000;
            double douClear = douDistBetBeam - (douBeamAWidth + douBeamBWidth) / 2 ;
            // Odd count of full widths that fit centred in the clear span. Computed as twice the
            // whole widths fitting in each half beside a central one, plus that one. Example,
            // clear 2.7 m and width 0.5 m: (1.35 - 0.25)/0.5 = 2.2, truncated to 2, so 5 widths.
            // If the width exceeds the clear span, the negative quotient truncates toward zero and
            // still gives 1.
            int intHalfMid = (int)(((douClear / 2) - (Width / 2)) / Width) * 2 + 1;
            // Leftover clear span split evenly to both ends. Example: (2.7 - 5 × 0.5)/2 = 0.1 m.
            double douOffset = (douClear - (intHalfMid * Width))/2;
            double douStrip = VariableOfResult.NumberOfStrips;

            // Only an exact zero leftover takes the second branch; any nonzero remainder adds the
            // two end pieces.
            if (douOffset != 0)
            {
                // intHalfMid + 2 dimensions. The first runs from beam A centre to the start of the
                // first width (0.15 + 0.1 = 0.25 m in the example), followed by the labelled
                // widths. The last runs from the end of the final width to beam B centre.
                for (int i = 0; i <= intHalfMid + 1; i++)
                {
                    var ldim2 = new LinearDimension();
                    ldim2.Style = dim100;
                    if (i == 0)
                    {
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 , 0);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + douOffset, 0);
                        ldim2.Offset = 0.35;
                    }
                    else if (i < intHalfMid + 1)
                    {
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * (i - 1), 0);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * i, 0);
                        // "<>" is replaced by the measured length. The \X code starts text placed
                        // under the dimension line, so the strip count appears beneath the value.
                        ldim2.UserText = "<>" + "\\X" + douStrip + " strips";
                        ldim2.Offset = 0.35;
                    }
                    else
                    {
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * (i - 1), 0);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlab[4].Position.X + arrPointSlab[5].Position.X) / 2, 0);
                        ldim2.Offset = 0.35;
                    }
                    dxf.AddEntity(ldim2);
                }
            }
            else
            {
                // Exact fit: only the labelled widths are drawn, starting at the beam A face
                // rather than its centre, with no end pieces.
                for (int i = 0; i < intHalfMid; i++)
                {
                    var ldim2 = new LinearDimension();
                    ldim2.Style = dim100;
                    ldim2.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + (Width * i), 0);
                    ldim2.SecondReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2 + (douBeamAWidth / 2) + (Width * (i + 1)), 0);
                    ldim2.UserText = "<>" + "\\X" + douStrip + " strips";
                    ldim2.Offset = 0.35;
                    dxf.AddEntity(ldim2);
                }
            }

            // Dimension bwtween each beam width
            var ldim3 = new LinearDimension();
            ldim3.Style = dim100;
            ldim3.FirstReferencePoint = new Vector2((arrPointSlab[9].Position.X + arrPointSlab[8].Position.X) / 2, 0);
            ldim3.SecondReferencePoint = new Vector2((arrPointSlab[5].Position.X + arrPointSlab[4].Position.X) / 2, 0);
            ldim3.Offset = 0.7;
            dxf.AddEntity(ldim3);

            // Dimension of Slab A
            var ldim4 = new LinearDimension();
            ldim4.Style = dim100;
            // Points 9 and 8 are the bottom corners of beam A, so this measures its width.
            ldim4.FirstReferencePoint = new Vector2(arrPointSlab[9].Position.X, arrPointSlab[9].Position.Y);
            ldim4.SecondReferencePoint = new Vector2(arrPointSlab[8].Position.X, arrPointSlab[8].Position.Y);
            ldim4.Offset = -0.35;
            dxf.AddEntity(ldim4);

            // Dimension of Slab A
            var ldim5 = new LinearDimension();
            ldim5.Style = dim100;
            // Rotated 90° to measure vertically: from the slab top (y of point 0) to the beam
            // bottom, which is the full beam height.
            ldim5.Rotation = 90;
            ldim5.FirstReferencePoint = new Vector2(arrPointSlab[9].Position.X, arrPointSlab[0].Position.Y);
            ldim5.SecondReferencePoint = new Vector2(arrPointSlab[9].Position.X, arrPointSlab[9].Position.Y);
            ldim5.Offset = 0.35;
            dxf.AddEntity(ldim5);

            // Dimension of Slab B
            var ldim6 = new LinearDimension();
            ldim6.Style = dim100;
            ldim6.FirstReferencePoint = new Vector2(arrPointSlab[5].Position.X, arrPointSlab[5].Position.Y);
            ldim6.SecondReferencePoint = new Vector2(arrPointSlab[4].Position.X, arrPointSlab[4].Position.Y);
            ldim6.Offset = -0.35;
            dxf.AddEntity(ldim6);

            // Dimension of Slab B
            var ldim7 = new LinearDimension();
            ldim7.Style = dim100;
            ldim7.Rotation = 90;
            ldim7.FirstReferencePoint = new Vector2(arrPointSlab[4].Position.X, arrPointSlab[0].Position.Y);
            ldim7.SecondReferencePoint = new Vector2(arrPointSlab[4].Position.X, arrPointSlab[4].Position.Y);
            // The beam B height uses the opposite offset sign to beam A's, placing it on the other
            // side of its reference points.
            ldim7.Offset = -0.35;
            dxf.AddEntity(ldim7);

        }

        /// <summary>
        /// Draws the plan outline from the grid. It includes the two beam axes and two cross-beam
        /// axes, beam and cross-beam edges in each band of rows, the closed central panel, and
        /// break symbols on all four edges.
        /// </summary>
        void PlanSlab()
        {
            // Level 1
            Line AxisLine11 = new Line();
            AxisLine11.Layer = LayerAxisLine;
            AxisLine11.LinetypeScale = 0.3;
            // Vertical axis through beam A. Its x is the midpoint of columns 1 and 2, and it runs
            // the full height of the plan from row 0 to row 5.
            AxisLine11.StartPoint = new Vector3((arrPointSlabPlan[0, 1].Position.X + arrPointSlabPlan[0, 2].Position.X) / 2, arrPointSlabPlan[0, 0].Position.Y , 0);
            AxisLine11.EndPoint = new Vector3((arrPointSlabPlan[5, 1].Position.X + arrPointSlabPlan[5, 2].Position.X) / 2, arrPointSlabPlan[5, 0].Position.Y , 0);
            dxf.AddEntity(AxisLine11);

            Line AxisLine12 = new Line();
            AxisLine12.Layer = LayerAxisLine;
            AxisLine12.LinetypeScale = 0.3;
            AxisLine12.StartPoint = new Vector3((arrPointSlabPlan[0, 3].Position.X + arrPointSlabPlan[0, 4].Position.X) / 2, arrPointSlabPlan[0, 0].Position.Y , 0);
            AxisLine12.EndPoint = new Vector3((arrPointSlabPlan[5, 3].Position.X + arrPointSlabPlan[5, 4].Position.X) / 2, arrPointSlabPlan[5, 0].Position.Y , 0);
            dxf.AddEntity(AxisLine12);

            Line AxisLine111 = new Line();
            AxisLine111.Layer = LayerAxisLine;
            AxisLine111.LinetypeScale = 0.3;
            // Horizontal axis through the lower cross beam. Its y is the midpoint of rows 1 and 2,
            // and it runs the full width from column 0 to column 5.
            AxisLine111.StartPoint = new Vector3(arrPointSlabPlan[0, 0].Position.X , (arrPointSlabPlan[1, 0].Position.Y + arrPointSlabPlan[2, 0].Position.Y) / 2 , 0);
            AxisLine111.EndPoint = new Vector3(arrPointSlabPlan[0, 5].Position.X , (arrPointSlabPlan[1, 0].Position.Y + arrPointSlabPlan[2, 0].Position.Y) / 2 , 0);
            dxf.AddEntity(AxisLine111);

            Line AxisLine112 = new Line();
            AxisLine112.Layer = LayerAxisLine;
            AxisLine112.LinetypeScale = 0.3;
            AxisLine112.StartPoint = new Vector3(arrPointSlabPlan[0, 0].Position.X , (arrPointSlabPlan[3, 0].Position.Y + arrPointSlabPlan[4, 0].Position.Y) / 2 , 0);
            AxisLine112.EndPoint = new Vector3(arrPointSlabPlan[0, 5].Position.X , (arrPointSlabPlan[3, 0].Position.Y + arrPointSlabPlan[4, 0].Position.Y) / 2 , 0);
            dxf.AddEntity(AxisLine112);


            // Level 2 - Slab A
            LwPolyline SupPortBeamRLine11 = new LwPolyline();
            SupPortBeamRLine11.Layer = LayerconcLine;
            SupPortBeamRLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 0].Position.X, arrPointSlabPlan[1, 0].Position.Y));
            SupPortBeamRLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 1].Position.X, arrPointSlabPlan[1, 1].Position.Y));
            SupPortBeamRLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[0, 1].Position.X, arrPointSlabPlan[0, 1].Position.Y));
            dxf.AddEntity(SupPortBeamRLine11);

            LwPolyline SupPortBeamLLine11 = new LwPolyline();
            SupPortBeamLLine11.Layer = LayerconcLine;
            SupPortBeamLLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[0, 2].Position.X, arrPointSlabPlan[0, 2].Position.Y));
            SupPortBeamLLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 2].Position.X, arrPointSlabPlan[1, 2].Position.Y));
            SupPortBeamLLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 3].Position.X, arrPointSlabPlan[1, 3].Position.Y));
            SupPortBeamLLine11.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[0, 3].Position.X, arrPointSlabPlan[0, 3].Position.Y));
            dxf.AddEntity(SupPortBeamLLine11);

            LwPolyline SupPortBeamLLine112 = new LwPolyline();
            SupPortBeamLLine112.Layer = LayerconcLine;
            SupPortBeamLLine112.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[0, 4].Position.X, arrPointSlabPlan[0, 4].Position.Y));
            SupPortBeamLLine112.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 4].Position.X, arrPointSlabPlan[1, 4].Position.Y));
            SupPortBeamLLine112.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[1, 5].Position.X, arrPointSlabPlan[1, 5].Position.Y));
            dxf.AddEntity(SupPortBeamLLine112);

            // Level 2 - Slab B
            LwPolyline SupPortBeamRLine21 = new LwPolyline();
            SupPortBeamRLine21.Layer = LayerconcLine;
            SupPortBeamRLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 0].Position.X, arrPointSlabPlan[2, 0].Position.Y));
            SupPortBeamRLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 1].Position.X, arrPointSlabPlan[2, 1].Position.Y));
            SupPortBeamRLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 1].Position.X, arrPointSlabPlan[3, 1].Position.Y));
            SupPortBeamRLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 0].Position.X, arrPointSlabPlan[3, 0].Position.Y));
            dxf.AddEntity(SupPortBeamRLine21);

            LwPolyline SupPortBeamLLine21 = new LwPolyline();
            SupPortBeamLLine21.Layer = LayerconcLine;
            SupPortBeamLLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 2].Position.X, arrPointSlabPlan[2, 2].Position.Y));
            SupPortBeamLLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 3].Position.X, arrPointSlabPlan[2, 3].Position.Y));
            SupPortBeamLLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 3].Position.X, arrPointSlabPlan[3, 3].Position.Y));
            SupPortBeamLLine21.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 2].Position.X, arrPointSlabPlan[3, 2].Position.Y));
            // Only the central panel, bounded by all four beam faces (rows 2–3, columns 2–3), is a
            // closed loop.
            SupPortBeamLLine21.IsClosed = true;
            dxf.AddEntity(SupPortBeamLLine21);

            LwPolyline SupPortBeamLLine212 = new LwPolyline();
            SupPortBeamLLine212.Layer = LayerconcLine;
            SupPortBeamLLine212.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 5].Position.X, arrPointSlabPlan[2, 5].Position.Y));
            SupPortBeamLLine212.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[2, 4].Position.X, arrPointSlabPlan[2, 4].Position.Y));
            SupPortBeamLLine212.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 4].Position.X, arrPointSlabPlan[3, 4].Position.Y));
            SupPortBeamLLine212.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[3, 5].Position.X, arrPointSlabPlan[3, 5].Position.Y));
            dxf.AddEntity(SupPortBeamLLine212);


            // Level 3 - Slab A
            LwPolyline SupPortBeamRLine31 = new LwPolyline();
            SupPortBeamRLine31.Layer = LayerconcLine;
            SupPortBeamRLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 0].Position.X, arrPointSlabPlan[4, 0].Position.Y));
            SupPortBeamRLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 1].Position.X, arrPointSlabPlan[4, 1].Position.Y));
            SupPortBeamRLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[5, 1].Position.X, arrPointSlabPlan[5, 1].Position.Y));
            dxf.AddEntity(SupPortBeamRLine31);

            LwPolyline SupPortBeamLLine31 = new LwPolyline();
            SupPortBeamLLine31.Layer = LayerconcLine;
            SupPortBeamLLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[5, 2].Position.X, arrPointSlabPlan[5, 2].Position.Y));
            SupPortBeamLLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 2].Position.X, arrPointSlabPlan[4, 2].Position.Y));
            SupPortBeamLLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 3].Position.X, arrPointSlabPlan[4, 3].Position.Y));
            SupPortBeamLLine31.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[5, 3].Position.X, arrPointSlabPlan[5, 3].Position.Y));
            dxf.AddEntity(SupPortBeamLLine31);

            LwPolyline SupPortBeamLLine312 = new LwPolyline();
            SupPortBeamLLine312.Layer = LayerconcLine;
            SupPortBeamLLine312.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[5, 4].Position.X, arrPointSlabPlan[5, 4].Position.Y));
            SupPortBeamLLine312.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 4].Position.X, arrPointSlabPlan[4, 4].Position.Y));
            SupPortBeamLLine312.Vertexes.Add(new LwPolylineVertex(arrPointSlabPlan[4, 5].Position.X, arrPointSlabPlan[4, 5].Position.Y));
            dxf.AddEntity(SupPortBeamLLine312);

            // Break Line
            // Break symbols on the plan edges use a fixed 0.3 m zig-zag with no overshoot.
            LwPolyline breakLine1 = BreakLine(arrPointSlabPlan[0, 0], arrPointSlabPlan[5, 0], 0.3, 0);
            breakLine1.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine1);

            LwPolyline breakLine2 = BreakLine(arrPointSlabPlan[0, 5], arrPointSlabPlan[5, 5], 0.3, 0);
            breakLine2.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine2);

            LwPolyline breakLine3 = BreakLine(arrPointSlabPlan[5, 0], arrPointSlabPlan[5, 5], 0.3, 0);
            breakLine3.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine3);

            LwPolyline breakLine4 = BreakLine(arrPointSlabPlan[0, 0], arrPointSlabPlan[0, 5], 0.3, 0);
            breakLine4.Layer = LayerBreakLine;
            dxf.AddEntity(breakLine4);
        }

        /// <summary>
        /// Copies each strip's x from the section into the plan and draws the strip across the
        /// central panel. Its top is at the lower cross beam's upper face (row 2), and its length
        /// ends at the upper cross beam's lower face (row 3). Must run after FRPSupportSlab.
        /// </summary>
        void PlanFRP()
        {
            for (int i = 0; i <= douFRPNumber - 1; i++)
            {
                arrPointFRPPlan[i] = new Point(arrPointFRP[i].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);

                // Row 3 lies above row 2, so this length is negative and FRPSection draws the
                // rectangle upward. Example, with a 0.3 m beam and 4 m spacing: rows 2 and 3 sit
                // at 3.25 and 7.95, so the strip spans 4.7 m.
                Polyline FRPStrip = FRPSection(arrPointFRPPlan[i], douFRPWidth, (arrPointSlabPlan[2, 0].Position.Y - arrPointSlabPlan[3, 0].Position.Y));
                FRPStrip.Layer = LayerFRPLine;
                dxf.AddEntity(FRPStrip);
            }
        }

        /// <summary>
        /// Adds the plan notes. The title goes 0.35 m below the plan's bottom edge. The depth,
        /// strip result and count lines sit 0.2, 0.4 and 0.6 m below the lower cross beam's bottom
        /// face, centred over the clear span. Rotated beam labels sit just outside each beam at
        /// panel mid-height.
        /// </summary>
        void TextDrawingPlan()
        {
            // Title
            Text Name = new Text();
            Name.Value = "PLAN OF " + strMemberName;
            Name.Alignment = TextAlignment.TopCenter;
            Name.Layer = LayerText;
            Name.Height = 0.15;
            Name.Style = textStyle;
            Name.Position = new Point((arrPointSlabPlan[0, 2].Position.X + arrPointSlabPlan[0, 3].Position.X) / 2, arrPointSlabPlan[0, 2].Position.Y - 0.35, 0).Position;
            dxf.AddEntity(Name);

            // Slab Depth 
            Text SlabDepth = new Text();
            SlabDepth.Value = "Slab Depth : " + douSlabDepth * 1000 + " (mm)";
            SlabDepth.Alignment = TextAlignment.TopCenter;
            SlabDepth.Layer = LayerNote;
            SlabDepth.Height = 0.1;
            SlabDepth.Style = textStyle;
            SlabDepth.Position = new Point((arrPointSlabPlan[1, 2].Position.X + arrPointSlabPlan[1, 3].Position.X) / 2, arrPointSlabPlan[1, 2].Position.Y - 0.2, 0).Position;
            dxf.AddEntity(SlabDepth);

            // FRP Result
            Text FRPResult = new Text();
            FRPResult.Value = strFRPResult ;
            FRPResult.Alignment = TextAlignment.TopCenter;
            FRPResult.Layer = LayerNote;
            FRPResult.Height = 0.1;
            FRPResult.Style = textStyle;
            FRPResult.Position = new Point((arrPointSlabPlan[1, 2].Position.X + arrPointSlabPlan[1, 3].Position.X) / 2, arrPointSlabPlan[1, 2].Position.Y - 0.4, 0).Position;
            dxf.AddEntity(FRPResult);

            // Number of FRP
            Text NumberOfFRP = new Text();
            NumberOfFRP.Value = "Number of FRP strips : " + douFRPNumber;
            NumberOfFRP.Alignment = TextAlignment.TopCenter;
            NumberOfFRP.Layer = LayerNote;
            NumberOfFRP.Height = 0.1;
            NumberOfFRP.Style = textStyle;
            NumberOfFRP.Position = new Point((arrPointSlabPlan[1, 2].Position.X + arrPointSlabPlan[1, 3].Position.X) / 2, arrPointSlabPlan[1, 2].Position.Y - 0.6, 0).Position;
            dxf.AddEntity(NumberOfFRP);

            // Beam A
            Text BeamAR = new Text();
            BeamAR.Value = "BEAM A";
            BeamAR.Rotation = 90;
            BeamAR.Alignment = TextAlignment.TopCenter;
            BeamAR.Layer = LayerNote;
            BeamAR.Height = 0.1;
            BeamAR.Style = textStyle;
            // Rotated 90° and placed 0.1 m left of beam A's outer face, at the panel's mid-height
            // (rows 2 and 3).
            BeamAR.Position = new Point(arrPointSlabPlan[0, 1].Position.X - 0.1, (arrPointSlabPlan[2, 1].Position.Y + arrPointSlabPlan[3, 1].Position.Y) / 2, 0).Position;
            dxf.AddEntity(BeamAR);
            // Beam B
            Text BeamBR = new Text();
            BeamBR.Value = "BEAM B";
            BeamBR.Rotation = 90;
            BeamBR.Alignment = TextAlignment.TopCenter;
            BeamBR.Layer = LayerNote;
            BeamBR.Height = 0.1;
            BeamBR.Style = textStyle;
            BeamBR.Position = new Point(arrPointSlabPlan[0, 4].Position.X + 0.1, (arrPointSlabPlan[2, 1].Position.Y + arrPointSlabPlan[3, 1].Position.Y) / 2, 0).Position;
            dxf.AddEntity(BeamBR);
        }

        /// <summary>
        /// Plan version of DimensionDrawing. The strip chain runs across the middle of the central
        /// panel, and the width chain plus centre-to-centre span sit at the upper cross beam's top
        /// face (row 4). A vertical dimension gives the cross-beam spacing.
        /// </summary>
        void DimensionDrawingPlan()
        {
            // Dimension of frp
            for (int i = 0; i <= douFRPNumber; i++)
            {
                var ldim1 = new LinearDimension();
                ldim1.Style = dim100;
                if (i == 0)
                {
                    ldim1.FirstReferencePoint = new Vector2((arrPointSlabPlan[0, 1].Position.X + arrPointSlabPlan[0, 2].Position.X) / 2, (arrPointSlabPlan[2, 2].Position.Y + arrPointSlabPlan[3, 2].Position.Y) / 2);
                    // Both reference points share one y, so the dimension measures only the
                    // horizontal gap.
                    ldim1.SecondReferencePoint = new Vector2(arrPointFRPPlan[0].Position.X, ldim1.FirstReferencePoint.Y);
                    ldim1.Offset = 0.35;
                }
                else if (i < douFRPNumber)
                {
                    ldim1.FirstReferencePoint = new Vector2(arrPointFRPPlan[i - 1].Position.X, (arrPointSlabPlan[2, 2].Position.Y + arrPointSlabPlan[3, 2].Position.Y) / 2);
                    ldim1.SecondReferencePoint = new Vector2(arrPointFRPPlan[i].Position.X, ldim1.FirstReferencePoint.Y);
                    ldim1.Offset = 0.35;
                }
                else
                {
                    ldim1.FirstReferencePoint = new Vector2(arrPointFRPPlan[i - 1].Position.X, (arrPointSlabPlan[2, 2].Position.Y + arrPointSlabPlan[3, 2].Position.Y) / 2);
                    ldim1.SecondReferencePoint = new Vector2((arrPointSlabPlan[0, 3].Position.X + arrPointSlabPlan[0, 4].Position.X) / 2, ldim1.FirstReferencePoint.Y);
                    ldim1.Offset = 0.35;
                }
                dxf.AddEntity(ldim1);
            }

            // Dimension of FRP 2nd
            double Width = VariableOfCrossSectionGeometry.SlabWidth / 1000;
            double douClear = douDistBetBeam - (douBeamAWidth + douBeamBWidth) / 2;
            // Same fit of an odd count of widths and equal end leftovers as in the section. See
            // the worked numbers there.
            int intHalfMid = (int)(((douClear / 2) - (Width / 2)) / Width) * 2 + 1;
            double douOffset = (douClear - (intHalfMid * Width)) / 2;
            double douStrip = VariableOfResult.NumberOfStrips;

            if (douOffset != 0)
            {
                for (int i = 0; i <= intHalfMid + 1; i++)
                {
                    var ldim2 = new LinearDimension();
                    ldim2.Style = dim100;
                    if (i == 0)
                    {
                        // Row 4 is the top face of the upper cross beam. A positive offset puts
                        // these chains above it, outside the panel.
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2, arrPointSlabPlan[4, 1].Position.Y);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + douOffset, ldim2.FirstReferencePoint.Y);
                        ldim2.Offset = 0.35;
                    }
                    else if (i < intHalfMid + 1)
                    {
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * (i - 1), arrPointSlabPlan[4, 1].Position.Y);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * i, ldim2.FirstReferencePoint.Y);
                        ldim2.UserText = "<>" + "\\X" + douStrip + " strips";
                        ldim2.Offset = 0.35;
                    }
                    else
                    {
                        ldim2.FirstReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + douOffset + Width * (i - 1), arrPointSlabPlan[4, 1].Position.Y);
                        ldim2.SecondReferencePoint = new Vector2((arrPointSlabPlan[4, 3].Position.X + arrPointSlabPlan[4, 4].Position.X) / 2, ldim2.FirstReferencePoint.Y);
                        ldim2.Offset = 0.35;
                    }
                    dxf.AddEntity(ldim2);
                }
            }
            else
            {
                for (int i = 0; i < intHalfMid; i++)
                {
                    var ldim2 = new LinearDimension();
                    ldim2.Style = dim100;
                    ldim2.FirstReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + (Width * i), arrPointSlabPlan[4, 1].Position.Y);
                    ldim2.SecondReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2 + (douBeamAWidth / 2) + (Width * (i + 1)), ldim2.FirstReferencePoint.Y);
                    ldim2.UserText = "<>" + "\\X" + douStrip + " strips";
                    ldim2.Offset = 0.35;
                    dxf.AddEntity(ldim2);
                }
            }

            // Dimension bwtween each beam width
            var ldim3 = new LinearDimension();
            ldim3.Style = dim100;
            ldim3.FirstReferencePoint = new Vector2((arrPointSlabPlan[4, 1].Position.X + arrPointSlabPlan[4, 2].Position.X) / 2, arrPointSlabPlan[4, 0].Position.Y);
            ldim3.SecondReferencePoint = new Vector2((arrPointSlabPlan[4, 3].Position.X + arrPointSlabPlan[4, 4].Position.X) / 2, ldim3.FirstReferencePoint.Y);
            ldim3.Offset = 0.7;
            dxf.AddEntity(ldim3);

            // Dimension of Slab A
            var ldim4 = new LinearDimension();
            ldim4.Style = dim100;
            // Vertical dimension from the lower cross beam centre (between rows 1 and 2) to the
            // upper one (between rows 3 and 4), drawn along beam A's inner face (column 1). Its
            // length equals LengthSlab; for example, 4000 mm reads 4000.
            ldim4.Rotation = 90;
            ldim4.FirstReferencePoint = new Vector2(arrPointSlabPlan[1, 1].Position.X, (arrPointSlabPlan[1, 1].Position.Y + arrPointSlabPlan[2, 1].Position.Y) / 2);
            ldim4.SecondReferencePoint = new Vector2(ldim4.FirstReferencePoint.X, (arrPointSlabPlan[3, 1].Position.Y + arrPointSlabPlan[4, 1].Position.Y) / 2);
            ldim4.Offset = 0.35;
            dxf.AddEntity(ldim4);

        }


        /// <summary>
        /// Inputs are lengths in millimetres, converted to metres. Builds every point the drawing
        /// methods read, then draws the section and plan in a dependent order. Finally it asks the
        /// user for a file name, and nothing is saved if the dialog is cancelled.
        /// </summary>
        public void Exporting(double DistBetBeam, double LengthSlab, double SlabDepth, double BeamAWidth, double BeamAHeight, double BeamBWidth, double BeamBHeight)
        {
            douDistBetBeam = DistBetBeam / 1000;
            douLengthSlab = LengthSlab / 1000;
            douSlabDepth = SlabDepth / 1000;
            douBeamAWidth = BeamAWidth / 1000;
            douBeamAHeight = BeamAHeight / 1000;
            douBeamBWidth = BeamBWidth / 1000;
            douBeamBHeight = BeamBHeight / 1000;

            // Each cut end of the section extends a tenth of the beam spacing beyond the beam's
            // outer face. The half beam width is added because the beam positions are measured
            // from its centre. Example, beams 3.0 m apart and 0.3 m wide: 0.3 + 0.15 = 0.45.
            double offsetBeamAWidth = (douDistBetBeam / 10) + (douBeamAWidth / 2);
            double offsetBeamBWidth = (douDistBetBeam / 10) + (douBeamBWidth / 2);

            StringBuilder sb = new StringBuilder();
            // Note text such as "<strips> x <FRP type> per <width> (mm)". It is drawn in both
            // views and uses the same width the dimension chains divide the clear span by.
            strFRPResult = sb.AppendFormat("{0} x {1} per {2} (mm)", VariableOfResult.NumberOfStrips.ToString(), VariableOfFRP.Type, VariableOfCrossSectionGeometry.SlabWidth.ToString()).ToString();

            // Coor Point of Slab
            arrPointSlab[0] = new Point(0, 0, 0);
            // Total section width is both overhangs plus the beam spacing. Example: 0.45 + 3.0 +
            // 0.45 = 3.9.
            arrPointSlab[1] = new Point(arrPointSlab[0].Position.X + offsetBeamAWidth + douDistBetBeam + offsetBeamBWidth, arrPointSlab[0].Position.Y, 0);
            arrPointSlab[2] = new Point(arrPointSlab[1].Position.X, arrPointSlab[1].Position.Y - douSlabDepth, 0);
            // Steps from the right cut to beam B's outer face. Subtracting the half width from the
            // overhang leaves only the distance past the face (0.3 in the example), so point 3
            // lands at x = 3.6.
            arrPointSlab[3] = new Point(arrPointSlab[2].Position.X - (offsetBeamBWidth - (douBeamBWidth / 2)), arrPointSlab[2].Position.Y, 0);
            // Beam heights include the slab depth, so only the part below the soffit is added.
            // Example: 0.6 - 0.15 = 0.45 m down.
            arrPointSlab[4] = new Point(arrPointSlab[3].Position.X, arrPointSlab[3].Position.Y - (douBeamBHeight - douSlabDepth), 0);
            arrPointSlab[5] = new Point(arrPointSlab[4].Position.X - douBeamBWidth, arrPointSlab[4].Position.Y, 0);
            arrPointSlab[6] = new Point(arrPointSlab[5].Position.X, arrPointSlab[5].Position.Y + (douBeamBHeight - douSlabDepth), 0);
            // Spans the clear distance between the beam faces: spacing minus the two half widths.
            // Example: 3.0 - 0.3 = 2.7, placing point 7 at x = 0.6. Beam centres are then at 0.45
            // and 3.45, exactly the spacing apart.
            arrPointSlab[7] = new Point(arrPointSlab[6].Position.X - (douDistBetBeam - ((douBeamAWidth + douBeamBWidth)/2)), arrPointSlab[6].Position.Y, 0);
            arrPointSlab[8] = new Point(arrPointSlab[7].Position.X, arrPointSlab[7].Position.Y - (douBeamAHeight - douSlabDepth), 0);
            arrPointSlab[9] = new Point(arrPointSlab[8].Position.X - douBeamAWidth, arrPointSlab[8].Position.Y, 0);
            arrPointSlab[10] = new Point(arrPointSlab[9].Position.X, arrPointSlab[9].Position.Y + (douBeamAHeight - douSlabDepth), 0);
            // Left cut bottom: x of the origin, at the soffit level taken from point 10.
            arrPointSlab[11] = new Point(arrPointSlab[0].Position.X, arrPointSlab[10].Position.Y, 0);

            // Plan Slab 
            double DistBetweenSpace = 2;
            // The cross beams in the plan use the wider of the two beam widths. S3 sets the gap
            // from the plan's bottom edge to the lower cross beam's centre, and S2 the gap from
            // the upper cross beam's centre to the top edge.
            double DisBetweenBeamS1 = Math.Max(douBeamAWidth, douBeamBWidth);
            double DisBetweenBeamS2 = DisBetweenBeamS1 / 2 + 1.2;
            double DisBetweenBeamS3 = DisBetweenBeamS1 / 2 + 0.95;

            arrPointSlabPlan[0, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace, 0);
            arrPointSlabPlan[0, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[0, 0].Position.Y, 0);
            arrPointSlabPlan[0, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[0, 0].Position.Y, 0);
            arrPointSlabPlan[0, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[0, 0].Position.Y, 0);
            arrPointSlabPlan[0, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[0, 0].Position.Y, 0);
            arrPointSlabPlan[0, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[0, 0].Position.Y, 0);

            // Rows 1 and 2 are the faces of the lower cross beam, centred at 2 + S3. Example, with
            // a 0.3 m beam: S3 = 1.1, so the faces are at 2.95 and 3.25.
            arrPointSlabPlan[1, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace + DisBetweenBeamS3 - DisBetweenBeamS1 / 2, 0);
            arrPointSlabPlan[1, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[1, 0].Position.Y, 0);
            arrPointSlabPlan[1, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[1, 0].Position.Y, 0);
            arrPointSlabPlan[1, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[1, 0].Position.Y, 0);
            arrPointSlabPlan[1, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[1, 0].Position.Y, 0);
            arrPointSlabPlan[1, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[1, 0].Position.Y, 0);

            arrPointSlabPlan[2, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace + DisBetweenBeamS3 + DisBetweenBeamS1 / 2, 0);
            arrPointSlabPlan[2, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);
            arrPointSlabPlan[2, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);
            arrPointSlabPlan[2, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);
            arrPointSlabPlan[2, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);
            arrPointSlabPlan[2, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[2, 0].Position.Y, 0);

            // Rows 3 and 4 are the faces of the upper cross beam, centred LengthSlab above the
            // lower one. Example, with 4 m length: 7.95 and 8.25.
            arrPointSlabPlan[3, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace + DisBetweenBeamS3 + douLengthSlab - DisBetweenBeamS1 / 2, 0);
            arrPointSlabPlan[3, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[3, 0].Position.Y, 0);
            arrPointSlabPlan[3, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[3, 0].Position.Y, 0);
            arrPointSlabPlan[3, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[3, 0].Position.Y, 0);
            arrPointSlabPlan[3, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[3, 0].Position.Y, 0);
            arrPointSlabPlan[3, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[3, 0].Position.Y, 0);

            arrPointSlabPlan[4, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace + DisBetweenBeamS3 + douLengthSlab + DisBetweenBeamS1 / 2, 0);
            arrPointSlabPlan[4, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[4, 0].Position.Y, 0);
            arrPointSlabPlan[4, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[4, 0].Position.Y, 0);
            arrPointSlabPlan[4, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[4, 0].Position.Y, 0);
            arrPointSlabPlan[4, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[4, 0].Position.Y, 0);
            arrPointSlabPlan[4, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[4, 0].Position.Y, 0);

            // Top edge. Example: 2 + 1.1 + 4 + 1.35 = 8.45.
            arrPointSlabPlan[5, 0] = new Point(arrPointSlab[11].Position.X, DistBetweenSpace + DisBetweenBeamS3 + douLengthSlab + DisBetweenBeamS2, 0);
            arrPointSlabPlan[5, 1] = new Point(arrPointSlab[10].Position.X, arrPointSlabPlan[5, 0].Position.Y, 0);
            arrPointSlabPlan[5, 2] = new Point(arrPointSlab[7].Position.X, arrPointSlabPlan[5, 0].Position.Y, 0);
            arrPointSlabPlan[5, 3] = new Point(arrPointSlab[6].Position.X, arrPointSlabPlan[5, 0].Position.Y, 0);
            arrPointSlabPlan[5, 4] = new Point(arrPointSlab[3].Position.X, arrPointSlabPlan[5, 0].Position.Y, 0);
            arrPointSlabPlan[5, 5] = new Point(arrPointSlab[2].Position.X, arrPointSlabPlan[5, 0].Position.Y, 0);

            // Dessigning
            SetupLayer();
            SetupDimension();

            // Slab Cross Section
            SlabCrossSection();
            // Fills arrPointFRP, which DimensionDrawing and PlanFRP read, so it must stay ahead of
            // both.
            FRPSupportSlab();
            DimensionDrawing();
            TextDrawing();

            // Slab Plan
            PlanSlab();
            // Fills arrPointFRPPlan for DimensionDrawingPlan, so it must stay ahead of it.
            PlanFRP();
            TextDrawingPlan();
            DimensionDrawingPlan();

            // Save File
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Drawing|*.dxf";
            saveFileDialog.Title = "Save file...";
            saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();

            // ShowDialog returns a nullable bool. Comparing to true treats both cancel (false) and
            // no result (null) as "do not save".
            if (saveFileDialog.ShowDialog() == true)
            {
                dxf.Save(saveFileDialog.FileName);
            }
        }
    }
}
