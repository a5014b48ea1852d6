using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace FRP_Slab.Export_Word
{
    class PrintWord
    {
        /// <summary>
        /// Each instance starts its own Word process. CreateApp only sets whether that process is
        /// visible.
        /// </summary>
        public PrintWord(string PathFile, bool CreateApp)
        {
            pathFile = PathFile;
            app = new Microsoft.Office.Interop.Word.Application();
            app.Visible = CreateApp;
            object missing = Missing.Value;
            // The path is used as the template argument, so the template file is not changed and
            // the report opens as a new document.
            doc = app.Documents.Add(ref pathFile, ref missing, ref missing,
                    ref missing);
        }
        public void WriteFields(Dictionary<string, string> Values)
        {
            // The fields are listed first: typing over a field removes it from the live
            // collection, which would skip the field after it.
            foreach (Field field in this.doc.Fields.Cast<Field>().ToList())
            {
                var fieldName = field.Code.Text;
                // The field name is taken from fixed character offsets, 11 up to the first
                // backslash. Codes without a backslash are matched by their full code text.
                if (field.Code.Text.IndexOf("\\") - 12 > 0)
                {
                    fieldName = field.Code.Text.Substring(11, field.Code.Text.IndexOf("\\") - 12).Trim();
                }
                if (Values.ContainsKey(fieldName))
                {
                    // The field is replaced by typing over the selection, which moves the Word
                    // cursor.
                    field.Select();
                    this.app.Selection.TypeText(Values[fieldName]);
                }
            }
        }

        /// <summary>
        /// Adds one Word row per data row and writes from table row 2 onward. This assumes the
        /// table starts with only a header row.
        /// </summary>
        public void WriteTable(DataTable dataTable, int indexTable)
        {
            Table oTable = doc.Tables[indexTable];
            int rowCount = dataTable.Rows.Count;
            int colCount = dataTable.Columns.Count;

            for (int i = 0; i < rowCount; i++)
            {

                object missing = Missing.Value;

                oTable.Rows.Add(ref missing);


                for (int j = 0; j < colCount; j++)
                {
                    // Word cells are 1-based, while DataTable indexes are 0-based, hence the +2
                    // and +1.
                    oTable.Cell(i + 2, j + 1).Range.Text = dataTable.Rows[i][j].ToString();
                }
            }
        }

        /// <summary>
        /// Replaces the text that the template's bookmark of this name marks.
        /// </summary>
        public void WriteBookmark(string Bookmark, string Value)
        {
            doc.Bookmarks[Bookmark].Range.Text = Value;
        }

        public void WriteTableValue(string Value, int indexTable, int row, int column)
        {

            doc.Tables[indexTable].Cell(row, column).Range.Text = Value;
        }

        private Microsoft.Office.Interop.Word.Application app;
        private Microsoft.Office.Interop.Word.Document doc;
        private Object pathFile;

    }
}
