using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.UI.Reports;

namespace ValneTix.UI
{
    /// <summary>
    /// Writes a report as comma-separated values: the title, a "label,value" line for each header
    /// line, an empty line, then the grid's header and rows. Fields holding a comma, a quote or a
    /// line break are quoted, their quotes doubled.
    /// </summary>
    class CsvGridWriter : GridWriter
    {
        public void Write(string filename, ReportHeader header, DataGridView grid)
        {
            List<string> lines = new List<string>();
            lines.Add(Field(header.Title));
            for (int i = 0; i < header.NumLines; i++)
                lines.Add(Field(header.GetLabel(i)) + "," + Field(header.GetValue(i)));
            lines.Add("");

            lines.Add(string.Join(",", GetHeaderValues(grid).Select(Field)));
            int currRow = 1;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                string[] vals = GetRowValues(grid, i, currRow);
                if (vals == null)
                    continue;
                lines.Add(string.Join(",", vals.Select(Field)));
                ++currRow;
            }

            File.WriteAllLines(filename, lines, Encoding.UTF8);
        }

        private static string Field(string s)
        {
            s = s ?? "";
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
