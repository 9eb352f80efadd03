/*
 * Shows a preferences dialog that copies settings from static holders (UIPreferences,
 * MembershipChecker, NameBuilder, PrintLogo, CultureManager) into controls, and writes them back
 * only in butOk_Click. The constructor builds a presenter from the stored default authority,
 * country, division and club, then fills the affiliation lists from it. The division list depends
 * on the selected authority and is rebuilt whenever that changes. UpdateLogo and SetImageBitmap
 * keep the logo radio buttons, path label and preview in step. Two flags guard that work: one
 * suppresses re-entrant CheckedChanged events, the other tracks a file-loaded bitmap that must be
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal class EditPrefsForm : FTForm
    {
        /// <summary>
        /// Logo type codes. They are read from PrintLogo.LogoType at startup, written back to it on
        /// OK, and dispatched on in SetImageBitmap.
        /// </summary>
        private const int NO_LOGO = 0;
        private const int FT_LOGO = 1;
        private const int CUSTOM_LOGO = 2;
        private const int FIE_LOGO = 3;

        private EditPrefsPresenter m_pres;
        /// <summary>
        /// True only while bmpLogo.Image came from Image.FromFile. Such a bitmap belongs to this
        /// form and is disposed before being replaced; the built-in resource images are not
        /// disposed here.
        /// </summary>
        private bool m_bCustomLogoShown;
        /// <summary>
        /// Set while UpdateLogo assigns the radio buttons. Each assignment raises CheckedChanged
        /// into OnLogoChange, which would otherwise call UpdateLogo again.
        /// </summary>
        private bool m_bSettingLogo;

        public EditPrefsForm()
        {
            m_pres = new EditPrefsPresenter(UIPreferences.DefaultAuthAbbr,
                                    UIPreferences.DefaultCountryAbbr,
                                    UIPreferences.DefaultDivisionAbbr,
                                    UIPreferences.DefaultClubID);
            SetPresenter(m_pres);

            InitializeComponent();
            FontFixer.FixFonts(this);

            // The SelectedIndexChanged handler is already wired at this point, so selecting the
            // default authority runs cbAuths_SelectedIndexChanged while cbCountry is still empty.
            // The lines below then set the stored country and rebuild the divisions with the
            // stored default division.
            foreach (Authority auth in m_pres.Authorities)
                cbAuths.Items.Add(auth);
            cbAuths.SelectedItem = m_pres.DefaultAuth;

            // The "" entry means no country. The `as Country` cast on OK turns it into null, which
            // is stored as "".
            cbCountry.Items.Add("");
            foreach (Country country in m_pres.Countries)
                cbCountry.Items.Add(country);
            cbCountry.SelectedItem = m_pres.DefaultCountry;

            UpdateDivisionList(m_pres.DefaultDivision);

            cbClubs.Items.Add("");
            foreach (FencingClub club in m_pres.GetClubList())
                cbClubs.Items.Add(club);
            cbClubs.SelectedItem = m_pres.DefaultClub;

            chkSyncName.Checked = MembershipChecker.MembershipSyncName;
            chkSyncGender.Checked = MembershipChecker.MembershipSyncGender;
            chkSyncBirthdate.Checked = MembershipChecker.MembershipSyncBirthdate;
            chkSyncClubs.Checked = MembershipChecker.MembershipSyncClubs;
            chkSyncDivs.Checked = MembershipChecker.MembershipSyncDiv;
            chkSyncCountry.Checked = MembershipChecker.MembershipSyncCountry;
            chkSyncRatings.Checked = MembershipChecker.MembershipSyncRatings;

            chkSkipLogin.Checked = UIPreferences.SkipLoginScreen;
            cbSaveAfterRound.Checked = UIPreferences.SaveAfterRound;
            cbLoadLast.Checked = UIPreferences.LoadLastTournamentAtStart;
            cbNamesUppercase.Checked = NameBuilder.NamesUppercase;

            UpdateLogo(PrintLogo.LogoType, PrintLogo.LogoFilename);
            chkDontShowPrintDialog.Checked = UIPreferences.DontShowPrintDialog;

            // Zero minutes means autosave is off. The spin box still shows 5, so re-ticking starts
            // there. numAutosave accepts only 2 to 15, and a stored value outside that range makes
            // the Value setter throw.
            if (UIPreferences.AutosaveMinutes == 0)
            {
                chkAutosave.Checked = false;
                numAutosave.Value = 5;
            }
            else
            {
                chkAutosave.Checked = true;
                numAutosave.Value = UIPreferences.AutosaveMinutes;
            }
            numAutosave.Enabled = chkAutosave.Checked;

            // An empty stored path stands for PathManager.MyTournamentsPath. butOk_Click stores ""
            // again when the text matches that path.
            if (UIPreferences.DefaultTournPath == "")
                txtTournPath.Text = PathManager.MyTournamentsPath;
            else
                txtTournPath.Text = UIPreferences.DefaultTournPath;

            // Items are CultureInfo objects shown by DisplayName; butOk_Click casts the selection
            // back to CultureInfo.
            cbLanguage.Items.AddRange(CultureManager.GetAvailableCultures().ToArray());
            cbLanguage.SelectedItem = CultureManager.CurrentCulture;
        }

        /// <summary>
        /// Rebuilds cbDivision for the currently selected authority, with "" first. It reselects
        /// sel only if the new list contains it. With no real divisions, the box is disabled and
        /// left without a selection, which OK stores as "".
        /// </summary>
        private void UpdateDivisionList(Division sel)
        {
            cbDivision.Items.Clear();
            cbDivision.Items.Add("");
            Authority auth = cbAuths.SelectedItem as Authority;
            foreach (Division div in m_pres.GetDivisionList(auth))
                cbDivision.Items.Add(div);

            if (cbDivision.Items.Count == 1) // only the "" division
            {
                cbDivision.Enabled = false;
            }
            else
            {
                cbDivision.Enabled = true;
                if (sel == null || !cbDivision.Items.Contains(sel))
                    cbDivision.SelectedItem = "";
                else
                    cbDivision.SelectedItem = sel;
            }
        }

        /// <summary>
        /// Pushes a logo type and path into every logo control. Each radio button is checked only
        /// when its code equals logoType, so with an unknown code none is checked.
        /// </summary>
        private void UpdateLogo(int logoType, string filename)
        {
            m_bSettingLogo = true;

            lblLogoPath.Text = filename;
            rbLogoNone.Checked = logoType == NO_LOGO;
            rbLogoFT.Checked = logoType == FT_LOGO;
            rbLogoFIE.Checked = logoType == FIE_LOGO;
            rbLogoCustom.Checked = logoType == CUSTOM_LOGO;

            // The path label and Browse button are usable only for a custom logo.
            lblLogoPath.Enabled = (logoType == CUSTOM_LOGO);
            butBrowse.Enabled = (logoType == CUSTOM_LOGO);
            SetImageBitmap(logoType, filename);

            m_bSettingLogo = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetImageBitmap(NO_LOGO, ""); // make sure our last bitmap is disposed of
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Picking an authority moves the country to that authority's country. It then rebuilds the
        /// divisions, keeping the current division only if the new authority also lists it. With no
        /// selection, nothing changes.
        /// </summary>
        private void cbAuths_SelectedIndexChanged(object sender, EventArgs e)
        {
            Authority auth = cbAuths.SelectedItem as Authority;
            if (auth == null)
                return;

            cbCountry.SelectedItem = auth.Country;
            UpdateDivisionList(cbDivision.SelectedItem as Division);
        }

        private void chkAutosave_CheckedChanged(object sender, EventArgs e)
        {
            numAutosave.Enabled = chkAutosave.Checked;
        }

        private void butBrowseDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtTournPath.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Browse is enabled only while Custom is checked, so only the preview and path label need
        /// updating here.
        /// </summary>
        private void butBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;

            SetImageBitmap(CUSTOM_LOGO, openFileDialog.FileName.Trim());
        }

        /// <summary>
        /// Wired to all four logo radio buttons. The type falls back to NO_LOGO when none is
        /// checked. Reusing lblLogoPath.Text means switching back to Custom reloads the last chosen
        /// file. If that path is empty, SetImageBitmap clears the preview.
        /// </summary>
        private void OnLogoChange(object sender, EventArgs e)
        {
            if (m_bSettingLogo)
                return;

            int logoType = NO_LOGO;
            if (rbLogoFT.Checked)
                logoType = FT_LOGO;
            else if (rbLogoFIE.Checked)
                logoType = FIE_LOGO;
            else if (rbLogoCustom.Checked)
                logoType = CUSTOM_LOGO;

            UpdateLogo(logoType, lblLogoPath.Text);
        }

        /// <summary>
        /// The only place settings are saved. The button's DialogResult.OK closes the dialog, while
        /// Cancel saves nothing.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            Authority auth = cbAuths.SelectedItem as Authority;
            UIPreferences.DefaultAuthAbbr = auth == null ? "" : auth.Abbreviation;

            Country country = cbCountry.SelectedItem as Country;
            UIPreferences.DefaultCountryAbbr = country == null ? "" : country.Abbreviation;

            Division div = cbDivision.SelectedItem as Division;
            // A division is stored as authority and division abbreviations joined by "|", for
            // example "A|B", whereas authority and country store the abbreviation alone.
            UIPreferences.DefaultDivisionAbbr = div == null ? "" : string.Format("{0}|{1}", div.Authority.Abbreviation, div.Abbreviation);

            FencingClub club = cbClubs.SelectedItem as FencingClub;
            // The "" club entry yields null and is stored as ID 0.
            UIPreferences.DefaultClubID = club == null ? 0 : club.ID;

            MembershipChecker.MembershipSyncName = chkSyncName.Checked;
            MembershipChecker.MembershipSyncGender = chkSyncGender.Checked;
            MembershipChecker.MembershipSyncBirthdate = chkSyncBirthdate.Checked;
            MembershipChecker.MembershipSyncClubs = chkSyncClubs.Checked;
            MembershipChecker.MembershipSyncDiv = chkSyncDivs.Checked;
            MembershipChecker.MembershipSyncCountry = chkSyncCountry.Checked;
            MembershipChecker.MembershipSyncRatings = chkSyncRatings.Checked;

            UIPreferences.SkipLoginScreen = chkSkipLogin.Checked;
            UIPreferences.LoadLastTournamentAtStart = cbLoadLast.Checked;
            UIPreferences.SaveAfterRound = cbSaveAfterRound.Checked;
            // An unticked box saves 0, the same "off" value the constructor reads.
            UIPreferences.AutosaveMinutes = chkAutosave.Checked ? (int)numAutosave.Value : 0;
            NameBuilder.NamesUppercase = cbNamesUppercase.Checked;
            // The path is saved whatever logo type is chosen, so it survives switching away from
            // Custom. If no radio button is checked, LogoType stays unchanged.
            PrintLogo.LogoFilename = lblLogoPath.Text;
            if (rbLogoFT.Checked)
                PrintLogo.LogoType = FT_LOGO;
            else if (rbLogoCustom.Checked)
                PrintLogo.LogoType = CUSTOM_LOGO;
            else if (rbLogoFIE.Checked)
                PrintLogo.LogoType = FIE_LOGO;
            else if (rbLogoNone.Checked)
                PrintLogo.LogoType = NO_LOGO;

            UIPreferences.DontShowPrintDialog = chkDontShowPrintDialog.Checked;

            // Matches case-insensitively through ToLower, so a path differing from the default
            // only in case is stored as "".
            if (txtTournPath.Text.ToLower() == PathManager.MyTournamentsPath.ToLower())
                UIPreferences.DefaultTournPath = "";
            else
                UIPreferences.DefaultTournPath = txtTournPath.Text;

            // With no language selected, UIPreferences.Language keeps its old value.
            var culture = cbLanguage.SelectedItem as System.Globalization.CultureInfo;
            if (culture != null)
                UIPreferences.Language = culture.Name;
        }

        /// <summary>
        /// Replaces the preview image for logoType and, for a custom logo, loads logoFile and sets
        /// the path label to match.
        /// </summary>
        private void SetImageBitmap(int logoType, string logoFile)
        {
            if (m_bCustomLogoShown)
            {
                // Disposes the previous file-loaded bitmap before any replacement, including the
                // Dispose call with NO_LOGO.
                bmpLogo.Image.Dispose();
                m_bCustomLogoShown = false;
            }

            switch (logoType)
            {
                case NO_LOGO:
                    bmpLogo.Image = null;
                    return;
                case FT_LOGO:
                    bmpLogo.Image = ValneTix.UI.Properties.Graphics.FTLogoBW;
                    return;
                case FIE_LOGO:
                    bmpLogo.Image = ValneTix.UI.Properties.Graphics.FIE;
                    return;
                case CUSTOM_LOGO:
                    // A null or empty path shows no image and clears the label rather than trying
                    // to load it.
                    if (logoFile == null || logoFile.Length == 0)
                    {
                        bmpLogo.Image = null;
                        lblLogoPath.Text = "";
                        return;
                    }
                    try
                    {
                        bmpLogo.Image = Image.FromFile(logoFile);
                        m_bCustomLogoShown = true;
                        lblLogoPath.Text = logoFile;
                    }
                    catch
                    {
                        // Any load failure clears the preview and path and falls back to None.
                        // Checking rbLogoNone raises OnLogoChange, which calls UpdateLogo with no
                        // logo unless m_bSettingLogo is set because this call came from
                        // UpdateLogo.
                        UIUtil.ShowError(Strings.EditPrefsForm_UnableToLoadImage, Strings.EditPrefsForm_Preferences);
                        bmpLogo.Image = null;
                        lblLogoPath.Text = "";
                        rbLogoNone.Checked = true;
                    }
                    return;
             }
        }

        /// <summary>
        /// Builds the controls, applies localized text and layout from the form's resources and
        /// wires the event handlers. It also sets the autosave range of 2 to 15 and maps OK and
        /// Cancel to DialogResult and to the Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditPrefsForm));
            this.butCancel = new Button();
            this.butOk = new Button();
            this.tabPrefs = new TabControl();
            this.tabPageGeneral = new TabPage();
            this.chkSkipLogin = new CheckBox();
            this.cbLanguage = new ComboBox();
            this.label8 = new Label();
            this.butBrowseDir = new Button();
            this.label5 = new Label();
            this.txtTournPath = new TextBox();
            this.label3 = new Label();
            this.numAutosave = new NumericUpDown();
            this.chkAutosave = new CheckBox();
            this.cbNamesUppercase = new CheckBox();
            this.cbSaveAfterRound = new CheckBox();
            this.cbLoadLast = new CheckBox();
            this.tabPageAffil = new TabPage();
            this.label7 = new Label();
            this.cbAuths = new ComboBox();
            this.label4 = new Label();
            this.cbCountry = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cbClubs = new ComboBox();
            this.cbDivision = new ComboBox();
            this.tabPagePrint = new TabPage();
            this.chkDontShowPrintDialog = new CheckBox();
            this.rbLogoFIE = new RadioButton();
            this.label6 = new Label();
            this.rbLogoNone = new RadioButton();
            this.rbLogoCustom = new RadioButton();
            this.rbLogoFT = new RadioButton();
            this.lblLogoPath = new Label();
            this.butBrowse = new Button();
            this.bmpLogo = new PictureBox();
            this.tabMemCheck = new TabPage();
            this.chkSyncRatings = new CheckBox();
            this.chkSyncDivs = new CheckBox();
            this.chkSyncBirthdate = new CheckBox();
            this.chkSyncCountry = new CheckBox();
            this.chkSyncGender = new CheckBox();
            this.chkSyncName = new CheckBox();
            this.label9 = new Label();
            this.chkSyncClubs = new CheckBox();
            this.openFileDialog = new OpenFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.tabPrefs.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((ISupportInitialize)(this.numAutosave)).BeginInit();
            this.tabPageAffil.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            ((ISupportInitialize)(this.bmpLogo)).BeginInit();
            this.tabMemCheck.SuspendLayout();
            this.SuspendLayout();
            //
            // butCancel
            //
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            //
            // butOk
            //
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.Click += new EventHandler(this.butOk_Click);
            //
            // tabPrefs
            //
            resources.ApplyResources(this.tabPrefs, "tabPrefs");
            this.tabPrefs.Controls.Add(this.tabPageGeneral);
            this.tabPrefs.Controls.Add(this.tabPageAffil);
            this.tabPrefs.Controls.Add(this.tabPagePrint);
            this.tabPrefs.Controls.Add(this.tabMemCheck);
            this.tabPrefs.Name = "tabPrefs";
            this.tabPrefs.SelectedIndex = 0;
            //
            // tabPageGeneral
            //
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Controls.Add(this.chkSkipLogin);
            this.tabPageGeneral.Controls.Add(this.cbLanguage);
            this.tabPageGeneral.Controls.Add(this.label8);
            this.tabPageGeneral.Controls.Add(this.butBrowseDir);
            this.tabPageGeneral.Controls.Add(this.label5);
            this.tabPageGeneral.Controls.Add(this.txtTournPath);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.numAutosave);
            this.tabPageGeneral.Controls.Add(this.chkAutosave);
            this.tabPageGeneral.Controls.Add(this.cbNamesUppercase);
            this.tabPageGeneral.Controls.Add(this.cbSaveAfterRound);
            this.tabPageGeneral.Controls.Add(this.cbLoadLast);
            this.tabPageGeneral.Name = "tabPageGeneral";
            //
            // chkSkipLogin
            //
            resources.ApplyResources(this.chkSkipLogin, "chkSkipLogin");
            this.chkSkipLogin.Name = "chkSkipLogin";
            //
            // cbLanguage
            //
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.DisplayMember = "DisplayName";
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Name = "cbLanguage";
            //
            // label8
            //
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            //
            // butBrowseDir
            //
            resources.ApplyResources(this.butBrowseDir, "butBrowseDir");
            this.butBrowseDir.Name = "butBrowseDir";
            this.butBrowseDir.UseVisualStyleBackColor = true;
            this.butBrowseDir.Click += new EventHandler(this.butBrowseDir_Click);
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // txtTournPath
            //
            resources.ApplyResources(this.txtTournPath, "txtTournPath");
            this.txtTournPath.Name = "txtTournPath";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // numAutosave
            //
            resources.ApplyResources(this.numAutosave, "numAutosave");
            this.numAutosave.Maximum = 15;
            this.numAutosave.Minimum = 2;
            this.numAutosave.Name = "numAutosave";
            this.numAutosave.Value = 5;
            //
            // chkAutosave
            //
            resources.ApplyResources(this.chkAutosave, "chkAutosave");
            this.chkAutosave.Name = "chkAutosave";
            this.chkAutosave.CheckedChanged += new EventHandler(this.chkAutosave_CheckedChanged);
            //
            // cbNamesUppercase
            //
            resources.ApplyResources(this.cbNamesUppercase, "cbNamesUppercase");
            this.cbNamesUppercase.Name = "cbNamesUppercase";
            //
            // cbSaveAfterRound
            //
            resources.ApplyResources(this.cbSaveAfterRound, "cbSaveAfterRound");
            this.cbSaveAfterRound.Name = "cbSaveAfterRound";
            //
            // cbLoadLast
            //
            resources.ApplyResources(this.cbLoadLast, "cbLoadLast");
            this.cbLoadLast.Name = "cbLoadLast";
            //
            // tabPageAffil
            //
            resources.ApplyResources(this.tabPageAffil, "tabPageAffil");
            this.tabPageAffil.Controls.Add(this.label7);
            this.tabPageAffil.Controls.Add(this.cbAuths);
            this.tabPageAffil.Controls.Add(this.label4);
            this.tabPageAffil.Controls.Add(this.cbCountry);
            this.tabPageAffil.Controls.Add(this.label2);
            this.tabPageAffil.Controls.Add(this.label1);
            this.tabPageAffil.Controls.Add(this.cbClubs);
            this.tabPageAffil.Controls.Add(this.cbDivision);
            this.tabPageAffil.Name = "tabPageAffil";
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            //
            // cbAuths
            //
            resources.ApplyResources(this.cbAuths, "cbAuths");
            this.cbAuths.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAuths.Name = "cbAuths";
            this.cbAuths.SelectedIndexChanged += new EventHandler(this.cbAuths_SelectedIndexChanged);
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            //
            // cbCountry
            //
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCountry.Name = "cbCountry";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // cbClubs
            //
            resources.ApplyResources(this.cbClubs, "cbClubs");
            this.cbClubs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClubs.Name = "cbClubs";
            this.cbClubs.Sorted = true;
            //
            // cbDivision
            //
            resources.ApplyResources(this.cbDivision, "cbDivision");
            this.cbDivision.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDivision.Name = "cbDivision";
            //
            // tabPagePrint
            //
            resources.ApplyResources(this.tabPagePrint, "tabPagePrint");
            this.tabPagePrint.Controls.Add(this.chkDontShowPrintDialog);
            this.tabPagePrint.Controls.Add(this.rbLogoFIE);
            this.tabPagePrint.Controls.Add(this.label6);
            this.tabPagePrint.Controls.Add(this.rbLogoNone);
            this.tabPagePrint.Controls.Add(this.rbLogoCustom);
            this.tabPagePrint.Controls.Add(this.rbLogoFT);
            this.tabPagePrint.Controls.Add(this.lblLogoPath);
            this.tabPagePrint.Controls.Add(this.butBrowse);
            this.tabPagePrint.Controls.Add(this.bmpLogo);
            this.tabPagePrint.Name = "tabPagePrint";
            //
            // chkDontShowPrintDialog
            //
            resources.ApplyResources(this.chkDontShowPrintDialog, "chkDontShowPrintDialog");
            this.chkDontShowPrintDialog.Name = "chkDontShowPrintDialog";
            this.chkDontShowPrintDialog.UseVisualStyleBackColor = true;
            //
            // rbLogoFIE
            //
            resources.ApplyResources(this.rbLogoFIE, "rbLogoFIE");
            this.rbLogoFIE.Name = "rbLogoFIE";
            this.rbLogoFIE.TabStop = true;
            this.rbLogoFIE.UseVisualStyleBackColor = true;
            this.rbLogoFIE.CheckedChanged += new EventHandler(this.OnLogoChange);
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            //
            // rbLogoNone
            //
            resources.ApplyResources(this.rbLogoNone, "rbLogoNone");
            this.rbLogoNone.Name = "rbLogoNone";
            this.rbLogoNone.TabStop = true;
            this.rbLogoNone.UseVisualStyleBackColor = true;
            this.rbLogoNone.CheckedChanged += new EventHandler(this.OnLogoChange);
            //
            // rbLogoCustom
            //
            resources.ApplyResources(this.rbLogoCustom, "rbLogoCustom");
            this.rbLogoCustom.Name = "rbLogoCustom";
            this.rbLogoCustom.TabStop = true;
            this.rbLogoCustom.UseVisualStyleBackColor = true;
            this.rbLogoCustom.CheckedChanged += new EventHandler(this.OnLogoChange);
            //
            // rbLogoFT
            //
            resources.ApplyResources(this.rbLogoFT, "rbLogoFT");
            this.rbLogoFT.Name = "rbLogoFT";
            this.rbLogoFT.TabStop = true;
            this.rbLogoFT.UseVisualStyleBackColor = true;
            this.rbLogoFT.CheckedChanged += new EventHandler(this.OnLogoChange);
            //
            // lblLogoPath
            //
            resources.ApplyResources(this.lblLogoPath, "lblLogoPath");
            this.lblLogoPath.Name = "lblLogoPath";
            //
            // butBrowse
            //
            resources.ApplyResources(this.butBrowse, "butBrowse");
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Click += new EventHandler(this.butBrowse_Click);
            //
            // bmpLogo
            //
            resources.ApplyResources(this.bmpLogo, "bmpLogo");
            this.bmpLogo.BorderStyle = BorderStyle.Fixed3D;
            this.bmpLogo.Name = "bmpLogo";
            this.bmpLogo.TabStop = false;
            //
            // tabMemCheck
            //
            resources.ApplyResources(this.tabMemCheck, "tabMemCheck");
            this.tabMemCheck.Controls.Add(this.chkSyncRatings);
            this.tabMemCheck.Controls.Add(this.chkSyncDivs);
            this.tabMemCheck.Controls.Add(this.chkSyncBirthdate);
            this.tabMemCheck.Controls.Add(this.chkSyncCountry);
            this.tabMemCheck.Controls.Add(this.chkSyncGender);
            this.tabMemCheck.Controls.Add(this.chkSyncName);
            this.tabMemCheck.Controls.Add(this.label9);
            this.tabMemCheck.Controls.Add(this.chkSyncClubs);
            this.tabMemCheck.Name = "tabMemCheck";
            this.tabMemCheck.UseVisualStyleBackColor = true;
            //
            // chkSyncRatings
            //
            resources.ApplyResources(this.chkSyncRatings, "chkSyncRatings");
            this.chkSyncRatings.Name = "chkSyncRatings";
            this.chkSyncRatings.UseVisualStyleBackColor = true;
            //
            // chkSyncDivs
            //
            resources.ApplyResources(this.chkSyncDivs, "chkSyncDivs");
            this.chkSyncDivs.Name = "chkSyncDivs";
            this.chkSyncDivs.UseVisualStyleBackColor = true;
            //
            // chkSyncBirthdate
            //
            resources.ApplyResources(this.chkSyncBirthdate, "chkSyncBirthdate");
            this.chkSyncBirthdate.Name = "chkSyncBirthdate";
            this.chkSyncBirthdate.UseVisualStyleBackColor = true;
            //
            // chkSyncCountry
            //
            resources.ApplyResources(this.chkSyncCountry, "chkSyncCountry");
            this.chkSyncCountry.Name = "chkSyncCountry";
            this.chkSyncCountry.UseVisualStyleBackColor = true;
            //
            // chkSyncGender
            //
            resources.ApplyResources(this.chkSyncGender, "chkSyncGender");
            this.chkSyncGender.Name = "chkSyncGender";
            this.chkSyncGender.UseVisualStyleBackColor = true;
            //
            // chkSyncName
            //
            resources.ApplyResources(this.chkSyncName, "chkSyncName");
            this.chkSyncName.Name = "chkSyncName";
            this.chkSyncName.UseVisualStyleBackColor = true;
            //
            // label9
            //
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            //
            // chkSyncClubs
            //
            resources.ApplyResources(this.chkSyncClubs, "chkSyncClubs");
            this.chkSyncClubs.Name = "chkSyncClubs";
            this.chkSyncClubs.UseVisualStyleBackColor = true;
            //
            // openFileDialog
            //
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            //
            // folderBrowserDialog
            //
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            //
            // EditPrefsForm
            //
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.tabPrefs);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPrefsForm";
            this.ShowInTaskbar = false;
            this.tabPrefs.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((ISupportInitialize)(this.numAutosave)).EndInit();
            this.tabPageAffil.ResumeLayout(false);
            this.tabPageAffil.PerformLayout();
            this.tabPagePrint.ResumeLayout(false);
            this.tabPagePrint.PerformLayout();
            ((ISupportInitialize)(this.bmpLogo)).EndInit();
            this.tabMemCheck.ResumeLayout(false);
            this.tabMemCheck.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private IContainer components;
        private Button butCancel;
        private Button butOk;
        private TabControl tabPrefs;
        private TabPage tabPageGeneral;
        private TabPage tabPageAffil;
        private TabPage tabPagePrint;
        private CheckBox cbSaveAfterRound;
        private CheckBox cbLoadLast;
        private PictureBox bmpLogo;
        private Button butBrowse;
        private Label lblLogoPath;
        private ComboBox cbDivision;
        private ComboBox cbClubs;
        private Label label1;
        private Label label2;
        private OpenFileDialog openFileDialog;
        private CheckBox cbNamesUppercase;
        private CheckBox chkAutosave;
        private NumericUpDown numAutosave;
        private Label label3;
        private TextBox txtTournPath;
        private Button butBrowseDir;
        private Label label5;
        private FolderBrowserDialog folderBrowserDialog;
        private Label label4;
        private ComboBox cbCountry;
        private RadioButton rbLogoCustom;
        private RadioButton rbLogoFT;
        private Label label6;
        private RadioButton rbLogoNone;
        private Label label7;
        private ComboBox cbAuths;
        private Label label8;
        private ComboBox cbLanguage;
        private RadioButton rbLogoFIE;
        private CheckBox chkSkipLogin;
        private CheckBox chkDontShowPrintDialog;
        private TabPage tabMemCheck;
        private Label label9;
        private CheckBox chkSyncClubs;
        private CheckBox chkSyncBirthdate;
        private CheckBox chkSyncCountry;
        private CheckBox chkSyncGender;
        private CheckBox chkSyncName;
        private CheckBox chkSyncRatings;
        private CheckBox chkSyncDivs;
    }
}
