/*
 * Draws the elimination trees of a view set onto a scrollable double-buffered panel and overlays
 * pencil and hammer buttons on bouts, which forward clicks to the presenter. Each paint walks the
 * views in order, renders the matching tree model through the renderer, and stacks the results
 * vertically. PreDrawBout and PreDrawCompetitor belong to the render target interface handed to
 * the renderer; they choose fill brushes and, on a reassign pass, place buttons. Repaint raises
 * the reassign flag, so the next paint hides every pooled button, reuses them in draw order and
 * recomputes the scroll extent. SetPresenter must be called before a view set is painted, because
 * painting reads the presenter's tree models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms {
	internal class EliminationTreePanel : UserControl, ITreeRenderTarget {
		/// <summary>
		/// These static flags are shared by every panel; the Draw properties below read them, and
		/// ApplyFIESettings overwrites several of them.
		/// </summary>
		[FTPreference("EliminationDisplay")]
		public static bool ShowRatings = true;
		[FTPreference("EliminationDisplay")]
		public static bool ShowClubs = true;
		[FTPreference("EliminationDisplay")]
		public static bool ShowDivisions = true;
		[FTPreference("EliminationDisplay")]
		public static bool ShowCountries = true;
		[FTPreference("EliminationDisplay")]
		public static bool ShowBoutIDs = false;
		[FTPreference("EliminationDisplay")]
		public static bool ShowBoutNums = true;
		[FTPreference("EliminationDisplay")]
		public static bool ShowBoutStripNums = false;
		[FTPreference("EliminationDisplay")]
		public static bool ShowBoutTimes = false;
		[FTPreference("EliminationDisplay")]
		public static bool ShowReferees = true;

		#region Fields
		private EliminationRoundPresenter m_pres;

		/// <summary>
		/// Button pools grow but never shrink; after a reassign pass only the first
		/// m_numEditButsUsed or m_numOptionsButsUsed entries are visible.
		/// </summary>
		List<Button> m_editButtons = new List<Button>();
		List<Button> m_optionButtons = new List<Button>();
		ElimTreeViewSet m_curViewSet;
		/// <summary>
		/// Zero means no bout is selected; SetSelectedBout(null) writes it.
		/// </summary>
		long m_selectedBoutID;
		long m_selectedCompID;
		/// <summary>
		/// Scroll target recorded by PreDrawBout when the selected bout is drawn.
		/// </summary>
		Point m_selectedBoutPos;
		EliminationTreeRenderer m_renderer;
		/// <summary>
		/// Starts true so the first paint places the buttons and sets the scroll extent.
		/// </summary>
		bool m_bReassignButtons = true;
		bool m_bScrollToSelBout;
		bool m_bInPaint;

		int m_numEditButsUsed;
		int m_numOptionsButsUsed;
		/// <summary>
		/// One counter serves both kinds of button, so tab indexes interleave edit and options
		/// buttons in draw order.
		/// </summary>
		int m_nextTabIndex;

		private IContainer components;
		private Panel outerPanel;
		private DoubleBufferedPanel treePanel;
		#endregion

		#region Constructor
		public EliminationTreePanel() {
			InitializeComponent();

			FontFixer.FixFonts(this);
			m_renderer = new EliminationTreeRenderer(this);
			m_renderer.ViewParams = new ElimTreeRenderParamsMedium();
		}

		public void SetPresenter(EliminationRoundPresenter pres)
		{
		    m_pres = pres;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Takes the next pooled button, or creates one when the pool is used up: with three pooled
		/// buttons already in use, a fourth call creates EditBut3. The Tag holds the bout ID that
		/// EditBoutCallback reads back.
		/// </summary>
		void AssignEditButton(ElimBoutViewModel bout, int x, int y) {
			int butInd = m_numEditButsUsed;
			Button curButt;
			if(butInd < m_editButtons.Count) {
				curButt = m_editButtons[butInd];
			} else {
				curButt = new Button();
				curButt.Name = string.Format("EditBut{0}", m_editButtons.Count);
				curButt.Image = Properties.Graphics.Pencil;
				curButt.Click += EditBoutCallback;
				curButt.BackColor = SystemColors.Control;
				curButt.Paint += OnPaintButton;
				treePanel.Controls.Add(curButt);
				m_editButtons.Add(curButt);
			}
			curButt.Location = new Point(x + m_renderer.ViewParams.ButtonGapX, y);
			curButt.Size = new Size(m_renderer.ViewParams.ButtonWidth, m_renderer.ViewParams.ButtonHeight);
			curButt.Visible = true;
			curButt.TabStop = false;
			curButt.TabIndex = m_nextTabIndex;
			curButt.Tag = bout.ID;

			++m_numEditButsUsed;
			++m_nextTabIndex;
		}

		void AssignOptionsButton(ElimBoutViewModel bout, int x, int y) {
			int butInd = m_numOptionsButsUsed;
			Button curButt;
			if(butInd < m_optionButtons.Count) {
				curButt = m_optionButtons[butInd];
			} else {
				curButt = new Button();
				curButt.Name = string.Format("OptionsBut{0}", m_optionButtons.Count);
				curButt.Image = Properties.Graphics.Hammer;
				curButt.Click += BoutOptionsCallback;
				curButt.BackColor = SystemColors.Control;
				curButt.Paint += OnPaintButton;
				treePanel.Controls.Add(curButt);
				m_optionButtons.Add(curButt);
			}
			// The options button sits one button height plus two vertical gaps below the edit
			// button's position.
			curButt.Location = new Point(x + m_renderer.ViewParams.ButtonGapX, y + m_renderer.ViewParams.ButtonHeight + 2 * m_renderer.ViewParams.ButtonGapY);
			curButt.Size = new Size(m_renderer.ViewParams.ButtonWidth, m_renderer.ViewParams.ButtonHeight);
			curButt.Visible = true;
			curButt.TabStop = false;
			curButt.TabIndex = m_nextTabIndex;
			curButt.Tag = bout.ID;

			++m_numOptionsButsUsed;
			++m_nextTabIndex;
		}

		/// <summary>
		/// Draws the image scaled into the button with a 3-pixel inset on every side.
		/// </summary>
		static void OnPaintButton(object sender, PaintEventArgs e) {
			Button b = (Button)sender;
			e.Graphics.DrawImage(b.Image, 3, 3, b.Width - 6, b.Height - 6);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Setting a view set returns the scroll to the origin and forces the buttons to be
		/// reassigned.
		/// </summary>
		public ElimTreeViewSet CurViewSet {
			set {
				m_curViewSet = value;
				outerPanel.AutoScrollPosition = new Point(0,0);
				Repaint();
			}
		}

		/// <summary>
		/// Attempts to set the bout we want to be selected.
		/// Returns true if successful, false if the view set doesn't
		/// contain the bout. null will unselect whichever bout is selected.
		/// </summary>
		public bool SetSelectedBout(ElimBoutViewModel bout) {
			if(bout == null) {
				m_selectedBoutID = 0;
				Repaint();
				return true;
			}

			// Requires that a view set has been set; with none, this line throws.
			if(!m_curViewSet.IsBoutInViewSet(bout))
				return false;

			// Only selecting a bout scrolls to it; unselecting leaves the scroll position alone.
			m_bScrollToSelBout = true;
			m_selectedBoutID = bout.ID;
			Repaint();
			return true;
		}

		public void SetSelectedCompetitor(long id) {
			m_selectedCompID = id;
			Repaint();
		}

		public IElimTreeRenderParams ViewParams {
			get { return m_renderer.ViewParams; }
			set {
				m_renderer.ViewParams = value;
				Repaint();
			}
		}

		public void Repaint() {
			m_bReassignButtons = true;
			treePanel.Invalidate();
		}
		#endregion

		#region Event handling

		void EditBoutCallback(object sender, EventArgs e) {
		    // The Tag is the boxed long bout ID stored by AssignEditButton or AssignOptionsButton.
		    var boutID = (long) ((Button) sender).Tag;
		    m_pres.EditBoutCommand(boutID);
		}

		void BoutOptionsCallback(object sender, EventArgs e) {
			var boutID = (long) ((Button) sender).Tag;
		    m_pres.EditBoutOptionsCommand(boutID);
		}

		void treePanel_Paint(object sender, PaintEventArgs e) {
			// Hiding or placing a button can paint the panel again at once (Mono); that paint is
			// left to the one running.
			if(m_curViewSet == null || m_bInPaint) return;
			m_bInPaint = true;

			// Read before the extent changes so the position can be put back; WinForms reports it
			// as negative offsets, hence the negation at the restore.
			Point p = outerPanel.AutoScrollPosition;

			if(m_bReassignButtons) {
				foreach(Button butt in m_editButtons) {
					butt.Visible = false;
				}
				foreach(Button butt in m_optionButtons) {
					butt.Visible = false;
				}
				m_numEditButsUsed = 0;
				m_numOptionsButsUsed = 0;
				m_nextTabIndex = 0;
			}

			int curY = 0;
			int maxW = 0;
			int wRest = 0;
			// Drawing stops at the first view whose tree number has no tree model.
			for(int i = 0; i < m_curViewSet.NumViews; ++i) {
				ElimTreeView curView = m_curViewSet[i];
				if(curView.TreeNum >= m_pres.TreeViewModels.Count)
					break;
				// OffsetX is measured in table widths.
				int curX = (int)(m_renderer.ViewParams.TableWidth * curView.OffsetX);
				Size curSize = m_renderer.Render(e.Graphics, m_pres.TreeViewModels[curView.TreeNum],
					curX, curY, curView.StartTable, curView.StartBout, curView.NumTables, curView.NumBouts, curView.Flip, curView.DrawTableHeaders,
					false, true);

				// A flipped view sits beside the next one at the same height: its width is held in
				// wRest and added to the next unflipped view. For example, a flipped width of 300
				// followed by a view of 500 by 200 gives w = 800 and moves curY down by 200 plus
				// the spacing.
				if(curView.Flip) {
					wRest += curSize.Width;
				} else {
					int w = curSize.Width + wRest;
					wRest = 0;
					if(w > maxW) maxW = w;
					curY += curSize.Height + m_renderer.ViewParams.TableSpacingY;
				}
			}
			// Removes the spacing added after the last stacked view; if no view was stacked, curY
			// ends at minus the spacing.
			curY -= m_renderer.ViewParams.TableSpacingY;

			if(m_bReassignButtons) {
				// The extent and scroll position are only rewritten on a reassign pass, after the
				// buttons have been placed.
				outerPanel.AutoScrollMinSize = new Size(maxW, curY);
				outerPanel.AutoScrollPosition = new Point(-p.X, -p.Y);
			}
			m_bReassignButtons = false;

			if(m_bScrollToSelBout) {
				m_bScrollToSelBout = false;
				// Uses the position PreDrawBout recorded while rendering the selected bout during
				// this paint.
				outerPanel.AutoScrollPosition = new Point(m_selectedBoutPos.X, m_selectedBoutPos.Y);
			}
			m_bInPaint = false;
		}

		void treePanel_MouseClick(object sender, MouseEventArgs e) {
			// Clicking the tree gives focus to the scrolling outer panel.
			outerPanel.Select();
		}

		#endregion

		#region ITreeRenderTarget Members
		public Font NameFont { get { return m_renderer.ViewParams.NameFont; } }
		public Font RefereeFont { get { return m_renderer.ViewParams.AffilFont; } }
		public Font AffilFont { get { return m_renderer.ViewParams.AffilFont; } }

		/// <summary>
		/// Names start after one button width plus a gap on each side; with a gap of 4 and a width
		/// of 20, the offset is 28.
		/// </summary>
		public int NameOffsetX { get { return 2 * m_renderer.ViewParams.ButtonGapX + m_renderer.ViewParams.ButtonWidth; } }

		public bool ReadOnly { get { return false; } }
		public bool DrawRatings { get { return ShowRatings;  } }
		public bool DrawClubs { get { return ShowClubs; } }
		public bool DrawDivisions { get { return ShowDivisions; } }
		public bool DrawCountries { get { return ShowCountries; } }
		public bool DrawBoutNums { get { return ShowBoutNums; } }
		public bool DrawBoutIDs { get { return ShowBoutIDs; } }
		public bool DrawTimes { get { return ShowBoutTimes; } }
		public bool DrawBoutStripNums { get { return ShowBoutStripNums; } }
		public bool DrawReferees { get { return ShowReferees; } }
		public bool DrawFlags { get { return true; } }

		public Brush PreDrawBout(ElimBoutViewModel bout, int x, int y, bool editable) {
			Brush b = Brushes.White;

			// Buttons are placed only on a reassign pass and outside check-in mode; edit buttons
			// need an editable bout, and options buttons are skipped when either side is a bye.
			if(editable && m_bReassignButtons && !AppInitializer.CheckInMode)
				AssignEditButton(bout, x, y);
			if(m_bReassignButtons && !bout.TopBye && !bout.BottomBye && !AppInitializer.CheckInMode)
				AssignOptionsButton(bout, x, y);

			if(bout.ID == m_selectedBoutID) {
				// The scroll target is one table width to the left of the bout and 200 pixels
				// above it, so the bout is not pinned to the corner: a bout at (500, 600) with a
				// table width of 150 gives (350, 400).
				m_selectedBoutPos = new Point(x - m_renderer.ViewParams.TableWidth, y - 200);
				b = Brushes.LightCyan;
			}

			return b;
		}

		public Brush PreDrawCompetitor(CompetitorViewModel c) {
			// Returns null for competitors that are not selected, including a null competitor.
			if(c != null && c.ID == m_selectedCompID)
				return Brushes.LightSalmon;
			return null;
		}
		#endregion

		#region FIE Layout
		public static void ApplyFIESettings() {
			// We don't want to refresh the display or anything here. This gets switched before startup, so the
			// display will be correct when it loads in.

			// Render "show" preferences
			ShowRatings = false;
			// Bout IDs, bout numbers and referees keep their current values.
			ShowClubs = false;
			ShowDivisions = false;
			ShowCountries = true;
			ShowBoutStripNums = true;
			ShowBoutTimes = true;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Disposes the designer container only when called from Dispose, not from a finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EliminationTreePanel));
			this.outerPanel = new System.Windows.Forms.Panel();
			this.treePanel = new ValneTix.UI.Controls.DoubleBufferedPanel();
			this.outerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// outerPanel
			// 
			resources.ApplyResources(this.outerPanel, "outerPanel");
			this.outerPanel.BackColor = System.Drawing.SystemColors.Control;
			this.outerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.outerPanel.Controls.Add(this.treePanel);
			this.outerPanel.Name = "outerPanel";
			this.outerPanel.TabStop = true;
			// 
			// treePanel
			// 
			this.treePanel.BackColor = System.Drawing.SystemColors.Info;
			resources.ApplyResources(this.treePanel, "treePanel");
			this.treePanel.Name = "treePanel";
			this.treePanel.TabStop = true;
			this.treePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.treePanel_Paint);
			this.treePanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treePanel_MouseClick);
			// 
			// EliminationTreePanel
			// 
			this.Controls.Add(this.outerPanel);
			this.Name = "EliminationTreePanel";
			resources.ApplyResources(this, "$this");
			this.outerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
