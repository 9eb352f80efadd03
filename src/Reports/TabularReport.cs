using System;
using ValneTix.UI.Properties;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using ValneTix.Model.Core;
using ValneTix.UI.Controls;


namespace ValneTix.UI.Reports
{
   /// <summary>
   /// Report backed by a DataTable whose column ordinals double as grid column IDs; columns must be
   /// added before any rows.
   /// </summary>
   abstract class TabularReport : Report
   {
      protected bool m_bShowRowNumbers = false;
      protected bool m_bSortable = false;
      /// <summary>
      /// Index into the table's columns; -1 disables the initial sort.
      /// </summary>
      protected int m_initialSortCol = -1;      // -1 means no sorting

      private DataTable m_reportData = new DataTable();
      
      protected TabularReport( string title )
         : base( title )
      {}


      protected TabularReport( string title, string fieDocNum, FencingEvent ev )
         : base( title, fieDocNum, ev )
      { }

      protected TabularReport( string title, string fieDocNum, Tournament t )
         : base( title, fieDocNum, t )
      { }

      public bool ShowRowNumbers { get { return m_bShowRowNumbers; } }

      public int InitialSortCol { get { return m_initialSortCol; } }

      public int NumRows { get { return m_reportData.Rows.Count; } }

      public int NumColumns { get { return m_reportData.Columns.Count; } }

      public virtual int NumPrintMajorColumns { get { return 1; } }

      public string GetRowData( int rowNum, int colNum )
      {
         if ( rowNum < 0 || rowNum >= m_reportData.Rows.Count ) return "";
         if ( colNum < 0 || colNum >= m_reportData.Columns.Count ) return "";
         DataColumn col = m_reportData.Columns[ colNum ];

         // If this is a blank-if-zero integer field, and the integer is zero, then
         // return empty string instead
         if ( col.Caption.Contains( "BIZ" ) )
         {
            if ( col.DataType == typeof( int ) )
            {
               if ( ((int)m_reportData.Rows[ rowNum ][ colNum ]) == 0 ) return "";
            }
            else if ( col.DataType == typeof( float ) )
            {
               // Float values below 0.001, negatives included, show blank; for example 0.0005
               // gives "".
               if ( ((float)m_reportData.Rows[ rowNum ][ colNum ]) < 0.001f ) return "";
            }
         }

         return m_reportData.Rows[ rowNum ][ colNum ].ToString();
      }

      public Type GetColumnType( int colNum )
      {
         // If we don't recognize the column type, assume it's a string
         if ( colNum < 0 || colNum >= m_reportData.Columns.Count ) return typeof( string );
         return m_reportData.Columns[ colNum ].DataType;
      }

      protected void SetRowData( int rowNum, int colNum, object obj )
      {
         // Out-of-range indexes are silently ignored rather than throwing.
         if ( rowNum < 0 || rowNum >= m_reportData.Rows.Count ) return;
         if ( colNum < 0 || colNum >= m_reportData.Columns.Count ) return;
         m_reportData.Rows[ rowNum ][ colNum ] = obj;
      }

      public string GetColumnName( int colNum )
      {
         if ( colNum < 0 || colNum >= m_reportData.Columns.Count ) return "";
         return m_reportData.Columns[ colNum ].ColumnName;
      }


      public void SetColumnName( int colNum, string colName )
      {
         if ( colNum < 0 || colNum >= m_reportData.Columns.Count ) return;
         m_reportData.Columns[ colNum ].ColumnName = colName;
      }


      protected void AddStringColumn( string colName )
      {
         DataColumn col = new DataColumn( colName, typeof( string ) );
         // String columns reject DBNull and default to "", so the string casts during row copying
         // never see DBNull.
         col.AllowDBNull = false;
         col.DefaultValue = "";
         m_reportData.Columns.Add( col );
      }

      protected void AddNumericColumn( string colName )
      {
         AddNumericColumn( colName, true );
      }

      protected void AddNumericColumn( string colName, bool bBlankIfZero )
      {
         DataColumn col = new DataColumn( colName, typeof( int ) );
         col.AllowDBNull = false;
         col.DefaultValue = 0;
         // An int column's caption is either "BIZ" or empty.
         col.Caption = bBlankIfZero ? "BIZ" : "";        // Use the Caption field to test whether to show an integer as blank instead of zero
         m_reportData.Columns.Add( col );
      }

