/*
 * Abstract tab page that hosts one RoundControl for a round given by ID, docking it to fill the
 * page and forwarding UpdateRound to it. A null control is allowed, and updates then do nothing.
 */
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.UI.Forms
{
	/// <summary>
	/// Summary description for RoundTabPage.
	/// </summary>
	internal abstract class RoundTabPage : TabPage
	{
		private long			m_roundID;
		protected RoundControl	m_roundControl;

		internal long RoundID { get { return m_roundID; } }

		protected RoundTabPage(long roundID, RoundControl roundControl)
		{
			m_roundID = roundID;

			m_roundControl = roundControl;
			if (roundControl != null)
			{
				// The control fills the page and resizes with it.
				roundControl.Dock = DockStyle.Fill;
				Controls.Add(roundControl);
			}
		}

		public void UpdateRound	(IUnitOfWork uow, Round r)
		{
			if (m_roundControl != null)
				m_roundControl.UpdateRound(uow, r);
		}
	}
}
