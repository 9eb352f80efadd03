/*
 * Prints pool sheets as a print document. Each pool takes a first page, plus a bouts page when the
 * renderer says one follows. The document is built either from a list of pools with shared header
 * strings, or from blank-sheet options that print a single empty sheet. Before each page it picks
 * a portrait or landscape renderer. It then uses m_nextPageBouts to switch between first and
 * second pages and moves m_curPoolIndex on only after a pool's last page.
 */
using System.Collections.Generic;

using System.Drawing.Printing;

using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
	class PoolPrintDocument : PrintDocument
	{
		public PoolPrintDocument(List<PoolData> pools, string tournName, string eventName, string eventDate, string eventCode)
		{
			m_pools = pools;

			m_tournName = tournName;
			m_eventName = eventName;
			m_eventDate = eventDate;
			m_eventCode = eventCode;

			DocumentName = ValneTix.UI.Properties.Strings.PoolPrintDocument_Pools;
		}

		/// <summary>
		/// The blank-sheet form leaves m_pools null; OnPrintPage then reads m_blankOps and ends
		/// after the one sheet.
		/// </summary>
		public PoolPrintDocument(BlankPoolSheetOptions opts)
		{
			m_pools = null;

			m_tournName = "";
			m_eventName = "";
			m_eventDate = "";
			m_eventCode = "";

			m_blankOps = opts;

			m_nextPageBouts = false;

			m_bPrintRatings = false;
			m_bPrintLandscape = false;
			m_bPrintTotalsCols = true;
			m_bPrintBouts = true;
			m_bPrintClubs = false;
			m_bPrintDivisions = false;
			m_bPrintCountries = false;

			DocumentName = ValneTix.UI.Properties.Strings.PoolPrintDocument_PoolScoresheet;
		}

		// ====================================================
		// Settings
        public bool PrintLandscape { get { return m_bPrintLandscape; } set { m_bPrintLandscape = value; } }
        public bool PrintTotalsCols { get { return m_bPrintTotalsCols; } set { m_bPrintTotalsCols = value; } }
		public bool PrintBouts { get { return m_bPrintBouts; } set { m_bPrintBouts = value; } }
		public bool PrintClubs { get { return m_bPrintClubs; } set { m_bPrintClubs = value; } }
		public bool PrintDivisions { get { return m_bPrintDivisions; } set { m_bPrintDivisions = value; } }
		public bool PrintCountries { get { return m_bPrintCountries; } set { m_bPrintCountries = value; } }
		public bool PrintRatings { get { return m_bPrintRatings; } set { m_bPrintRatings = value; } }

		#region implementation

		bool m_bPrintLandscape;
		bool m_bPrintTotalsCols = true;
		bool m_bPrintBouts = true;
		bool m_bPrintClubs;
		bool m_bPrintDivisions;
		bool m_bPrintCountries;
		bool m_bPrintRatings;

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Starting again at the first pool lets the same document print more than once, such
			// as a preview and then a real print.
			m_curPoolIndex = 0;
			if (e.PrintAction == PrintAction.PrintToPreview)
			{
				m_bPreview = true;
			}
			else
			{
				m_bPreview = false;
			}
			base.OnBeginPrint(e);
		}

        // cap at 10 so we don't run into the overflow bug (the landscape page can
        // go to 21, but with lots of names we get the overflow bug).
        const int kPortraitPoolMaxSize = 10;

		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs ev)
		{
			// Single-sided output is forced on every page.
			ev.PageSettings.PrinterSettings.Duplex = Duplex.Simplex;

            // Blank sheets take their orientation from the options. Pool sheets go landscape when
            // the setting asks for it or when the current pool has more than 10 fencers.
            bool bLandscape = m_blankOps == null 
                ? m_bPrintLandscape || m_pools[m_curPoolIndex].PoolSize > kPortraitPoolMaxSize
				: m_blankOps.Landscape;

			// A new renderer is made for each page. The index has not moved yet during a pool's
			// second page, so both of that pool's pages get the same orientation.
			if (bLandscape)
				m_renderer = new PrintPoolRendererLandscape(this, ev.PageSettings);
			else
				m_renderer = new PrintPoolRendererPortrait(this, ev.PageSettings);

			base.OnQueryPageSettings(ev);
		}

		private IPrintPoolRenderer m_renderer;
		private BlankPoolSheetOptions m_blankOps;

		protected override void OnPrintPage(PrintPageEventArgs ev)
		{
			m_renderer.Initialize(ev, m_bPreview);

			// After a first page has asked for a bouts page, this page draws the bouts and clears
			// the flag so the next page starts a new pool.
			if (m_nextPageBouts)
			{
				if (m_blankOps != null)
				{
					m_renderer.DrawBlankSecondPage(m_blankOps);
				}
				else
				{
					m_renderer.DrawSecondPage(m_pools[m_curPoolIndex], m_tournName, m_eventName, m_eventDate, m_eventCode);
				}

				m_nextPageBouts = false;
			}
			else
			{
				if (m_blankOps != null)
				{
					// The first-page draw returns whether a bouts page must follow.
					m_nextPageBouts = m_renderer.DrawBlankFirstPage(m_blankOps);
				}
				else
				{
					m_nextPageBouts = m_renderer.DrawFirstPage(m_pools[m_curPoolIndex], m_tournName, m_eventName, m_eventDate, m_eventCode);
				}
			}

			// Only after a pool's final page does the index advance. Blank sheets stop after one
			// sheet because m_pools is null.
			if (!m_nextPageBouts)
			{
				++m_curPoolIndex;
				if (m_pools != null)
				{
					ev.HasMorePages = m_curPoolIndex < m_pools.Count;
				}
				else
				{
					ev.HasMorePages = false;
				}
			}
			else
			{
				ev.HasMorePages = true;
			}
		}

		private List<PoolData> m_pools;
		private string m_tournName;
		private string m_eventName;
		private string m_eventDate;
		private string m_eventCode;

		private int m_curPoolIndex;

		private bool m_bPreview;
		private bool m_nextPageBouts;

		#endregion
	}
}
