/*
 * Shows one fencing event as a WinForms user control: a top strip with the event name, a row of
 * action buttons and one tab per round. The constructor creates an EventPresenter for the event ID
 * and registers its commands in a child CommandMap under names that match the buttons' Tag
 * strings. Button clicks go through OnControlCommand to that map. The presenter calls back through
 * the IEventView members: UpdateView first syncs the round tabs with the event's rounds, then sets
 * each button's visibility and enabled state from the event's state and the selected tab. The
 * dialog methods show modal forms, and two of them invoke UpdateEventView after closing so the
 * view shows the edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using ValneTix.Presenters;
using ValneTix.Model.Repository;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;
using ValneTix.Common;

namespace ValneTix.UI.Forms
{
	internal class EventControl : System.Windows.Forms.UserControl, IEventView
	{
		/// <summary>
		/// Presenter for this event; it owns the event ID and the commands registered in
		/// InitCommandMap.
		/// </summary>
		private EventPresenter m_pres;
		private IMainView m_mainView;
		/// <summary>
		/// Child of the parent window's map, built from it in the constructor; the round tab pages
		/// get this same map.
		/// </summary>
		private CommandMap m_commandMap;

		//used to temporarily turn off event handling while round tabs are added or rearranged
		private bool m_bReorderingTabs;
		/// <summary>
		/// Stays true until the first UpdateView finishes; OnControlCommand ignores clicks while it
		/// is true.
		/// </summary>
		private bool m_bFirstUpdate = true;

        private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button butMarkTime;
		private System.Windows.Forms.Button butAbortRound;
		private System.Windows.Forms.Button butCompetitors;
		private System.Windows.Forms.Button butViewSeeding;
		private System.Windows.Forms.Button butEventNotes;
		private System.Windows.Forms.Button butStartRound;
		private System.Windows.Forms.TabControl tabControlRounds;
        private Button butStartEvent;
        private Button butUnfinishEvent;
        private Button butFinishEvent;
        private ToolStrip toolStripTop;
        private ToolStripLabel lblEventName;
        private Button butRoundRefs;
        private Button butEventFormat;
        private FlowLayoutPanel flowLayoutPanel1;
        private ToolStripButton tsButEditEventName;
		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Creates only the designer controls, without a presenter or command map.
		/// </summary>
		public EventControl()
		{
			InitializeComponent();
		}

		public EventControl(long eventID, IMainView mainView, MainWindowPresenter mwPres, CommandMap parentMap)
		{
			InitializeComponent();
			FontFixer.FixFonts(this);

			m_mainView = mainView;
			// The map must exist before the presenter's commands are registered, and registration
			// must follow the presenter's creation because it reads the presenter's command
			// properties.
			m_commandMap = new CommandMap(parentMap);
			m_pres = new EventPresenter(eventID, this, mwPres);
			InitCommandMap(m_pres);
		}

		/// <summary>
		/// Most names here equal the Tag values given to the buttons in InitializeComponent; for
		/// example, butStartRound has Tag "StartNextRound" and butMarkTime has "ViewTimeMarks".
		/// "UpdateEventView" has no button; it is invoked on tab changes and after some dialogs.
		/// </summary>
		private void InitCommandMap(EventPresenter pres)
		{
			m_commandMap.Register("UpdateEventView", pres.UpdateEventViewCommand);
			m_commandMap.Register("ShowCompList", pres.ShowCompetitorListCommand);
			m_commandMap.Register("ViewSeeding", pres.ViewSeedingCommand);
			m_commandMap.Register("StartEvent", pres.StartEventCommand);
			m_commandMap.Register("StartNextRound", pres.StartRoundCommand);
			m_commandMap.Register("FinishEvent", pres.FinishEventCommand);
			m_commandMap.Register("UnfinishEvent", pres.UnfinishEventCommand);
			m_commandMap.Register("AbortRound", pres.AbortRoundCommand);
			m_commandMap.Register("ViewEventFormat", pres.ViewEventFormatCommand);
			m_commandMap.Register("ViewTimeMarks", pres.ViewTimeMarksCommand);
			m_commandMap.Register("ViewEventNotes", pres.ViewEventNotesCommand);
			m_commandMap.Register("ViewRoundRefs", pres.ViewRoundRefsCommand);
			m_commandMap.Register("EditEventName", pres.EditEventNameCommand);
		}

		/// <summary>
		/// Shared Click handler for every tagged button; the clicked control is passed as is, so
		/// the map decides the command.
		/// </summary>
		private void OnControlCommand(object sender, EventArgs e)
		{
			if (!m_bFirstUpdate)
			{
				m_commandMap.ProcessControlEvent(sender);
			}
		}

		public long EventID
		{
			get { return m_pres.EventID; }
		}

		/// <summary>
		/// The tabs are synced before any button logic, because several buttons below depend on
		/// SelectedIndex and TabCount. "Last tab selected" means SelectedIndex == TabCount - 1;
		/// with three rounds that is index 2, and picking index 1 disables the buttons that act
		/// only on the current round.
		/// </summary>
		public void UpdateView(IUnitOfWork uow, FencingEvent ev)
		{
			UpdateRoundTabs(uow, ev);

			//update name label
			var baseName = lblEventName.Text = EventNameBuilder.Build(ev);
			var evClassification = ev.EventClassification;
			if (string.IsNullOrEmpty(evClassification))
				lblEventName.Text = baseName;
			else
				lblEventName.Text = string.Format("{0} - {1} Event", baseName, evClassification);

             //enable the event format button if a format is loaded
            var b_EventFormatLoaded = !String.IsNullOrEmpty(ev.FormatID);

            if (!EventPresenter.IsEventStarted(ev))
            {
                //A) EVENT NOT YET STARTED

                //show START EVENT button only*
                butStartEvent.Visible = true;
                butFinishEvent.Visible = false;
                butUnfinishEvent.Visible = false;
                butStartRound.Visible = false;
                butAbortRound.Visible = true;
                butAbortRound.Enabled = false;

                //Always have Round Referees button enabled
                butRoundRefs.Enabled = true;
                butEventFormat.Enabled = false;
            }
            else if (EventPresenter.IsEventFinished(ev))
            {
                //B) EVENT FINISHED

                //show UNFINISH EVENT button only*
                butStartEvent.Visible = false;
                butFinishEvent.Visible = false;
                butUnfinishEvent.Visible = true;
                butUnfinishEvent.Enabled = tabControlRounds.SelectedIndex == tabControlRounds.TabCount - 1;
                // Index 0 is the first round's tab, so round referees can be viewed only for later
                // rounds here.
                butRoundRefs.Enabled = (tabControlRounds.SelectedIndex > 0);
                // Start Next Round stays visible but disabled once the event is finished.
                butStartRound.Visible = true;
                butStartRound.Enabled = false;
                butStartRound.BackColor = SystemColors.Control;
                butAbortRound.Visible = false;
                //The event format button should still be shown if rounds exist.
                butEventFormat.Enabled = b_EventFormatLoaded;
            }
            else
            {
                //C) EVENT STARTED BUT NOT FINISHED

                //enable the event format button if a format is loaded
				butEventFormat.Enabled = b_EventFormatLoaded;

                //show START NEXT ROUND or FINISH EVENT button (or neither if current round is not finished)
                butStartEvent.Visible = false;
                butUnfinishEvent.Visible = false;

				butRoundRefs.Enabled = (tabControlRounds.SelectedIndex > 0);

				// Exactly one of Finish Event and Start Next Round is shown; visBut points at that
				// one so the same enable and colour logic below applies to it.
				Button visBut = null;
				if (ev.CanEventBeFinished)
				{
					butFinishEvent.Visible = true;
					butStartRound.Visible = false;
					visBut = butFinishEvent;
				}
				else
				{
					butFinishEvent.Visible = false;
					butStartRound.Visible = true;
					visBut = butStartRound;
				}

				// The shown button turns green and usable only when the current round is finished
				// or can be finished and the last tab is selected; for example, a finishable round
				// viewed from an earlier tab leaves it grey and disabled.
				if ((ev.CurrentRound.Finished || ev.CurrentRound.CanBeFinished)
					&& (tabControlRounds.SelectedIndex == tabControlRounds.TabCount - 1))
				{
					visBut.Enabled = true;
					visBut.BackColor = Color.LightGreen;
					visBut.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				}
				else
				{
					visBut.Enabled = false;
					visBut.BackColor = SystemColors.Control;
					visBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
				}

				//enable the abort round button 
				butAbortRound.Visible = true;
				// cannot abort prior rounds
                butAbortRound.Enabled = tabControlRounds.SelectedIndex == tabControlRounds.TabCount - 1;
			}

			//this must be here because the lame visualstudio designer will not deserialize a non-boolean value in the resource file
			m_bFirstUpdate = false;

			// Applied after the state branches so it overrides them: in check-in mode every listed
			// action is disabled whatever the event state. The competitor and seeding buttons are
			// not in the list and keep their state.
			if (AppInitializer.CheckInMode)
			{
				butAbortRound.Enabled = false;
				butEventNotes.Enabled = false;
				butFinishEvent.Enabled = false;
				butMarkTime.Enabled = false;
				butRoundRefs.Enabled = false;
				butStartEvent.Enabled = false;
				butStartRound.Enabled = false;
				butUnfinishEvent.Enabled = false;
				butEventFormat.Enabled = false;
			}

			// Relay and national team events hide the seeding and format buttons; this code never
			// makes them visible again.
			if (ev.TeamType == TeamType.RelayTeam || ev.TeamType == TeamType.NationalTeam)
			{
				butViewSeeding.Visible = false;
				butEventFormat.Visible = false;
			}
		}

		public void ShowDatabaseException(FTDatabaseException ex)
		{
			m_mainView.ShowDatabaseException(ex);
		}

		/// <summary>
		/// Matches tab position i to the i-th round by RoundID. A tab with the wrong ID is replaced
		/// by a new tab for that round, and missing tabs are appended. For example, tabs for IDs
		/// [10,11] and rounds [10,12] keep the first tab, replace the second and select it. Tabs
		/// for [10,11,12] with rounds [10,11] remove the last tab, and a saved index of 2 is
		/// clamped to 1.
		/// </summary>
		private void UpdateRoundTabs(IUnitOfWork uow, FencingEvent ev)
		{
			// Inserting, removing or selecting tabs raises SelectedIndexChanged, which would
			// otherwise invoke UpdateEventView in the middle of this loop.
			m_bReorderingTabs = true;

			//remember the previously selected tab index
			var savedSelectedIndex = tabControlRounds.SelectedIndex;

			//rounds update
			int i;
			for (i = 0; i < ev.Rounds.Count(); i++)
			{
				var round = ev.Rounds.ElementAt(i);

				var addTab = false;
				// If no tab exists, add one
				if (tabControlRounds.TabCount <= i)
					addTab = true;
					// Otherwise, check to see if the round id is a duplicate, and if so, remove the round tab
				else if (((RoundTabPage)tabControlRounds.TabPages[i]).RoundID != round.ID)
				{
					// Focus is moved off the page before it is removed.
					FocusOutOf(tabControlRounds.TabPages[i]);
					tabControlRounds.TabPages.RemoveAt(i);
					addTab = true;
				}

				if (addTab)
				{
					var roundTab = CreateRoundTab(round);
					try
					{
						tabControlRounds.TabPages.Insert(i, roundTab);
					}
					catch (ArgumentOutOfRangeException) //Connection broken: datbase had probably been closed
					{
						// The method returns here without clearing the flag or updating the
						// visible tab.
						UIUtil.ShowError(Strings.ErrorCodeStrings_Connection_to_the_database_was_lost_, "EventTab");
						Application.Exit();
						return;
					}

					// A newly created round tab becomes the selected one, so a round just started
					// or replaced is shown at once.
					tabControlRounds.SelectedTab = roundTab;

					//make sure the newly selected tab is saved
					savedSelectedIndex = i;
				}

				//update tab anyway so that it has correct name
				if (i < tabControlRounds.TabPages.Count)
					tabControlRounds.TabPages[i].Text = RoundNameBuilder.Build(round);
			}
			//delete any additional extraneous tabs
			var tabCountDiff = tabControlRounds.TabCount - ev.Rounds.Count();
			// Removes from the end, once for each tab beyond the number of rounds.
			for (i = 0; i < tabCountDiff; i++)
			{
				FocusOutOf(tabControlRounds.TabPages[tabControlRounds.TabCount - 1]);
				tabControlRounds.TabPages.RemoveAt(tabControlRounds.TabCount - 1);
			}

			//keep the selection within range after tabs were removed
			if (savedSelectedIndex > tabControlRounds.TabCount - 1)
				tabControlRounds.SelectedIndex = tabControlRounds.TabCount - 1;

			// Cleared before the refresh below, so later tab changes again trigger
			// UpdateEventView.
			m_bReorderingTabs = false;

			//update visible tab 
			UpdateVisibleTab(uow, ev);
		}


		/// <summary>
		/// Selects every tab whose round matches; selecting a tab raises SelectedIndexChanged and
		/// so refreshes the view. A poolNum of 0 only selects the tab without choosing a pool, and
		/// non-pool pages ignore poolNum.
		/// </summary>
		public void ShowPoolRoundTab(long roundID, int poolNum)
		{
			foreach (RoundTabPage tab in tabControlRounds.TabPages)
			{
				if (tab.RoundID == roundID)
				{
					tabControlRounds.SelectedTab = tab;
					var poolTab = tab as PoolRoundTabPage;
					if (poolTab != null && poolNum != 0)
						poolTab.ShowPool(poolNum);
				}
			}
		}

        /// <summary>
        /// Mono moves the focus out of a page that goes only after the tab control has dropped it,
        /// and fails: the focus leaves it first.
        /// </summary>
        private void FocusOutOf(TabPage page)
        {
            if (ActiveControl != null && page.Contains(ActiveControl))
                ActiveControl = tabControlRounds;
        }

        /// <summary>
        /// Create a tab for the given round.
        /// The type of tab page depends on the type of the round.
        /// </summary>
        private TabPage CreateRoundTab(Round r)
        {
            // Each round type gets its own page class; all of them share the presenter, this
            // control's command map and the main view.
            switch (r.RoundType)
            {
                case RoundType.Regular:
                    return new RegRoundTabPage(r.ID, m_pres, m_commandMap, m_mainView);
                case RoundType.Pool:
                    return new PoolRoundTabPage(r.ID, m_pres, m_commandMap, m_mainView);
                case RoundType.Elimination:
                    return new ElimRoundTabPage(r.ID, m_pres, m_commandMap, m_mainView);
                case RoundType.DualMeet:
                    return new DualMeetRoundTabPage(r.ID, m_pres, m_commandMap, m_mainView);
                case RoundType.Results:
                    return new ResultsRoundTabPage(r.ID, m_pres, m_commandMap, m_mainView);
                default:
                    throw new ArgumentException("Invalid round", "r");
            }
        }

		/// <summary>
		/// Only the selected page is refreshed; other pages are refreshed when selecting them
		/// invokes UpdateEventView. If no round has the page's ID, nothing is updated.
		/// </summary>
		private void UpdateVisibleTab(IUnitOfWork uow, FencingEvent ev)
		{
			var curPage = (RoundTabPage)tabControlRounds.SelectedTab;
			var round = ev.Rounds.SingleOrDefault(r => r.ID == curPage.RoundID);
			if (round == null)
                return;
			curPage.UpdateRound(uow, round);
		}

		private void tabControlRounds_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bReorderingTabs)
				m_commandMap.InvokeCommand("UpdateEventView");
		}

		public void ShowCompetitorList(IUnitOfWork uow, long tournID, long eventID)
		{
			// The view is refreshed after the competitor dialog closes so changes made in it show
			// up.
			using (var form = new CompetitorListForm(uow, tournID, eventID))
				form.ShowDialog();
			m_commandMap.InvokeCommand("UpdateEventView");
		}

		public void ShowInitialSeeding(IUnitOfWork uow, FencingEvent ev)
		{
			using (var form = new InitialSeedingForm(uow, false, ev))
				form.ShowDialog();
		}

		/// <summary>
		/// Returns the zero-based tab index, which equals the round's position in ev.Rounds once
		/// UpdateRoundTabs has run; TabControl gives -1 when no tab is selected.
		/// </summary>
		public int GetSelectedRoundNum()
		{
			return tabControlRounds.SelectedIndex;
		}

		public void ShowRoundSeeding(Round round, IEnumerable<PoolResult> poolResults)
		{
			using (var form = new SeedOrderReportForm(new SeedOrderReport(round, poolResults, false), round))
				form.ShowDialog();
		}

		/// <summary>
		/// Returns false if the user declines or cancels the FIE change form; the change is added
		/// to the event only after the form is accepted.
		/// </summary>
		public bool ConfirmUnfinishEvent(FencingEvent ev)
		{
			if (!UIUtil.ShowYesNoPrompt(Strings.EventControl_ConfirmUnfinish, Strings.EventControl_UnfinishEvent, true))
				return false;

			//create and print an unfinish FIE change form if the event uses FIE rules
			if (ev.Authority.UseFIERules)
			{
				var report = new FIEChangeReport(ev);
				report.LogUnfinishEvent(ev);
				if (!UIUtil.ShowFIEChangeReportForm(report))
				{
					return false;
				}
				ev.AddFIEChange(report.ChangeType, report.Changes, report.Reason);
			}
			return true;
		}

		/// <summary>
		/// Two yes/no prompts must both be accepted, then under FIE rules the change form must be
		/// accepted too, before the abort is allowed. The logged round is always the event's
		/// current round.
		/// </summary>
		public bool ConfirmAbortRound(FencingEvent ev)
		{
			if (!UIUtil.ShowYesNoPrompt(Strings.EventControl_ConfirmAbortRound, Strings.EventControl_AbortRound, true))
				return false;

            // Ask for a second confirmation 
			if (!UIUtil.ShowYesNoPrompt(Strings.EventControl_ConfirmAbortRound2, Strings.EventControl_AbortRound, true))
				return false;

			//create and print an abort round FIE change form if the event uses FIE rules
			if (ev.Authority.UseFIERules)
			{
				var report = new FIEChangeReport(ev);
				report.LogAbortRound(ev.CurrentRound);
				if (!UIUtil.ShowFIEChangeReportForm(report))
				{
					return false;
				}
				ev.AddFIEChange(report.ChangeType, report.Changes, report.Reason);
			}
			return true;
		}

		public void ShowRoundRefs(IUnitOfWork uow, Round r)
		{
			using (var form = new RoundRefereesForm(uow, r))
				form.ShowDialog();
			// Refreshes after the referee dialog, as ShowCompetitorList does.
			m_commandMap.InvokeCommand("UpdateEventView");
		}

		public void ShowTimeMarks(FencingEvent ev)
		{
			using (var form = new TimeMarkForm(ev))
				form.ShowDialog();
		}

		public void ShowEventFormat(FencingEvent ev, IEnumerable<RoundFormat> roundFormats)
		{
			using (var form = new ViewEventFormatForm(ev, roundFormats))
				form.ShowDialog();
		}

		public void ShowEventNotes(FencingEvent ev)
		{
			using (var form = new EventNotesForm(ev))
				form.ShowDialog();
		}

		/// <summary>
		/// True only when the name dialog is closed with OK.
		/// </summary>
		public bool EditEventName(FencingEvent ev)
		{
			using (var form = new EventNameForm(ev))
				return form.ShowDialog()== DialogResult.OK;
		}


		/// <summary>
		/// The time-mark texts fill resource format strings with the name built for the event or
		/// round.
		/// </summary>
		public string GetFinishEventTimeMark(FencingEvent ev)
		{
			return string.Format(Strings.TimeMark_FinishedEvent, EventNameBuilder.Build(ev));
		}

		public string GetUnfinishEventTimeMark(FencingEvent ev)
		{
			return string.Format(Strings.TimeMark_UnfinishedEvent, EventNameBuilder.Build(ev));
		}

		public string GetStartRoundTimeMark(Round r)
		{
			return string.Format(Strings.TimeMark_StartedRound, RoundNameBuilder.Build(r));
		}

		public string GetAbortRoundTimeMark(Round r)
		{
			return string.Format(Strings.TimeMark_AbortedRound, RoundNameBuilder.Build(r));
		}

		/// <summary>
		/// A new responder bound to the given unit of work is returned on each call.
		/// </summary>
		public IChangeRoundResponder GetFinishRoundResponder(IUnitOfWork uow)
		{
			return new ChangeRoundResponder(uow);
		}

        /// <summary>
        /// Passed straight to the main view.
        /// </summary>
        public void SaveAfterRoundFinished()
        {
            m_mainView.SaveAfterRoundFinished();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer's component container; the base class
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventControl));
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.butCompetitors = new System.Windows.Forms.Button();
            this.butViewSeeding = new System.Windows.Forms.Button();
            this.butRoundRefs = new System.Windows.Forms.Button();
            this.butEventFormat = new System.Windows.Forms.Button();
            this.butMarkTime = new System.Windows.Forms.Button();
            this.butEventNotes = new System.Windows.Forms.Button();
            this.butUnfinishEvent = new System.Windows.Forms.Button();
            this.butAbortRound = new System.Windows.Forms.Button();
            this.butFinishEvent = new System.Windows.Forms.Button();
            this.butStartEvent = new System.Windows.Forms.Button();
            this.butStartRound = new System.Windows.Forms.Button();
            this.tabControlRounds = new System.Windows.Forms.TabControl();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.lblEventName = new System.Windows.Forms.ToolStripLabel();
            this.tsButEditEventName = new System.Windows.Forms.ToolStripButton();
            this.buttonPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonPanel.Controls.Add(this.flowLayoutPanel1);
            this.buttonPanel.Controls.Add(this.butUnfinishEvent);
            this.buttonPanel.Controls.Add(this.butAbortRound);
            this.buttonPanel.Controls.Add(this.butFinishEvent);
            this.buttonPanel.Controls.Add(this.butStartEvent);
            this.buttonPanel.Controls.Add(this.butStartRound);
            resources.ApplyResources(this.buttonPanel, "buttonPanel");
            this.buttonPanel.Name = "buttonPanel";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.butCompetitors);
            this.flowLayoutPanel1.Controls.Add(this.butViewSeeding);
            this.flowLayoutPanel1.Controls.Add(this.butRoundRefs);
            this.flowLayoutPanel1.Controls.Add(this.butEventFormat);
            this.flowLayoutPanel1.Controls.Add(this.butMarkTime);
            this.flowLayoutPanel1.Controls.Add(this.butEventNotes);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // butCompetitors
            // 
            resources.ApplyResources(this.butCompetitors, "butCompetitors");
            this.butCompetitors.BackColor = System.Drawing.SystemColors.Control;
            this.butCompetitors.Image = global::ValneTix.UI.Properties.Graphics.CompList;
            this.butCompetitors.Name = "butCompetitors";
            this.butCompetitors.Tag = "ShowCompList";
            this.butCompetitors.Text = global::ValneTix.UI.Properties.Strings.EventControl_CompetitorsButton;
            this.butCompetitors.UseVisualStyleBackColor = true;
            this.butCompetitors.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butViewSeeding
            // 
            resources.ApplyResources(this.butViewSeeding, "butViewSeeding");
            this.butViewSeeding.BackColor = System.Drawing.SystemColors.Control;
            this.butViewSeeding.Image = global::ValneTix.UI.Properties.Graphics.Report;
            this.butViewSeeding.Name = "butViewSeeding";
            this.butViewSeeding.Tag = "ViewSeeding";
            this.butViewSeeding.Text = global::ValneTix.UI.Properties.Strings.EventControl_SeedingButton;
            this.butViewSeeding.UseVisualStyleBackColor = true;
            this.butViewSeeding.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butRoundRefs
            // 
            resources.ApplyResources(this.butRoundRefs, "butRoundRefs");
            this.butRoundRefs.Image = global::ValneTix.UI.Properties.Graphics.Referee;
            this.butRoundRefs.Name = "butRoundRefs";
            this.butRoundRefs.Tag = "ViewRoundRefs";
            this.butRoundRefs.UseVisualStyleBackColor = true;
            this.butRoundRefs.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butEventFormat
            // 
            resources.ApplyResources(this.butEventFormat, "butEventFormat");
            this.butEventFormat.Image = global::ValneTix.UI.Properties.Graphics.Format;
            this.butEventFormat.Name = "butEventFormat";
            this.butEventFormat.Tag = "ViewEventFormat";
            this.butEventFormat.UseVisualStyleBackColor = true;
            this.butEventFormat.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butMarkTime
            // 
            resources.ApplyResources(this.butMarkTime, "butMarkTime");
            this.butMarkTime.Image = global::ValneTix.UI.Properties.Graphics.Clock;
            this.butMarkTime.Name = "butMarkTime";
            this.butMarkTime.Tag = "ViewTimeMarks";
            this.butMarkTime.Text = global::ValneTix.UI.Properties.Strings.EventControl_MarkTimeButton;
            this.butMarkTime.UseVisualStyleBackColor = true;
            this.butMarkTime.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butEventNotes
            // 
            resources.ApplyResources(this.butEventNotes, "butEventNotes");
            this.butEventNotes.Image = global::ValneTix.UI.Properties.Graphics.Notes;
            this.butEventNotes.Name = "butEventNotes";
            this.butEventNotes.Tag = "ViewEventNotes";
            this.butEventNotes.Text = global::ValneTix.UI.Properties.Strings.EventControl_NotesButton;
            this.butEventNotes.UseVisualStyleBackColor = true;
            this.butEventNotes.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butUnfinishEvent
            // 
            resources.ApplyResources(this.butUnfinishEvent, "butUnfinishEvent");
            this.butUnfinishEvent.BackColor = System.Drawing.SystemColors.Control;
            this.butUnfinishEvent.Name = "butUnfinishEvent";
            this.butUnfinishEvent.Tag = "UnfinishEvent";
            this.butUnfinishEvent.UseVisualStyleBackColor = true;
            this.butUnfinishEvent.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butAbortRound
            // 
            resources.ApplyResources(this.butAbortRound, "butAbortRound");
            this.butAbortRound.BackColor = System.Drawing.SystemColors.Control;
            this.butAbortRound.Name = "butAbortRound";
            this.butAbortRound.Tag = "AbortRound";
            this.butAbortRound.Text = global::ValneTix.UI.Properties.Strings.EventControl_AbortRoundButton;
            this.butAbortRound.UseVisualStyleBackColor = true;
            this.butAbortRound.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butFinishEvent
            // 
            resources.ApplyResources(this.butFinishEvent, "butFinishEvent");
            this.butFinishEvent.BackColor = System.Drawing.Color.LightGreen;
            this.butFinishEvent.Name = "butFinishEvent";
            this.butFinishEvent.Tag = "FinishEvent";
            this.butFinishEvent.UseVisualStyleBackColor = false;
            this.butFinishEvent.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butStartEvent
            // 
            resources.ApplyResources(this.butStartEvent, "butStartEvent");
            this.butStartEvent.BackColor = System.Drawing.Color.LightGreen;
            this.butStartEvent.Name = "butStartEvent";
            this.butStartEvent.Tag = "StartEvent";
            this.butStartEvent.UseVisualStyleBackColor = false;
            this.butStartEvent.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // butStartRound
            // 
            resources.ApplyResources(this.butStartRound, "butStartRound");
            this.butStartRound.BackColor = System.Drawing.SystemColors.Control;
            this.butStartRound.Name = "butStartRound";
            this.butStartRound.Tag = "StartNextRound";
            this.butStartRound.Text = global::ValneTix.UI.Properties.Strings.EventControl_StartNextRoundButton;
            this.butStartRound.UseVisualStyleBackColor = false;
            this.butStartRound.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // tabControlRounds
            // 
            resources.ApplyResources(this.tabControlRounds, "tabControlRounds");
            this.tabControlRounds.Name = "tabControlRounds";
            this.tabControlRounds.SelectedIndex = 0;
            this.tabControlRounds.SelectedIndexChanged += new System.EventHandler(this.tabControlRounds_SelectedIndexChanged);
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackColor = System.Drawing.Color.DarkBlue;
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblEventName,
            this.tsButEditEventName});
            resources.ApplyResources(this.toolStripTop, "toolStripTop");
            this.toolStripTop.Name = "toolStripTop";
            // 
            // lblEventName
            // 
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.ForeColor = System.Drawing.Color.White;
            this.lblEventName.Name = "lblEventName";
            // 
            // tsButEditEventName
            // 
            this.tsButEditEventName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsButEditEventName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tsButEditEventName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsButEditEventName, "tsButEditEventName");
            this.tsButEditEventName.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsButEditEventName.Name = "tsButEditEventName";
            this.tsButEditEventName.Tag = "EditEventName";
            this.tsButEditEventName.Click += new System.EventHandler(this.OnControlCommand);
            // 
            // EventControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.tabControlRounds);
            this.Controls.Add(this.toolStripTop);
            this.Controls.Add(this.buttonPanel);
            this.MinimumSize = new System.Drawing.Size(850, 400);
            this.Name = "EventControl";
            this.buttonPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
