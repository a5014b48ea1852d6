// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    /// <summary>
    /// A drawing: the entities added to it, saved as an ASCII DXF (AutoCAD 2000) with the line
    /// types, layers, text styles, dimension styles and dimension blocks they use.
    /// </summary>
    public class DxfDocument
    {
        readonly List<EntityObject> entities = new List<EntityObject>();

        public void AddEntity(EntityObject entity)
        {
            entities.Add(entity);
        }

        /// <summary>
        /// netDxf's Save returns a bool, takes a binary option and writes the DXF version set in
        /// the document's drawing variables. This stub returns nothing and always writes ASCII
        /// AC1015.
        /// </summary>
        public void Save(string file)
        {
            List<LinearDimension> dimensions = entities.OfType<LinearDimension>().ToList();
            for (int i = 0; i < dimensions.Count; i++)
            {
                dimensions[i].BlockName = "*D" + (i + 1);
            }
            List<Layer> layers = new[] { new Layer("0") }.Concat(entities.Select(e => e.Layer))
                .GroupBy(l => l.Name).Select(g => g.First()).ToList();
            List<Linetype> linetypes = new[] { Linetype.Continuous }.Concat(layers.Select(l => l.Linetype)).Distinct().ToList();
            List<DimensionStyle> dimensionStyles = dimensions.Select(d => d.Style).GroupBy(s => s.Name).Select(g => g.First()).ToList();
            List<string> fonts = new[] { "Standard" }.Concat(entities.OfType<Text>().Select(t => t.Style.Font))
                .Concat(dimensionStyles.Select(s => s.TextStyle.Font)).Distinct().ToList();

            using (StreamWriter stream = new StreamWriter(file, false, Encoding.ASCII))
            {
                DxfWriter writer = new DxfWriter(stream);
                writer.Write(0, "SECTION");
                writer.Write(2, "HEADER");
                writer.Write(9, "$ACADVER");
                writer.Write(1, "AC1015");
                writer.Write(9, "$DWGCODEPAGE");
                writer.Write(3, "ANSI_1252");
                // The current dimension variables, for readers that draw dimensions from them.
                foreach (DimensionStyle style in dimensionStyles.Take(1))
                {
                    writer.Write(9, "$DIMSTYLE");
                    writer.Write(2, style.Name);
                    writer.Write(9, "$DIMASZ");
                    writer.Write(40, style.ArrowSize);
                    writer.Write(9, "$DIMEXO");
                    writer.Write(40, style.ExtLineOffset);
                    writer.Write(9, "$DIMEXE");
                    writer.Write(40, style.ExtLineExtend);
                    writer.Write(9, "$DIMTXT");
                    writer.Write(40, style.TextHeight);
                    writer.Write(9, "$DIMGAP");
                    writer.Write(40, style.TextOffset);
                    writer.Write(9, "$DIMLFAC");
                    writer.Write(40, style.DimScaleLinear);
                    writer.Write(9, "$DIMDEC");
                    writer.Write(70, style.LengthPrecision);
                }
                writer.Write(0, "ENDSEC");

                // The stub writes only the HEADER, TABLES, BLOCKS and ENTITIES sections, with no
                // BLOCK_RECORD table. netDxf also writes a CLASSES section, an OBJECTS section and
                // a BLOCK_RECORD table.
                writer.Write(0, "SECTION");
                writer.Write(2, "TABLES");
                WriteTable(writer, "LTYPE", linetypes, linetype =>
                {
                    writer.Write(100, "AcDbLinetypeTableRecord");
                    writer.Write(2, linetype.Name);
                    writer.Write(70, 0);
                    writer.Write(3, linetype.Description);
                    writer.Write(72, 65);
                    writer.Write(73, linetype.Segments.Length);
                    writer.Write(40, linetype.Segments.Sum(s => System.Math.Abs(s)));
                    foreach (double segment in linetype.Segments)
                    {
                        writer.Write(49, segment);
                        writer.Write(74, 0);
                    }
                });
                WriteTable(writer, "LAYER", layers, layer =>
                {
                    writer.Write(100, "AcDbLayerTableRecord");
                    writer.Write(2, layer.Name);
                    writer.Write(70, 0);
                    writer.Write(62, layer.Color.Index);
                    writer.Write(6, layer.Linetype.Name);
                });
                WriteTable(writer, "STYLE", fonts, font =>
                {
                    writer.Write(100, "AcDbTextStyleTableRecord");
                    writer.Write(2, font);
                    writer.Write(70, 0);
                    writer.Write(40, 0.0);
                    writer.Write(41, 1.0);
                    writer.Write(50, 0.0);
                    writer.Write(71, 0);
                    writer.Write(42, 0.2);
                    writer.Write(3, font);
                });
                WriteTable(writer, "DIMSTYLE", dimensionStyles, style =>
                {
                    writer.Write(100, "AcDbDimStyleTableRecord");
                    writer.Write(2, style.Name);
                    writer.Write(70, 0);
                    writer.Write(41, style.ArrowSize);
                    writer.Write(42, style.ExtLineOffset);
                    writer.Write(44, style.ExtLineExtend);
                    writer.Write(140, style.TextHeight);
                    writer.Write(147, style.TextOffset);
                    writer.Write(144, style.DimScaleLinear);
                    writer.Write(176, style.DimLineColor.Index);
                    writer.Write(177, style.ExtLineColor.Index);
                    writer.Write(178, style.TextColor.Index);
                    writer.Write(271, style.LengthPrecision);
                }, 105);
                writer.Write(0, "ENDSEC");

                writer.Write(0, "SECTION");
                writer.Write(2, "BLOCKS");
                foreach (LinearDimension dimension in dimensions)
                {
                    writer.Entity("BLOCK", "0");
                    writer.Write(100, "AcDbBlockBegin");
                    writer.Write(2, dimension.BlockName);
                    writer.Write(70, 1);
                    writer.Point(10, 0, 0);
                    writer.Write(3, dimension.BlockName);
                    writer.Write(1, "");
                    dimension.WriteBlockEntities(writer);
                    writer.Entity("ENDBLK", "0");
                    writer.Write(100, "AcDbBlockEnd");
                }
                writer.Write(0, "ENDSEC");

                writer.Write(0, "SECTION");
                writer.Write(2, "ENTITIES");
                foreach (EntityObject entity in entities)
                {
                    entity.Write(writer);
                }
                writer.Write(0, "ENDSEC");
                writer.Write(0, "EOF");
            }
        }

        static void WriteTable<T>(DxfWriter writer, string name, List<T> records, System.Action<T> writeRecord, int handleCode = 5)
        {
            writer.Write(0, "TABLE");
            writer.Write(2, name);
            writer.Handle();
            writer.Write(100, "AcDbSymbolTable");
            writer.Write(70, records.Count);
            foreach (T record in records)
            {
                writer.Write(0, name);
                writer.Handle(handleCode);
                writer.Write(100, "AcDbSymbolTableRecord");
                writeRecord(record);
            }
            writer.Write(0, "ENDTAB");
        }
    }
}
