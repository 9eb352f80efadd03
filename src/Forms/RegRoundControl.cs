/*
 * Shows and edits the registration settings of the event that owns a round: date, time, check-in
 * window, fee, gender, age, level, seeding, format, qualification rule and youth circuit. The full
 * constructor registers command names in m_commandMap against presenter commands. Each editing
 * control carries a matching name in its Tag and forwards its change event to OnControlCommand.
 * The presenter reads values back through the IRegRoundView getters and opens dialogs through
 * GetSeedStrategy and GetEventFormat. UpdateRound copies event state into the controls, then hides
 * or disables them by authority, started or finished state, check-in mode and licence. When a
 * server is used, a one-minute timer asks the presenter to refresh check-in status while this
 * round's tab is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using JetBrains.Annotations;

namespace ValneTix.UI.Forms
{
	/// <summary>
	/// Summary description for RegRoundControl.
	/// </summary>
	internal class RegRoundControl : RoundControl, IRegRoundView
	{
		/// <summary>
		/// Only the full constructor creates the presenter. After the parameterless constructor it
		/// stays null, and no commands are registered.
		/// </summary>
		private RegRoundPresenter m_pres;

		#region Constructor and Initializer

		/// <summary>
		/// Builds the controls only, with no presenter, command registration or timer.
		/// </summary>
		public RegRoundControl()
		{
			InitializeComponent();
		}

		public RegRoundControl(EventPresenter evPres, IMainView mainView, CommandMap parentMap) : base(parentMap, mainView)
		{
			InitializeComponent();

			// Runs after InitializeComponent so that the controls it adjusts already exist.
			FontFixer.FixFonts(this);

			// The presenter gets this control as its view and calls back through the IRegRoundView
			// methods below.
			m_pres = new	RegRoundPresenter(this, evPres);

			InitCommandMap(m_pres);

			// Fills the level and gender lists before any UpdateRound sets SelectedValue on them,
			// because SelectedValue can only select values already in the list.
			DisplayedLists.SetEventLevels(cbLevel);
			DisplayedLists.SetGenderMixes(cbGender);

			// The timer interval is 60000 ms, so the check-in status is refreshed at most once a
			// minute.
			if (AppInitializer.UseServer)
				timerRefresh.Enabled = true;
		}

		/// <summary>
		/// Initializes map between control names and methods in presenter that handles the command.
		/// </summary>
		/// <param name="pres">Presenter object for RoundControl.</param>
		private void InitCommandMap	(RegRoundPresenter pres)
		{
			// Each name must match the Tag string set on a control in InitializeComponent, for
			// example "SetEventLevel" on cbLevel and "SetRegOpen" on durCheckIn.
			m_commandMap.Register("SetEventLevel",		pres.SetUsfaEventLevelCommand);
			m_commandMap.Register("SetEventAge",		pres.SetEventAgeLimitCommand);
			m_commandMap.Register("SetEventGender",		pres.SetEventGenderMixCommand);
			m_commandMap.Register("SetEventDate",		pres.SetEventDateCommand);
			m_commandMap.Register("SetEventTime",		pres.SetEventTimeCommand);
			m_commandMap.Register("SetRegOpen",			pres.SetRegDurationCommand);
			m_commandMap.Register("SetEventFee",		pres.SetEventFeeCommand);
			m_commandMap.Register("SetSeedStrat",		pres.SetSeedStrategyCommand);
			m_commandMap.Register("SetFormat",			pres.SetEventFormatCommand);
			m_commandMap.Register("SetAutoFormat",		pres.SetAutoFormatCommand);
			m_commandMap.Register("SetQualRule",		pres.SetQualRuleCommand);
			m_commandMap.Register("SetYouthEvent",	    pres.SetYouthEventCommand);
		}

		#endregion Constructor and Initializer

		#region Command handling

		/// <summary>
		/// Handles all events in controls on this form that have the "Tag" property set
		/// to a command name, i.e. is handled by this method.
		/// </summary>
		[UsedImplicitly]
		protected override void OnControlCommand(Object sender, EventArgs e)
		{
			// The attribute marks the method as used because it is reached only through the event
			// handlers wired in InitializeComponent.
			base.OnControlCommand(sender, e);
		}

		#endregion Command handling

		#region UI Update code

		/// <summary>
		/// Updates all of the controls on the control from the info in the round [IRoundView IF].
		/// </summary>
		/// <param name="r">Round to read from.</param>
		public override void UpdateRound(IUnitOfWork uow, Round r)
		{
			// Every value shown comes from the round's parent event, not from the round itself.
			var ev = r.ParentEvent;

			// Both pickers receive the same DateAndTime value; the presenter reads them back
			// separately through GetEventDate and GetEventTime.
			dtEventDate.Value = ev.DateAndTime;
			dtEventTime.Value = ev.DateAndTime;
			durCheckIn.Duration = ev.RegDuration;

			// The "c" format uses the current culture's currency style, which GetEventFee parses
			// back with NumberStyles.Currency; under en-US, 25 becomes "$25.00" and parses back to
			// 25.
			txtEventFee.Text = ev.EntryFee.ToString("c");

			// The age list is loaded from the presenter only on the first update; later updates
			// reuse it.
			if (cbAge.Items.Count == 0)
			{
				var ageLimits = m_pres.GetAgeLimits(uow, ev.Authority);
				DisplayedLists.SetAgeLimits(cbAge, ageLimits, true);
			}

			// These fields are filled only for events that are not non-relay team events, and
			// panelSettings2, which holds them, is hidden further down for those events.
			if (!ev.IsNonRelayTeamEvent)
			{
				txtSeeding.Text = SeedStrategyDescription.Build(ev.SeedStrategy, ev.Authority);
				txtFormat.Text = EventTemplateDescription.BuildSummary(ev.FormatID);
				chkAutoFormat.Checked = ev.AutoFormat;
			}

			cbGender.SelectedValue = ev.GenderMix;

			// A null age limit selects index 0, the first entry of the list.
			if (ev.AgeLimit == null)
				cbAge.SelectedIndex = 0;
			else
				cbAge.SelectedValue = ev.AgeLimit;

			// For USFA events the level, championship and youth values are shown, and
			// panelSettings2 is placed 32 pixels below the level combo. Other authorities hide
			// those controls and place the panel 32 pixels below the fee box instead.
			if (ev.Authority.Abbreviation == "USFA")
			{
				cbLevel.SelectedValue = ev.RatingLevel;
				chkChamp.Checked = ev.Championship;
				chkYouthCircuit.Checked = ev.IsYouthCircuit;

				panelSettings2.Location = new System.Drawing.Point(panelSettings2.Location.X,
																   cbLevel.Location.Y + 32);
			}
			else
			{
				label13.Visible = false;
				cbAge.Visible = false;
				// The age combo is reset to its first entry while it is hidden.
				cbAge.SelectedIndex = 0;
				lblLevel.Visible = false;
				cbLevel.Visible = false;
				chkChamp.Visible = false;
				lblQualifier.Visible = false;
				cbQualRule.Visible = false;
				chkYouthCircuit.Visible = false;

				panelSettings2.Location = new System.Drawing.Point(panelSettings2.Location.X,
																   txtEventFee.Location.Y + 32);
			}

			// This runs after both branches, so the checkbox is hidden for every authority even
			// though the USFA branch still sets its Checked state.
			chkChamp.Visible = false;		// Don't show this; internal use only.

			// Once the event has started, gender, age, level, seeding and format are locked.
			cbGender.Enabled = !ev.IsStarted;
			cbAge.Enabled = !ev.IsStarted;
			cbLevel.Enabled = !ev.IsStarted;
			butSeeding.Enabled = !ev.IsStarted;
			txtSeeding.Enabled = !ev.IsStarted;
			butFormat.Enabled = !ev.IsStarted;

			// Team events hide the qualifier and youth controls whatever the authority, so the two
			// blocks below are skipped for them.
			if (ev.Type == EventType.Team)
				cbQualRule.Visible = lblQualifier.Visible = chkYouthCircuit.Visible = false;

			if (cbQualRule.Visible)
			{
				// The list is filled once. Item 0 is the "not a qualifier" string, followed by
				// every rule sorted by name, so index 0 means no rule.
				if (cbQualRule.Items.Count == 0)
				{
					cbQualRule.Items.Add(UI.Properties.Strings.RegRoundControl_NotAQualifier);
					cbQualRule.Items.AddRange(QualificationRules.AllRules.OrderBy(qr => qr.Name).ToArray());
				}

				var rule = QualificationRules.GetRule(ev.QualRuleID);

				if (rule == null)
					cbQualRule.SelectedIndex = 0;
				else
					cbQualRule.SelectedItem = rule;

				// The qualification rule stays editable until the event finishes, unlike the
				// fields locked when it starts.
				cbQualRule.Enabled = !ev.IsFinished;
			}

			// For example, an unfinished Y12 event with "not a qualifier" selected gets an enabled
			// checkbox, but choosing any rule disables it at the next update.
			if (chkYouthCircuit.Visible)
			{
				// Only allow youth circuit event for youth lv I, U, or R events
				chkYouthCircuit.Enabled = !ev.IsFinished && ev.AgeLimit != null && cbQualRule.SelectedIndex == 0
						&& (ev.AgeLimit.Abbreviation == "Y14" || ev.AgeLimit.Abbreviation == "Y12" || ev.AgeLimit.Abbreviation == "Y10");
			}

			// If in check-in mode, don't allow any changes to anything
			if (AppInitializer.CheckInMode)
			{
				// This block comes after the enabling logic above, so check-in mode overrides
				// every earlier choice.
				dtEventDate.Enabled = false;
				dtEventTime.Enabled = false;
				durCheckIn.Enabled = false;
				txtEventFee.Enabled = false;

				chkChamp.Enabled = false;
				chkYouthCircuit.Enabled = false;

				cbLevel.Enabled = false;
				cbAge.Enabled = false;
				cbGender.Enabled = false;

				butSeeding.Enabled = false;
				butFormat.Enabled = false;
				chkAutoFormat.Enabled = false;
				cbQualRule.Enabled = false;
			}

			// Without a valid, unexpired licence, the qualification rule and the format cannot be
			// changed.
			if (!(ClientLicenseManager.Instance).IsValidAndUnexpired)
			{
				cbQualRule.Enabled = false;
				butFormat.Enabled = false;
			}
			
			// Display check-in message
			if (ev.IsStarted)
				lblCheckInStatus.Visible = false;
			else if (ev.IsRegistrationClosed)
			{
				// Closed is tested before open, so an event that reports both shows the red closed
				// message.
				lblCheckInStatus.Visible = true;
				lblCheckInStatus.Text = ValneTix.UI.Properties.Strings.RegRoundControl_CheckInClosed;
				lblCheckInStatus.ForeColor = System.Drawing.Color.Red;
			}
			else if (ev.IsRegistrationOpen)
			{
				lblCheckInStatus.Visible = true;
				lblCheckInStatus.Text = ValneTix.UI.Properties.Strings.RegRoundControl_CheckInOpen;
				lblCheckInStatus.ForeColor = System.Drawing.Color.Green;
			}
			else
				lblCheckInStatus.Visible = false;

			if (ev.IsNonRelayTeamEvent) // Hide most of this stuf
			{
				// This block comes after the status logic, so it hides the check-in label even
				// when text was just set.
				label4.Visible = false;
				durCheckIn.Visible = false;
				label5.Visible = false;
				lblCheckInStatus.Visible = false;

				label3.Visible = false;
				txtEventFee.Visible = false;

				panelSettings2.Visible = false;
			}

			// The base update runs last, after this control's own fields are set.
			base.UpdateRound(uow, r);
		}

		private void timerRefresh_Tick(object sender, EventArgs e)
		{
			// Refreshes only when this control sits in a RoundTabPage that is the selected tab of
			// its TabControl; otherwise the tick does nothing.
			var rtp	= Parent as RoundTabPage;

            if (rtp != null)
            {
			    var tc = rtp.Parent as TabControl;
			    if (tc != null && tc.SelectedTab == rtp)
				    m_pres.RefreshCheckInStatus();
            }
			// Enabled stays true so the timer keeps firing every minute.
			timerRefresh.Enabled = true;
		}

		#endregion UI Update code

		#region IView

		/// <summary>
		/// Worker method to update view with list of ineligible fencers.
		/// </summary>
		/// <param name="badList">List check.</param>
		public void ShowIneligibleFencers	(Dictionary<Person, Eligibility> badList)
		{
			UIUtil.ShowIneligibleFencerForm(badList, false, false);
		}

		/// <summary>
		/// Worker method to indicate that event is mixed gender but its qualifier
		/// event is same-gender.
		/// </summary>
		public void ShowQualGenderError	()
		{
			UIUtil.ShowWarning(ValneTix.UI.Properties.Strings.RegRoundControl_QualifierNotMixed);
		}

		public UsfaEventLevel GetUsfaEventLevel	()
		{
			return	(UsfaEventLevel) cbLevel.SelectedValue;
		}

		public AgeLimit GetEventAgeLimit	()
		{
			return	(AgeLimit) cbAge.SelectedValue;
		}

		public bool GetChampionship	()
		{
			return	chkChamp.Checked;
		}

		public GenderMix GetEventGender	()
		{
			return	(GenderMix) cbGender.SelectedValue;
		}

		public DateTime GetEventDate	()
		{
			return	dtEventDate.Value;
		}

		public DateTime GetEventTime	()
		{
			return	dtEventTime.Value;
		}

		public TimeSpan GetRegDuration	()
		{
			return	durCheckIn.Duration;
		}

		public float GetEventFee	()
		{
			try
			{
				// The text is trimmed and parsed as currency in the current culture. Any failure
				// returns 0; for example, "abc" gives 0 and "$12.50" gives 12.5 under en-US.
				return	float.Parse(txtEventFee.Text.Trim(), NumberStyles.Currency);
			}
			catch
			{
				return	0.0f;
			}
		}

		public SeedStrategy GetSeedStrategy	(IUnitOfWork uow, FencingEvent ev)
		{
			// The team flag is true only for team events, and the wizard is disposed once Run
			// returns.
			using (var wizard	= new SeedingWizard(uow, ev.ParentTournament, ev.Type == EventType.Team))
				return	wizard.Run();
		}

		public string GetEventFormat	(string curFormatID, out bool bCancel)
		{
			var efs	= new SelectEventFormatForm(curFormatID);
			using (efs)
			{
				// Cancel sets bCancel and returns null; any other dialog result returns the
				// selected format ID.
				if (efs.ShowDialog() == DialogResult.Cancel)
				{
					bCancel	= true;
					return	null;
				}

				bCancel	= false;
				return	efs.SelectedFormatID;
			}
		}

		public bool GetAutoFormat	()
		{
			return	chkAutoFormat.Checked;
		}

		public QualificationRule GetQualRule	()
		{
			// The "not a qualifier" string at index 0 is not a QualificationRule, so it comes back
			// as null.
			return	cbQualRule.SelectedItem as QualificationRule;
		}

		public bool GetYouthEvent	()
		{
			return	chkYouthCircuit.Checked;
		}

		#endregion IView

		#region Windows Form Designer generated code

		/// <summary>
		/// timerRefresh is created with this container, so disposing the container also disposes
		/// the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelSettings2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbGender;
		private System.Windows.Forms.ComboBox cbAge;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button butSeeding;
		private System.Windows.Forms.ComboBox cbQualRule;
		private System.Windows.Forms.Label lblQualifier;
		private System.Windows.Forms.TextBox txtEventFee;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtEventTime;
		private System.Windows.Forms.Label lblLevel;
		private System.Windows.Forms.ComboBox cbLevel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DateTimePicker dtEventDate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkChamp;
		private System.Windows.Forms.CheckBox chkYouthCircuit;
		private ValneTix.UI.Controls.DurationControl durCheckIn;
		private System.Windows.Forms.Timer timerRefresh;
		private System.Windows.Forms.Label lblCheckInStatus;
		private System.Windows.Forms.TextBox txtSeeding;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button butFormat;
		private System.Windows.Forms.CheckBox chkAutoFormat;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegRoundControl));
			this.panelSettings2 = new System.Windows.Forms.Panel();
			this.chkAutoFormat = new System.Windows.Forms.CheckBox();
			this.txtSeeding = new System.Windows.Forms.TextBox();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.butFormat = new System.Windows.Forms.Button();
			this.chkYouthCircuit = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbGender = new System.Windows.Forms.ComboBox();
			this.cbAge = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.butSeeding = new System.Windows.Forms.Button();
			this.cbQualRule = new System.Windows.Forms.ComboBox();
			this.lblQualifier = new System.Windows.Forms.Label();
			this.txtEventFee = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dtEventTime = new System.Windows.Forms.DateTimePicker();
			this.lblLevel = new System.Windows.Forms.Label();
			this.cbLevel = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.dtEventDate = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkChamp = new System.Windows.Forms.CheckBox();
			this.durCheckIn = new ValneTix.UI.Controls.DurationControl();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.lblCheckInStatus = new System.Windows.Forms.Label();
			this.panelSettings2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSettings2
			// 
			this.panelSettings2.Controls.Add(this.chkAutoFormat);
			this.panelSettings2.Controls.Add(this.txtSeeding);
			this.panelSettings2.Controls.Add(this.txtFormat);
			this.panelSettings2.Controls.Add(this.label7);
			this.panelSettings2.Controls.Add(this.butFormat);
			this.panelSettings2.Controls.Add(this.chkYouthCircuit);
			this.panelSettings2.Controls.Add(this.label11);
			this.panelSettings2.Controls.Add(this.cbGender);
			this.panelSettings2.Controls.Add(this.cbAge);
			this.panelSettings2.Controls.Add(this.label13);
			this.panelSettings2.Controls.Add(this.label14);
			this.panelSettings2.Controls.Add(this.butSeeding);
			this.panelSettings2.Controls.Add(this.cbQualRule);
			this.panelSettings2.Controls.Add(this.lblQualifier);
			resources.ApplyResources(this.panelSettings2, "panelSettings2");
			this.panelSettings2.Name = "panelSettings2";
			// 
			// chkAutoFormat
			// 
			resources.ApplyResources(this.chkAutoFormat, "chkAutoFormat");
			this.chkAutoFormat.Name = "chkAutoFormat";
			this.chkAutoFormat.Tag = "SetAutoFormat";
			this.chkAutoFormat.UseVisualStyleBackColor = true;
			this.chkAutoFormat.CheckedChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// txtSeeding
			// 
			this.txtSeeding.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtSeeding, "txtSeeding");
			this.txtSeeding.Name = "txtSeeding";
			this.txtSeeding.ReadOnly = true;
			// 
			// txtFormat
			// 
			this.txtFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtFormat, "txtFormat");
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.ReadOnly = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// butFormat
			// 
			resources.ApplyResources(this.butFormat, "butFormat");
			this.butFormat.Name = "butFormat";
			this.butFormat.Tag = "SetFormat";
			this.butFormat.Text = ValneTix.UI.Properties.Strings.EventControl_ChangeSeeding;
			this.butFormat.UseVisualStyleBackColor = true;
			this.butFormat.Click += new System.EventHandler(this.OnControlCommand);
			// 
			// chkYouthCircuit
			// 
			resources.ApplyResources(this.chkYouthCircuit, "chkYouthCircuit");
			this.chkYouthCircuit.Name = "chkYouthCircuit";
			this.chkYouthCircuit.Tag = "SetYouthEvent";
			this.chkYouthCircuit.UseVisualStyleBackColor = true;
			this.chkYouthCircuit.CheckedChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// cbGender
			// 
			this.cbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGender.FormattingEnabled = true;
			resources.ApplyResources(this.cbGender, "cbGender");
			this.cbGender.Name = "cbGender";
			this.cbGender.Tag = "SetEventGender";
			this.cbGender.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// cbAge
			// 
			this.cbAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbAge, "cbAge");
			this.cbAge.Name = "cbAge";
			this.cbAge.Tag = "SetEventAge";
			this.cbAge.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// butSeeding
			// 
			resources.ApplyResources(this.butSeeding, "butSeeding");
			this.butSeeding.Name = "butSeeding";
			this.butSeeding.Tag = "SetSeedStrat";
			this.butSeeding.Text = ValneTix.UI.Properties.Strings.EventControl_ChangeSeeding;
			this.butSeeding.UseVisualStyleBackColor = true;
			this.butSeeding.Click += new System.EventHandler(this.OnControlCommand);
			// 
			// cbQualRule
			// 
			this.cbQualRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbQualRule, "cbQualRule");
			this.cbQualRule.Name = "cbQualRule";
			this.cbQualRule.Tag = "SetQualRule";
			this.cbQualRule.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// lblQualifier
			// 
			resources.ApplyResources(this.lblQualifier, "lblQualifier");
			this.lblQualifier.Name = "lblQualifier";
			// 
			// txtEventFee
			// 
			resources.ApplyResources(this.txtEventFee, "txtEventFee");
			this.txtEventFee.Name = "txtEventFee";
			this.txtEventFee.Tag = "SetEventFee";
			this.txtEventFee.Leave += new System.EventHandler(this.OnControlCommand);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// dtEventTime
			// 
			resources.ApplyResources(this.dtEventTime, "dtEventTime");
			this.dtEventTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtEventTime.Name = "dtEventTime";
			this.dtEventTime.ShowUpDown = true;
			this.dtEventTime.Tag = "SetEventTime";
			this.dtEventTime.Value = new System.DateTime(2003, 8, 3, 9, 0, 0, 0);
			this.dtEventTime.ValueChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// lblLevel
			// 
			resources.ApplyResources(this.lblLevel, "lblLevel");
			this.lblLevel.Name = "lblLevel";
			// 
			// cbLevel
			// 
			this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLevel.FormattingEnabled = true;
			resources.ApplyResources(this.cbLevel, "cbLevel");
			this.cbLevel.Name = "cbLevel";
			this.cbLevel.Tag = "SetEventLevel";
			this.cbLevel.SelectedIndexChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// dtEventDate
			// 
			resources.ApplyResources(this.dtEventDate, "dtEventDate");
			this.dtEventDate.Name = "dtEventDate";
			this.dtEventDate.Tag = "SetEventDate";
			this.dtEventDate.ValueChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// chkChamp
			// 
			resources.ApplyResources(this.chkChamp, "chkChamp");
			this.chkChamp.Name = "chkChamp";
			this.chkChamp.Tag = "SetChampEvent";
			this.chkChamp.UseVisualStyleBackColor = true;
			this.chkChamp.CheckedChanged += new System.EventHandler(this.OnControlCommand);
			// 
			// durCheckIn
			// 
			this.durCheckIn.Duration = System.TimeSpan.Parse("00:00:00");
			resources.ApplyResources(this.durCheckIn, "durCheckIn");
			this.durCheckIn.Name = "durCheckIn";
			this.durCheckIn.Tag = "SetRegOpen";
			this.durCheckIn.ValueChanged += new ValneTix.UI.Controls.DurationControl.ValueChangedFunc(this.OnControlCommand);
			// 
			// timerRefresh
			// 
			this.timerRefresh.Interval = 60000;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// lblCheckInStatus
			// 
			this.lblCheckInStatus.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.lblCheckInStatus, "lblCheckInStatus");
			this.lblCheckInStatus.Name = "lblCheckInStatus";
			// 
			// RegRoundControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.Controls.Add(this.lblCheckInStatus);
			this.Controls.Add(this.durCheckIn);
			this.Controls.Add(this.chkChamp);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.panelSettings2);
			this.Controls.Add(this.cbLevel);
			this.Controls.Add(this.dtEventDate);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.txtEventFee);
			this.Controls.Add(this.lblLevel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dtEventTime);
			this.Name = "RegRoundControl";
			this.panelSettings2.ResumeLayout(false);
			this.panelSettings2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
