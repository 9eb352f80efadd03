/*
 * Writes a report header and a grid as an aligned plain-text file. The order is the title, a blank
 * line, the header label-value pairs, another blank line, a column header row, a dashed underline
 * and one line per data row. All widths are measured over the whole content first, so every line
 * pads to the same widths. All lines are collected in memory before the file is created.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.UI.Reports;
using System.Windows.Forms;
using System.IO;

namespace ValneTix.UI
{
    class TextFileGridWriter : GridWriter
    {
        public void Write(string filename, ReportHeader header, DataGridView grid)
        {
            List<string> lines = new List<string>();

            lines.Add(header.Title);
            lines.Add("");

            int maxHdrNameLen = 0;
            for(int i=0; i<header.NumLines; i++)
            {
                string label = header.GetLabel(i);
                if (label.Length > maxHdrNameLen)
                    maxHdrNameLen = label.Length;
            }

            for (int i = 0; i < header.NumLines; i++)
            {
                string label = header.GetLabel(i);
                string val = header.GetValue(i);

                // Labels are left-aligned to the longest label plus two spaces; with a longest
                // label of 5, the format becomes "{0,-5}  {1}".
                string format = string.Format("{{0,-{0}}}  {{1}}", maxHdrNameLen);
                lines.Add(string.Format(format, label, val));
            }

            lines.Add("");

            string[] hdrs = GetHeaderValues(grid);
            List<string[]> rows = new List<string[]>();

            // Rows for which GetRowValues returns null are skipped. The running number passed in
            // advances only for kept rows, so kept rows are numbered 1, 2, 3 without gaps.
            int currRow = 1;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                string[] vals = GetRowValues(grid, i, currRow);
                if (vals != null)
                {
                    rows.Add(vals);
                    ++currRow;
                }
            }

            List<int> colWidths = new List<int>();

            // Each width is the longest of the header and every row's value in that column. Every
            // row must have exactly as many values as there are headers.
            for(int i = 0; i < hdrs.Length; i++)
            {
                int maxDataLen = hdrs[i].Length;
                foreach(string[] r in rows)
                {
                    string val = r[i];
                    if (val.Length > maxDataLen)
                        maxDataLen = val.Length;
                }

                colWidths.Add(maxDataLen);
            }

            StringBuilder sbTemp = new StringBuilder();

            for (int i = 0; i < hdrs.Length; i++)
            {
                string format = string.Format("{{0,-{0}}}  ", colWidths[i]);
                sbTemp.AppendFormat(format, hdrs[i]);
            }
            lines.Add(sbTemp.ToString());

            // The dashes match the header row's full length, including the two trailing spaces
            // after each column.
            StringBuilder sbHdrLine = new StringBuilder();
            for(int i=0; i < sbTemp.Length; i++)
                sbHdrLine.Append("-");
            lines.Add(sbHdrLine.ToString());

            foreach(string[] row in rows)
            {
                sbTemp = new StringBuilder();

                for(int i=0; i<row.Length; i++)
                {
                    string format = string.Format("{{0,-{0}}}  ", colWidths[i]);
                    sbTemp.AppendFormat(format, row[i]);
                }
                lines.Add(sbTemp.ToString());
            }

            // CreateText replaces any existing file at the path.
            using (StreamWriter writer = File.CreateText(filename))
            {
                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                }
            }
        }
    }
}
