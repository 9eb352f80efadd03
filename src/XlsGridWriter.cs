using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ValneTix.UI.Reports;

namespace ValneTix.UI
{
    /// <summary>
    /// Writes a report as a spreadsheet in the XML Spreadsheet 2003 format (which spreadsheet
    /// programs open from an .xls file): one sheet with the title, the header lines as label and
    /// value cells, an empty row, then the grid's header and rows as text cells.
    /// </summary>
    class XlsGridWriter : GridWriter
    {
        private const string kNs = "urn:schemas-microsoft-com:office:spreadsheet";
        private const int kMaxSheetNameLength = 31;

        public void Write(string filename, ReportHeader header, DataGridView grid)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(filename, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", kNs);
                w.WriteAttributeString("xmlns", "ss", null, kNs);
                w.WriteStartElement("", "Worksheet", kNs);
                w.WriteAttributeString("ss", "Name", kNs, SheetName(header.Title));
                w.WriteStartElement("", "Table", kNs);

                WriteRow(w, new[] { header.Title });
                for (int i = 0; i < header.NumLines; i++)
                    WriteRow(w, new[] { header.GetLabel(i), header.GetValue(i) });
                WriteRow(w, new string[0]);

                WriteRow(w, GetHeaderValues(grid));
                int currRow = 1;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    string[] vals = GetRowValues(grid, i, currRow);
                    if (vals == null)
                        continue;
                    WriteRow(w, vals);
                    ++currRow;
                }

                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private static void WriteRow(XmlWriter w, string[] vals)
        {
            w.WriteStartElement("", "Row", kNs);
            foreach (string v in vals)
            {
                w.WriteStartElement("", "Cell", kNs);
                w.WriteStartElement("", "Data", kNs);
                w.WriteAttributeString("ss", "Type", kNs, "String");
                w.WriteString(v ?? "");
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// The title as a sheet name: without the characters a sheet name can't hold, at most 31
        /// long.
        /// </summary>
        private static string SheetName(string title)
        {
            string name = new string((title ?? "").Where(c => "\\/?*[]:".IndexOf(c) < 0).ToArray()).Trim();
            if (name.Length == 0)
                name = "Sheet1";
            return name.Length > kMaxSheetNameLength ? name.Substring(0, kMaxSheetNameLength) : name;
        }
    }
}
