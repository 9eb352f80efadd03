/*
 * Builds the whole page in one StringBuilder and writes it to the file in a single call, with
 * every title, label, value, heading and cell passed through Enc first. The column headings and
 * each row's cells come from the base GridWriter's GetHeaderValues and GetRowValues.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ValneTix.UI.Reports;

namespace ValneTix.UI
{
    /// <summary>
    /// Writes a report as an HTML page: the title as a heading, the header lines as a table of
    /// labels and values, then the grid as a table with a header row.
    /// </summary>
    class HtmlGridWriter : GridWriter
    {
        public void Write(string filename, ReportHeader header, DataGridView grid)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + Enc(header.Title) + "</title></head><body>");
            sb.AppendLine("<h2>" + Enc(header.Title) + "</h2>");
            sb.AppendLine("<table>");
            for (int i = 0; i < header.NumLines; i++)
                sb.AppendLine("<tr><td><b>" + Enc(header.GetLabel(i)) + "</b></td><td>" + Enc(header.GetValue(i)) + "</td></tr>");
            sb.AppendLine("</table><br>");

            sb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            sb.Append("<tr>");
            foreach (string h in GetHeaderValues(grid))
                sb.Append("<th>" + Enc(h) + "</th>");
            sb.AppendLine("</tr>");
            // currRow is the count handed to GetRowValues, and it goes up only for rows that are
            // written. A null result skips the grid row without using up a number, so if row 0 is
            // skipped, row 1 is still asked for with 1.
            int currRow = 1;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                string[] vals = GetRowValues(grid, i, currRow);
                if (vals == null)
                    continue;
                ++currRow;
                sb.Append("<tr>");
                foreach (string v in vals)
                    sb.Append("<td>" + (v.Length == 0 ? "&nbsp;" : Enc(v)) + "</td>");
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table></body></html>");

            File.WriteAllText(filename, sb.ToString(), Encoding.UTF8);
        }

        private static string Enc(string s)
        {
            // A null text is turned into an empty string before encoding, so a missing title or
            // value leaves an empty element rather than failing.
            return WebUtility.HtmlEncode(s ?? "");
        }
    }
}