      protected void AddCurrencyColumn( string colName )
      {
         AddCurrencyColumn(colName, true);
      }

      private void AddCurrencyColumn( string colName, bool bBlankIfZero )
      {
         DataColumn col = new DataColumn( colName, typeof( float ) );
         col.AllowDBNull = false;
         col.DefaultValue = 0.0F;
         col.Caption = bBlankIfZero ? "BIZ" : "";        // Use the Caption field to test whether to show a value as blank instead of zero
         m_reportData.Columns.Add( col );
      }

      protected void AddDateTimeColumn( string colName )
      {
         DataColumn col = new DataColumn( colName, typeof( DateTime ) );
         col.AllowDBNull = false;
         col.DefaultValue = DateTime.MinValue;
         m_reportData.Columns.Add( col );
      }

      protected void AddTimeSpanColumn( string colName )
      {
         DataColumn col = new DataColumn( colName, typeof( TimeSpan ) );
         col.AllowDBNull = false;
         col.DefaultValue = TimeSpan.Zero;
         m_reportData.Columns.Add( col );
      }

      protected void AddRowData( params object[] items )
      {
         DataRow row = m_reportData.NewRow();
         // ItemArray assigns by position; supplying more items than columns throws, and with fewer
         // items the remaining columns keep their default values.
         row.ItemArray = items;
         m_reportData.Rows.Add( row );
      }

