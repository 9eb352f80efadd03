using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ValneTix.Model.CsvImport
{
    /// <summary>
    /// Reads a CSV file row by row. Fields may be quoted ("Smith, Jr."), with "" for a quote
    /// inside and line breaks kept; spaces around unquoted fields are dropped, blank rows skipped.
    /// The caller names the fields it wants by their place (colToFieldNameMap: 0 = "SCHOOL"...)
    /// and gets exactly those for each row: a field the row lacks is empty, a field past the last
    /// one wanted is ignored. When the first row names one of the fields (any case) it is a
    /// header: it is not passed on, each field it names is taken from its column there, and a
    /// field it doesn't name is empty. Dispose closes the file.
    /// </summary>
    public class CsvFile : IDisposable
    {
        private TextReader m_reader;
        private StreamReader m_file;
        private long m_lineNum;

        /// <summary>
        /// Reads the file at path. onLine gets each data row and the number of the line it starts
        /// on (1 for the first line); reading stops when it returns false. The file stays open
        /// until the CsvFile is disposed or loads another file.
        /// </summary>
        public void Load(string path, Func<IList<string>, long, bool> onLine, char separator, Dictionary<int, string> colToFieldNameMap)
        {
            Dispose();
            m_file = new StreamReader(path, Encoding.UTF8, true);
            Load(m_file, onLine, separator, colToFieldNameMap);
        }

        /// <summary>
        /// Reads the CSV text of the reader, as Load(path...) reads a file.
        /// </summary>
        public void Load(TextReader reader, Func<IList<string>, long, bool> onLine, char separator, Dictionary<int, string> colToFieldNameMap)
        {
            m_reader = reader;
            m_lineNum = 0;
            try
            {
                int numFields = colToFieldNameMap.Count == 0 ? 0 : colToFieldNameMap.Keys.Max() + 1;
                int[] sourceCol = Enumerable.Range(0, numFields).ToArray();
                bool first = true;
                long rowLine;
                List<string> row;
                while ((row = ReadRow(separator, out rowLine)) != null)
                {
                    if (row.All(f => f.Length == 0))
                        continue;
                    if (first)
                    {
                        first = false;
                        if (ReadHeader(row, colToFieldNameMap, sourceCol))
                            continue;
                    }
                    List<string> fields = new List<string>(numFields);
                    for (int i = 0; i < numFields; i++)
                        fields.Add(sourceCol[i] < row.Count ? row[sourceCol[i]] : "");
                    if (!onLine(fields, rowLine))
                        break;
                }
            }
            finally
            {
                m_reader = null;
            }
        }

        /// <summary>
        /// True when the row names one of the fields; then sourceCol gets the column of each field
        /// it names.
        /// </summary>
        private static bool ReadHeader(List<string> row, Dictionary<int, string> colToFieldNameMap, int[] sourceCol)
        {
            int[] cols = (int[])sourceCol.Clone();
            bool isHeader = false;
            foreach (KeyValuePair<int, string> field in colToFieldNameMap)
            {
                int col = row.FindIndex(h => string.Equals(h, field.Value, StringComparison.OrdinalIgnoreCase));
                if (col >= 0)
                    isHeader = true;
                // A field the header doesn't name is in no column.
                cols[field.Key] = col >= 0 ? col : int.MaxValue;
            }
            if (isHeader)
                cols.CopyTo(sourceCol, 0);
            return isHeader;
        }

        /// <summary>
        /// The fields of the next row, or null at the end of the text.
        /// </summary>
        private List<string> ReadRow(char separator, out long rowLine)
        {
            rowLine = m_lineNum + 1;
            int c = m_reader.Read();
            if (c < 0)
                return null;
            m_lineNum++;

            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool wasQuoted = false;
            for (; c >= 0; c = m_reader.Read())
            {
                char ch = (char)c;
                if (quoted)
                {
                    if (ch == '"')
                    {
                        if (m_reader.Peek() == '"')
                        {
                            m_reader.Read();
                            field.Append('"');
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        if (ch == '\n')
                            m_lineNum++;
                        field.Append(ch);
                    }
                }
                else if (ch == '"' && field.ToString().Trim().Length == 0)
                {
                    field.Clear();
                    quoted = true;
                    wasQuoted = true;
                }
                else if (ch == separator)
                {
                    fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
                    field.Clear();
                    wasQuoted = false;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && m_reader.Peek() == '\n')
                        m_reader.Read();
                    break;
                }
                else if (!wasQuoted)
                {
                    field.Append(ch);
                }
            }
            fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
            return fields;
        }

        /// <summary>
        /// Closes the file the last Load(path...) opened.
        /// </summary>
        public void Dispose()
        {
            if (m_file != null)
            {
                m_file.Dispose();
                m_file = null;
            }
        }
    }
}
