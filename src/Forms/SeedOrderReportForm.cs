/*
 * Shows a tabular report in a read-only grid with buttons to print or save it and, for some team
 * events, to print team tracking forms. The constructor sets up the grid through the GridManager
 * and then has the report add its columns and rows. The print and save buttons both pass the
 * report's header to that same GridManager. The team forms button works through the visitor
 * interface: the round's parent event calls back into the matching Visit method on this form.
 */
using System;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
	internal partial class SeedOrderReportForm : Form, IEventVisitor
	{
		private Round m_round;
		private GridManager m_gridMgr = new GridManager();
		private TabularReport m_report;

		public SeedOrderReportForm( TabularReport report, Round round )
		{
			m_round = round;
			m_report = report;

			InitializeComponent();

			FontFixer.FixFonts( this );

			// The grid is initialised before the report fills it, and columns are added before
			// rows, since a DataGridView needs columns before it can hold rows.
			m_gridMgr.InitialzeGrid( gridReport, true, report.ShowRowNumbers, GridManager.GridFontSize.Small );

			report.CreateGridColumns( m_gridMgr );
			report.CreateGridRows( m_gridMgr );

			// Only display print team tracking forms button for USFA report
			butPrintTeamForms.Visible = ( round.ParentEvent.Type == EventType.Team );

			// never show for the moment
			butAlphaList.Visible = false;

			// Visibility is decided in two steps: shown for any team event, then hidden again for
			// team events whose TeamType is not USFA, so an individual event or a non-USFA team
			// event ends with the button hidden.
			if ( ( round.ParentEvent.Type == EventType.Team ) &&
				 ( round.ParentEvent.TeamType != TeamType.USFA ) )
			{
				butPrintTeamForms.Visible = false;
			}
		}

		private void SeedOrderReportForm_Shown( object sender, EventArgs e )
		{
			// The title is applied when the form is first shown, and skipped in design mode or
			// when no report was given.
			if( !DesignMode && m_report != null )
			{
				this.Text = m_report.Title;
			}
		}

		private void butPrint_Click( object sender, EventArgs e )
		{
			// Printing uses the report's header, its count of major print columns and the seeding
			// print settings.
			m_gridMgr.Print(
				m_report.Header,
				m_report.NumPrintMajorColumns,
				DefaultPrintSettings.Seeding );
		}

		private void butSave_Click( object sender, EventArgs e )
		{
			m_gridMgr.Save( m_report.Header, null, null );
		}

		private void butPrintTeamForms_Click( object sender, EventArgs e )
		{
			// The event calls back VisitTeamEvent or VisitIndividualEvent on this form, depending
			// on its runtime type.
			m_round.ParentEvent.AcceptVisitor( this );
		}

		private void butAlphaList_Click( object sender, EventArgs e )
		{
		}

		#region IEventVisitor Members

		public object VisitIndividualEvent( IndividualEvent ev, params object[] args )
		{
			// no forms for individual events
			return null;
		}

		public object VisitTeamEvent( TeamEvent ev, params object[] args )
		{
			// USFA Team scoring forms
			PrintTeamTrackingForm officialReportForm = new PrintTeamTrackingForm( ev );
			// The using block disposes the form after ShowDialog returns, because a form shown
			// modally is not disposed when it closes.
			using( officialReportForm )
			{
				officialReportForm.ShowDialog();
			}

			return null;
		}

		#endregion
	}
}