      public void CreateGridColumns( GridManager gridMgr )
      {
         foreach ( DataColumn col in m_reportData.Columns )
         {
            DataGridViewColumn destCol = null;

            // The cast of each col ID to a GRID_COLUMN_ID is dependent on the
            // AddXXXColumn methods in the base class adding the columns in the order 0...N
            if ( col.DataType == typeof( string ) )
               destCol = gridMgr.AddTextColumn( (GridColumnID)col.Ordinal, col.ColumnName, col.ColumnName );
            else if ( col.DataType == typeof( int ) )
            {
               // Use the Caption field to determine whether this is blank if zero
               bool bBlankIfZero = col.Caption.Contains( "BIZ" );
               destCol = gridMgr.AddIntColumn( (GridColumnID)col.Ordinal, bBlankIfZero, col.ColumnName, col.ColumnName );
            }
            else if ( col.DataType == typeof( uint ) )
            {
               // Use the Caption field to determine whether this is blank if zero
               bool bBlankIfZero = col.Caption.Contains( "BIZ" );
               destCol = gridMgr.AddUintColumn( (GridColumnID)col.Ordinal, bBlankIfZero, col.ColumnName, col.ColumnName );
            }
            else if ( col.DataType == typeof( DateTime ) )
               destCol = gridMgr.AddDateTimeColumn( (GridColumnID)col.Ordinal, col.ColumnName, col.ColumnName );
            else if ( col.DataType == typeof( TimeSpan ) )
               destCol = gridMgr.AddTimeSpanColumn( (GridColumnID)col.Ordinal, col.ColumnName, col.ColumnName);
            else if ( col.DataType == typeof( float ) )
            {
               // Use the Caption field to determine whether this is blank if zero
               bool bBlankIfZero = col.Caption.Contains( "BIZ" );
               destCol = gridMgr.AddCurrencyColumn( (GridColumnID)col.Ordinal, bBlankIfZero, col.ColumnName, col.ColumnName );
            }

            if ( destCol != null )
            {
               // This weird construct accomplishes proper resizing of the columns in the grid
               // control.  Set the fill weight of the column to the maximum content length of
               // the column, and then set autosize mode to fill.  I don't understand this with
               // regard to the MSDN documentation and what it (apparently incorrectly) says.
               destCol.FillWeight = (float)GetLongestString( col );
               destCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
         }
      }

      /// <summary>
      ///   Calculates the longest possible string in a given column, including the header.
      /// </summary>
      /// <param name="col"></param>
      /// <returns></returns>
      private int GetLongestString( DataColumn col )
      {
         // Start with a minimum width of 8 characters, or the header length if longer
         int nMaxLen = Math.Max( col.ColumnName.Length, 8 );
         for ( int i = 0; i < m_reportData.Rows.Count; i++ )
         {
            string s = m_reportData.Rows[i][col].ToString();
            nMaxLen = Math.Max( nMaxLen, s.Length );
         }
         return nMaxLen;
      }

      public void CreateGridRows( GridManager gridMgr )
      {
         for ( int i = 0; i < m_reportData.Rows.Count; i++ )
         {
            DataRow row = m_reportData.Rows[i];

            // Create a new grid row for each DataRow
            DataGridViewRow destRow = gridMgr.CreateRow( null );

            // Fill in the columns of the grid row
            foreach ( DataColumn col in m_reportData.Columns )
            {
               // The cast of each col ID to a GridColumnID is dependent on the
               // AddXXXColumn methods in the base class adding the columns in the order 0...N
               if ( col.DataType == typeof( string ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (string)row[ col ] );
               else if ( col.DataType == typeof( int ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (int)row[ col ] );
               else if ( col.DataType == typeof( uint ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (uint)row[ col ] );
               else if ( col.DataType == typeof( DateTime ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (DateTime)row[ col ] );
               else if ( col.DataType == typeof( TimeSpan ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (TimeSpan)row[ col ] );
               else if ( col.DataType == typeof( float ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (float)row[ col ] );
            }

            gridMgr.AddRow( destRow );
         }

         // If a default sort column was desired, set it
         if ( m_initialSortCol != -1 )
         {
            // Assumes m_initialSortCol is a valid column index; an out-of-range value throws here.
            DataColumn col = m_reportData.Columns[m_initialSortCol];
            gridMgr.SetSortColumn((GridColumnID)col.Ordinal);
         }

         // If this grid is not sortable, make it so
         if ( !m_bSortable ) gridMgr.SetGridUnsortable();
      }

      public void CreateGridRows( GridManager gridMgr, int startRow, int numRows  )
      {
         // The order of these operations is important.
         // 1) Create a data view where we will do the sorting
         DataView view = new DataView( m_reportData );

         // 2) If an initial sort column is specified, sort the view
         if ( m_initialSortCol != -1 )
         {
            DataColumn col = m_reportData.Columns[ m_initialSortCol ];
            // The column name goes in unquoted, so names with spaces or special characters would
            // make this Sort expression invalid.
            view.Sort = col.ColumnName + " ASC";               // Sort ascending only
         }

         // 3) Copy the rows over to the GridManager in the sorted order
         for ( int i = startRow ; i < startRow + numRows && i < m_reportData.Rows.Count ; i++ )
         {
            DataRowView row = view[i];

            // Create a new grid row for each DataRow
            DataGridViewRow destRow = gridMgr.CreateRow( null );

            // Fill in the columns of the grid row
            foreach ( DataColumn col in m_reportData.Columns )
            {
               // The cast of each col ID to a GRID_COLUMN_ID is dependent on the
               // AddXXXColumn methods in the base class adding the columns in the order 0...N
               String colName = col.ColumnName;
               if ( col.DataType == typeof( string ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (string)row[ colName ] );
               else if ( col.DataType == typeof( int ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (int)row[ colName ] );
               else if ( col.DataType == typeof( uint ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (uint)row[ colName ] );
               else if ( col.DataType == typeof( DateTime ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (DateTime)row[ colName ] );
               else if ( col.DataType == typeof( TimeSpan ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (TimeSpan)row[ colName ] );
               else if ( col.DataType == typeof( float ) )
                  gridMgr.SetCellValue( destRow, (GridColumnID)col.Ordinal, (float)row[ colName ] );
            }

            gridMgr.AddRow( destRow );
         }

         // If a default sort column was desired, set it
         if ( m_initialSortCol != -1 )
         {
            DataColumn col = m_reportData.Columns[m_initialSortCol];
            gridMgr.SetSortColumn((GridColumnID)col.Ordinal);
         }

         // If this grid is not sortable, make it so
         if ( !m_bSortable ) gridMgr.SetGridUnsortable();
      }
   }
}
