/*
 * Builds a list of school teams from two CSV files, a team file and an athlete file, and lets the
 * user choose which teams to add to the event. Import Teams reads the team file first, because
 * each athlete row is matched to a team by school name and is reported as an error if no team
 * matches. After loading, every team is listed checked in lbTeams. The user can review the teams
 * or uncheck some, and OK copies each check mark into that team's Import flag. The caller then
 * reads TeamsToAdd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;
using ValneTix.Model.DBSync;
using ValneTix.UI.Controls;

namespace ValneTix.UI.Forms
{
    public class ImportTeamRostersForm : Form
    {
        /// <summary>
        /// These are static, so the last paths used carry over to the next instance of the form.
        /// They are restored in the constructor and saved only when OK is clicked.
        /// </summary>
        private static string s_teamFolderPath = "";
        private static string s_athleteFolderPath = "";

        private FencingEvent m_event;
        /// <summary>
        /// Item i of this list must match item i of lbTeams, because butOk_Click copies check marks
        /// by position. Both are filled in the same loop in butImportTeams_Click.
        /// </summary>
        private List<ImportedSchoolTeam> m_teams = new List<ImportedSchoolTeam>();
		private List<string> m_athleteErrors = new List<string>();
		/// <summary>
		/// Districts are uppercased before they are checked against this list. An empty district is
		/// accepted and shows as "OOS" in the list box.
		/// </summary>
		private readonly string[] kValidDistricts = { "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9", "PP" };

        private IContainer components;
        private Label label1;
        private TextBox txtTeamPath;
        private Button butBrowseTeams;
        private CheckedListBoxWithMenu lbTeams;
        private Label label2;
        private Button butCancel;
        private Button butImportTeams;
        private Button butOk;
        private Label lblNumImported;
        private Button butReview;
        private CheckBox chkTestData;
        private OpenFileDialog openFileDialogTeam;
        private Button butBrowseAthletes;
        private TextBox txtAthletePath;
        private Label label3;
        private OpenFileDialog openFileDialogAthlete;

		public ImportTeamRostersForm(FencingEvent ev)
        {
            m_event = ev;
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblNumImported.Text = "";
            butOk.Enabled = false;
            butReview.Enabled = false;
            // Hiding the box keeps the random test-data path out of reach for users, although the
            // import code still handles it.
            chkTestData.Visible = false;
            txtTeamPath.Text = s_teamFolderPath;
            txtAthletePath.Text = s_athleteFolderPath;
        }

        /// <summary>
        /// This is meant to be read after the dialog closes with OK, once butOk_Click has synced
        /// the Import flags from the check boxes.
        /// </summary>
        public List<ImportedSchoolTeam> TeamsToAdd
        {
            get { return m_teams.Where(t => t.Import).ToList(); }
        }

        private void butBrowseTeams_Click(object sender, EventArgs e)
        {
            if (openFileDialogTeam.ShowDialog() == DialogResult.OK)
            {
                txtTeamPath.Text = openFileDialogTeam.FileName;
            }
        }

		private void butBrowseAthletes_Click(object sender, EventArgs e)
		{
			if (openFileDialogAthlete.ShowDialog() == DialogResult.OK)
			{
				txtAthletePath.Text = openFileDialogAthlete.FileName;
			}
		}

		/// <summary>
		/// Each run starts from an empty list, so importing again replaces the earlier result
		/// instead of adding to it.
		/// </summary>
		private void butImportTeams_Click(object sender, EventArgs e)
		{
            if (!chkTestData.Checked)
            {
                if (!System.IO.File.Exists(txtTeamPath.Text))
                {
                    UIUtil.ShowWarning("The specified team file does not exist or cannot be accessed.");
                    return;
                }
                if (!System.IO.File.Exists(txtAthletePath.Text))
                {
                    UIUtil.ShowWarning("The specified athlete file does not exist or cannot be accessed.");
                    return;
                }
            }

            m_teams.Clear();
            lblNumImported.Text = "";
            butReview.Enabled = false;
            butOk.Enabled = false;

            if (chkTestData.Checked)
            {
                // Entire-company events get 48 test teams and all other team types get 12.
                int numTeams = (m_event.TeamType == TeamType.EntireCompany ? 48 : 12);
                for (int i = 0; i < numTeams; i++)
                {
                    ImportedSchoolTeam team = CreateTestTeam(i + 1);
                    m_teams.Add(team);
                }
            }
            else
            {
                // If either loader throws, the error is shown and any teams added before the
                // failure stay in the list. For example, if the athlete file fails, the teams are
                // kept without their fencers.
                try
                {
					LoadTeamCSV();
					LoadAthleteCSV();
				}
                catch (Exception ex)
                {
                    UIUtil.ShowError(ex.Message, "ImportTeamRoster");
                }
            }

            lbTeams.Items.Clear();
			foreach (ImportedSchoolTeam team in m_teams)
			{
                // Every item starts checked whatever its Import flag holds. The flags are set from
                // the check boxes only in butOk_Click.
                lbTeams.Items.Add(team, true);
            }

            lblNumImported.Text = string.Format("{0} teams imported.", m_teams.Count);
            butReview.Enabled = m_teams.Any();
            butOk.Enabled = m_teams.Any(t => t.Import);
        }

		/// <summary>
		/// Builds the display text, for example "Central - D3, 12 pts". An empty district shows as
		/// "OOS".
		/// </summary>
		private void lbTeams_Format(object sender, ListControlConvertEventArgs e)
		{
			ImportedSchoolTeam team = e.ListItem as ImportedSchoolTeam;
			if (team != null)
			{
                string district = team.District;
                if (String.IsNullOrEmpty(district))
                {
                    district = "OOS";
                }
				e.Value = string.Format("{0} - {1}, {2} pts", team.SchoolName, district, team.SeedingPoints);
			}
		}

		private void lbTeams_DoubleClick(object sender, EventArgs e)
		{
			// The review form gets the same list object. OK is enabled again afterwards in case a
			// team's Import flag changed during the review.
			using (ReviewImportedTeamsForm form = new ReviewImportedTeamsForm(m_teams, lbTeams.SelectedIndex, m_event.TeamType == TeamType.EntireCompany))
			{
				form.ShowDialog();
                butOk.Enabled = m_teams.Any(t => t.Import);
			}
		}

        private void butReview_Click(object sender, EventArgs e)
        {
            if (m_teams.Count == 0)
            {
                return;
            }

			using (ReviewImportedTeamsForm form = new ReviewImportedTeamsForm(m_teams, 0, m_event.TeamType == TeamType.EntireCompany))
			{
				form.ShowDialog();
				butOk.Enabled = m_teams.Any(t => t.Import);
			}
        }

		private void butOk_Click(object sender, EventArgs e)
		{
            // This only warns and does not stop the dialog from closing with OK. Excess teams are
            // left for the user to scratch later.
            if (m_event.TeamType == TeamType.Dual)
            {
                UIUtil.ShowWarning("Dual meet events can only have two teams participating.  Any excess teams will need to be scratched from the event before starting.");
            }
            for (int i = 0; i < lbTeams.Items.Count; i++)
            {
                m_teams[i].Import = lbTeams.GetItemChecked(i);
            }
			// The paths are saved only here, so a cancelled dialog does not change the remembered
			// folders.
			s_teamFolderPath = txtTeamPath.Text;
			s_athleteFolderPath = txtAthletePath.Text;
		}

		private void LoadTeamCSV()
		{
            // Column indexes give the field positions that OnReadTeamCsvLine reads: 0 to 2 for
            // school, district and coach, and 3 to 5 for one points column per weapon.
            Dictionary<int, string> colToFieldNameMap = new Dictionary<int, string>();
            colToFieldNameMap.Add(0, "SCHOOL");
            colToFieldNameMap.Add(1, "DISTRICT");
            colToFieldNameMap.Add(2, "COACH");
            colToFieldNameMap.Add(3, "FOILPOINTS");
            colToFieldNameMap.Add(4, "EPEEPOINTS");
            colToFieldNameMap.Add(5, "SABERPOINTS");
            CsvFile file = new CsvFile();
            using (file)
            {
                file.Load(txtTeamPath.Text, OnReadTeamCsvLine, ',', colToFieldNameMap);
            }
            // Sorting runs before the list box is filled, so the list and the box share the same
            // alphabetical order.
            m_teams = m_teams.OrderBy(t => t.SchoolName).ToList();
		}

        /// <summary>
        /// Returns true for every line, including skipped ones.
        /// </summary>
        private bool OnReadTeamCsvLine(IList<string> fields, long lineNum)
        {
            string school = fields[0];
            string district = fields[1];
            string coachName = fields[2];
            bool skip = false;

            if (!string.IsNullOrEmpty(district))
            {
                // Uppercasing accepts "d3" and stores it as "D3".
                district = district.ToUpper();
                if (!kValidDistricts.Contains(district))
                {
                    UIUtil.ShowError("Invalid district '" + district + "' for team " + school + ", skipping team", "ImportTeamRoster");
                    skip = true;
                }
            }

            if (!skip)
            {
                // The event's weapon chooses the points column: Foil reads 3, Epee reads 4, and
                // any other weapon reads 5.
                int fieldNum = (m_event.Weapon == Weapon.Foil ? 3 : (m_event.Weapon == Weapon.Epee ? 4 : 5));
                int points;
                // A row whose points are not an integer or are negative is dropped without a
                // message, for example "abc" or "-2". Athletes from that school are later reported
                // as having no matching team.
                if (Int32.TryParse(fields[fieldNum], out points) && points >= 0)
                {
                    // Imported teams pass null as the second argument, while test teams pass "HS"
                    // plus the team number.
                    ImportedSchoolTeam team = new ImportedSchoolTeam(school, null, district, coachName, points);
                    m_teams.Add(team);
                }
            }
            return true;
        }

        private void LoadAthleteCSV()
        {
            Dictionary<int, string> colToFieldNameMap = new Dictionary<int, string>();
            colToFieldNameMap.Add(0, "SCHOOL");
            colToFieldNameMap.Add(1, "LNAME");
            colToFieldNameMap.Add(2, "FNAME");
			// Cleared here so that only errors from this load are shown.
			m_athleteErrors.Clear();

            CsvFile file = new CsvFile();
            using (file)
            {
                file.Load(txtAthletePath.Text, OnReadAthleteCsvLine, ',', colToFieldNameMap);
            }
            // Errors are collected and shown together in a single list once the whole file has
            // been read.
            if (m_athleteErrors.Any())
            {
				UIUtil.ShowStringListForm("Import Errors", m_athleteErrors, true, false);
			}
		}

        private bool OnReadAthleteCsvLine(IList<string> fields, long lineNum)
        {
			string school = fields[0];
            string lname = fields[1];
            string fname = fields[2];

            // School names match ignoring case. If two teams share a name, only the first one gets
            // the athlete.
            ImportedSchoolTeam team = m_teams.FirstOrDefault(t => string.Compare(t.SchoolName, school, StringComparison.OrdinalIgnoreCase) == 0);
            if (team == null)
            {
				m_athleteErrors.Add(string.Format("Can't find matching team '{0}' for {1} {2}, skipping", school, fname, lname));
            }
			else
			{
                // Fix case if needed.
				lname = ExternalPerson.FixCase(lname);
                fname = ExternalPerson.FixCase(fname);

				// The check runs on the case-fixed names and uses exact string equality, so only
				// rows that match after case fixing count as duplicates.
				if (team.Fencers.Any(f => f.Item1 == lname && f.Item2 == fname))
				{
					m_athleteErrors.Add(string.Format("Duplicate fencer {0} {1} on team {2}, skipping", fname, lname, school));
				}
                else
                {
					// Each tuple is stored as last name first, then first name.
					team.Fencers.Add(new Tuple<string, string>(lname, fname));
				}
            }
            return true;
        }

        /// <summary>
        /// Test teams are named "School N" with code "HSN", and their fencers are named "Fencer
        /// N.k" with the first name "Test". Districts, points and the number of fencers all come
        /// from RandomNumber.
        /// </summary>
        private ImportedSchoolTeam CreateTestTeam(int teamNum)
        {
            int district = RandomNumber.Next(5) + 1;
            int points = RandomNumber.Next(25);
            ImportedSchoolTeam team = new ImportedSchoolTeam("School " + teamNum, "HS" + teamNum, "D" + district, "School #" + teamNum + " Coach", points);
            int numFencers = RandomNumber.Next(16) + 1;
            for (int i = 0; i < numFencers; i++)
            {
                team.Fencers.Add(new Tuple<string, string>(string.Format("Fencer {0}.{1}", teamNum, i+1), "Test"));
            }
            return team;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// butOk's DialogResult is OK, so the form closes with OK after butOk_Click runs. butCancel
        /// closes with Cancel and no handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            txtTeamPath = new TextBox();
            butBrowseTeams = new Button();
            label2 = new Label();
            butCancel = new Button();
            butImportTeams = new Button();
            butOk = new Button();
            lblNumImported = new Label();
            butReview = new Button();
            chkTestData = new CheckBox();
            openFileDialogTeam = new OpenFileDialog();
            butBrowseAthletes = new Button();
            txtAthletePath = new TextBox();
            label3 = new Label();
            lbTeams = new CheckedListBoxWithMenu();
            openFileDialogAthlete = new OpenFileDialog();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(229, 13);
            label1.TabIndex = 0;
            label1.Text = "Specify the CSV file containing all of the teams:";
            // 
            // txtTeamPath
            // 
            txtTeamPath.Location = new Point(15, 25);
            txtTeamPath.Name = "txtTeamPath";
            txtTeamPath.Size = new Size(287, 20);
            txtTeamPath.TabIndex = 1;
            // 
            // butBrowseTeams
            // 
            butBrowseTeams.Location = new Point(308, 23);
            butBrowseTeams.Name = "butBrowseTeams";
            butBrowseTeams.Size = new Size(75, 23);
            butBrowseTeams.TabIndex = 2;
            butBrowseTeams.Text = "Browse...";
            butBrowseTeams.UseVisualStyleBackColor = true;
            butBrowseTeams.Click += new EventHandler(butBrowseTeams_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 133);
            label2.Name = "label2";
            label2.Size = new Size(183, 13);
            label2.TabIndex = 9;
            label2.Text = "Check the teams to add to the event:";
            // 
            // butCancel
            // 
            butCancel.DialogResult = DialogResult.Cancel;
            butCancel.Location = new Point(307, 386);
            butCancel.Name = "butCancel";
            butCancel.Size = new Size(75, 23);
            butCancel.TabIndex = 13;
            butCancel.Text = "Cancel";
            butCancel.UseVisualStyleBackColor = true;
            // 
            // butImportTeams
            // 
            butImportTeams.Location = new Point(12, 91);
            butImportTeams.Name = "butImportTeams";
            butImportTeams.Size = new Size(94, 23);
            butImportTeams.TabIndex = 6;
            butImportTeams.Text = "Import Teams";
            butImportTeams.UseVisualStyleBackColor = true;
            butImportTeams.Click += new EventHandler(butImportTeams_Click);
            // 
            // butOk
            // 
            butOk.DialogResult = DialogResult.OK;
            butOk.Location = new Point(226, 386);
            butOk.Name = "butOk";
            butOk.Size = new Size(75, 23);
            butOk.TabIndex = 12;
            butOk.Text = "OK";
            butOk.UseVisualStyleBackColor = true;
            butOk.Click += new EventHandler(butOk_Click);
            // 
            // lblNumImported
            // 
            lblNumImported.AutoSize = true;
            lblNumImported.Location = new Point(112, 95);
            lblNumImported.Name = "lblNumImported";
            lblNumImported.Size = new Size(90, 13);
            lblNumImported.TabIndex = 7;
            lblNumImported.Text = "0 teams imported.";
            // 
            // butReview
            // 
            butReview.Location = new Point(12, 386);
            butReview.Name = "butReview";
            butReview.Size = new Size(156, 23);
            butReview.TabIndex = 11;
            butReview.Text = "Review Imported Teams";
            butReview.UseVisualStyleBackColor = true;
            butReview.Click += new EventHandler(butReview_Click);
            // 
            // chkTestData
            // 
            chkTestData.AutoSize = true;
            chkTestData.Location = new Point(294, 95);
            chkTestData.Name = "chkTestData";
            chkTestData.Size = new Size(89, 17);
            chkTestData.TabIndex = 8;
            chkTestData.Text = "Use test data";
            chkTestData.UseVisualStyleBackColor = true;
            // 
            // openFileDialogTeam
            // 
            openFileDialogTeam.DefaultExt = "csv";
            openFileDialogTeam.Filter = "CSV files|*.csv";
            openFileDialogTeam.Title = "Open CSV File";
            // 
            // butBrowseAthletes
            // 
            butBrowseAthletes.Location = new Point(308, 63);
            butBrowseAthletes.Name = "butBrowseAthletes";
            butBrowseAthletes.Size = new Size(75, 23);
            butBrowseAthletes.TabIndex = 5;
            butBrowseAthletes.Text = "Browse...";
            butBrowseAthletes.UseVisualStyleBackColor = true;
            butBrowseAthletes.Click += new EventHandler(butBrowseAthletes_Click);
            // 
            // txtAthletePath
            // 
            txtAthletePath.Location = new Point(15, 65);
            txtAthletePath.Name = "txtAthletePath";
            txtAthletePath.Size = new Size(287, 20);
            txtAthletePath.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 49);
            label3.Name = "label3";
            label3.Size = new Size(238, 13);
            label3.TabIndex = 3;
            label3.Text = "Specify the CSV file containing all of the athletes:";
            // 
            // lbTeams
            // 
            lbTeams.CheckOnClick = true;
            lbTeams.FormattingEnabled = true;
            lbTeams.HorizontalScrollbar = true;
            lbTeams.Location = new Point(15, 151);
            lbTeams.Name = "lbTeams";
            lbTeams.Size = new Size(367, 229);
            lbTeams.TabIndex = 10;
            lbTeams.Format += new ListControlConvertEventHandler(lbTeams_Format);
            lbTeams.DoubleClick += new EventHandler(lbTeams_DoubleClick);
            // 
            // openFileDialogAthlete
            // 
            openFileDialogAthlete.DefaultExt = "csv";
            openFileDialogAthlete.Filter = "CSV files|*.csv";
            openFileDialogAthlete.Title = "Open CSV File";
            // 
            // ImportTeamRostersForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(393, 415);
            Controls.Add(butBrowseAthletes);
            Controls.Add(txtAthletePath);
            Controls.Add(label3);
            Controls.Add(chkTestData);
            Controls.Add(butReview);
            Controls.Add(lblNumImported);
            Controls.Add(butOk);
            Controls.Add(butImportTeams);
            Controls.Add(butCancel);
            Controls.Add(label2);
            Controls.Add(lbTeams);
            Controls.Add(butBrowseTeams);
            Controls.Add(txtTeamPath);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ImportTeamRostersForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Import Teams from CSV Files";
            ResumeLayout(false);
            PerformLayout();
            // Set after the layout is scaled: Mono leaves the title bar out of the size of a form
            // without a control box while it scales it, and the bottom buttons end up cut off.
            ControlBox = false;
        }
    }
}
