/*
 * Builds a sign-in sheet print document from a DataGridView as one logical column, retitling the
 * header and setting the inherited m_bUnderscores flag; the grid appends ten blank numbered rows
 * for writing in names.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

using ValneTix;
using ValneTix.UI.Reports;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Printing {
	class SignInGridPrintDocument : DataGridViewPrintDocument
	{
		public SignInGridPrintDocument(ReportHeader docHeader, SignInPrintGrid grid, int fontSize) : base(docHeader, grid, fontSize)
		{
			docHeader.Title = Strings.SignInGridPrintDocument_SignInSheet;
			m_bUnderscores = true;
		}
	}

	/// <summary>
	/// Print grid for sign-in sheets.
	/// </summary>
	class SignInPrintGrid : PrintGrid
	{
		public SignInPrintGrid(DataGridView grid) : base(grid, 1) {
			// If any row is hidden, the constructor returns before adding blank rows.
			foreach (DataGridViewRow row in grid.Rows) {
				if (! row.Visible)
					return;
			}
			// Numbering continues from the copied rows; with 25 rows, the blank rows read 26
			// through 35.
			int rcur = m_table.Rows.Count;
			for (int i = 0; i < 10; i++) {
				DataRow row = m_table.Rows.Add(new object[] { });
				row[0] = (rcur + 1).ToString();
				for (int j = 1; j < m_table.Columns.Count; j++)
					row[j] = "";
				rcur++;
			}
		}
	}
}
