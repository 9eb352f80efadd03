/*
 * Base form that keeps a presenter handed in by a subclass and disposes it with the form when
 * disposing.
 */
using System.Windows.Forms;

using ValneTix.Presenters;

namespace ValneTix.UI.Forms
{
	public class FTForm : Form
	{
		private UowPresenter m_presenter;

		protected void SetPresenter(UowPresenter pres)
		{
			m_presenter = pres;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_presenter != null)
			{
				m_presenter.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
