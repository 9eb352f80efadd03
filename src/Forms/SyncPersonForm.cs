/*
 * Shows a person held in the program next to an external record of the same person and lets the
 * user pick, field by field, which value to keep. The constructor fills one SyncItemControl per
 * scalar field. It lists both values only for fields named in fieldsToSync and shows the internal
 * value alone otherwise. It then adds a SyncRatingControl per authority for weapon and referee
 * ratings and sizes the form to the ratings shown. The person objects captured by the constructor
 * are the shared state: butOk_Click checks which controls kept the external value, writes those
 * into m_ftPer, then runs SaveWeaponRatings and SaveRefRatings. Cancel, after a confirmation,
 * closes without writing anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;
using ValneTix.UI.Forms.DBSync;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Form for synchronizing a person record.
    /// </summary>
    internal class SyncPersonForm : Form
    {
    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uow"> The UoW context </param>
        /// <param name="ftPer"> FT person info </param>
        /// <param name="extPer"> External person info </param>
        /// <param name="fieldsToSync"> The sync fields to display </param>
        /// <param name="perSync"> The person synchronizer </param>
        /// <param name="clubMap"> The map of clubs </param>
        public SyncPersonForm(IUnitOfWork uow, Person ftPer, ExternalPerson extPer, IEnumerable<PersonSyncFields> fieldsToSync, 
                              PersonSynchronizer perSync, IDictionary<long, FencingClub> clubMap)
        {
            // The unit of work is kept for rating creation in SaveWeaponRatings; the constructor
            // also passes the parameter directly to the division and country lookups below.
            m_uow = uow;
            m_ftPer = ftPer;
            m_extPer = extPer;
            // Resolved once here and handed to every weapon rating factory Create call made when
            // OK is clicked.
            m_authRep = IoC.Resolve<IAuthorityRepository>();

            // Must run before anything below, since it creates the sic controls, ratingsPanel,
            // flowPanel and panelBottom that the constructor fills and measures.
            InitializeComponent();
	        FontFixer.FixFonts(this);
            // Layout stays suspended across all the Set calls, rating control additions and height
            // changes until ResumeLayout at the end, so the panels lay out once with their final
            // sizes.
            this.SuspendLayout();
            {
                // Given/First name. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.FirstName))
                {
                    // SetItemsToSync lists the external value first and selects it, so unless the
                    // user picks the second entry, OK copies the external first name. A null or
                    // empty value on either side shows the control's MissingText instead.
                    this.sicFirst.SetItemsToSync(extPer.FirstName, ftPer.FirstName, null);
                }
                else
                {
                    // With a single value the selection list is hidden, which makes
                    // ExternalSelected false, so OK never touches this field.
                    this.sicFirst.SetItemNoSync(ftPer.FirstName);
                }

                // Family/Last name. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.LastName))
                {
                    this.sicLast.SetItemsToSync(extPer.LastName, ftPer.LastName, null);
                }
                else
                {
                    this.sicLast.SetItemNoSync(ftPer.LastName);
                }

                // Middle name. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.MiddleName))
                {
                    this.sicMiddle.SetItemsToSync(extPer.MiddleName, ftPer.MiddleName, null);
                }
                else
                {
                    this.sicMiddle.SetItemNoSync(ftPer.MiddleName);
                }

                // Suffix. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Suffix))
                {
                    this.sicSuffix.SetItemsToSync(extPer.Suffix, ftPer.Suffix, null);
                }
                else
                {
                    this.sicSuffix.SetItemNoSync(ftPer.Suffix);
                }

                // Nickname. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.NickName))
                {
                    this.sicNick.SetItemsToSync(extPer.NickName, ftPer.NickName, null);
                }
                else
                {
                    this.sicNick.SetItemNoSync(ftPer.NickName);
                }

                // Gender. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Gender) && extPer.IsMale != null)
                {
                    // Offered only when the external side knows the gender; a null external IsMale
                    // falls to the single-value branch, so no external gender is shown for it.
                    this.sicGender.SetItemsToSync(extPer.IsMale == true ? Strings.General_Male : Strings.General_Female, 
                                                  ftPer.IsMale ? Strings.General_Male : Strings.General_Female,
                                                  null);
                }
                else
                {
                    this.sicGender.SetItemNoSync(ftPer.IsMale ? Strings.General_Male : Strings.General_Female);
                }

                // Handedness. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Handedness) && extPer.IsLeftHanded != null)
                {
                    // Same rule as gender: a null external IsLeftHanded leaves only the internal
                    // handedness on show.
                    this.sicHand.SetItemsToSync(extPer.IsLeftHanded == true ? Strings.General_Left : Strings.General_Right, 
                                               ftPer.IsLeftHanded ? Strings.General_Left : Strings.General_Right,
                                               null);
                }
                else
                {
                    this.sicHand.SetItemNoSync(ftPer.IsLeftHanded ? Strings.General_Left : Strings.General_Right);
                }

                // Birth date. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.BirthDate))
                {
                    // A missing date on either side is replaced here by General_Unknown before
                    // SetItemsToSync sees it.
                    this.sicBirthdate.SetItemsToSync(extPer.BirthDate?.ToShortDateString() ?? Strings.General_Unknown, 
                                                     ftPer.BirthDate?.ToShortDateString() ?? Strings.General_Unknown,
                                                     null);
                }
                else
                {
                    this.sicBirthdate.SetItemNoSync(ftPer.BirthDate?.ToShortDateString() ?? Strings.General_Unknown);
                }

                // Club 1. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Club1))
                {
                    FencingClub extClub = null;
                    // An external club ID absent from clubMap leaves extClub null, so the external
                    // entry shows MissingText and carries a null ExternalObj; keeping that entry
                    // sets Club1 to null on OK.
                    if (clubMap.ContainsKey(extPer.Club1ID))
                    {
                        extClub = clubMap[extPer.Club1ID];
                    }

                    // The club object itself is stored as ExternalObj because butOk_Click assigns
                    // the object, not the displayed name.
                    this.sicClub1.SetItemsToSync(extClub != null ? extClub.Name : null,
                                                 ftPer.Club1 != null ? ftPer.Club1.Name : null, extClub);
                }
                else
                {
                    this.sicClub1.SetItemNoSync(ftPer.Club1 != null ? ftPer.Club1.Name : null);
                }

                // Club 2. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Club2))
                {
                    FencingClub extClub2 = null;
                    if (clubMap.ContainsKey(extPer.Club2ID))
                    {
                        extClub2 = clubMap[extPer.Club2ID];
                    }

                    // Same as club 1, keyed by Club2ID; an unmapped ID likewise leads to Club2
                    // being set to null if the external entry is kept.
                    this.sicClub2.SetItemsToSync(extClub2 != null ? extClub2.Name : null,
                                                 ftPer.Club2 != null ? ftPer.Club2.Name : null, extClub2);
                }
                else
                {
                    this.sicClub2.SetItemNoSync(ftPer.Club2 != null ? ftPer.Club2.Name : null);
                }

                // Division. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Division))
                {
                    // The external division is looked up from its authority division abbreviation
                    // within the same unit of work; a failed lookup gives null, displayed as
                    // MissingText, and keeping it sets Division to null on OK.
                    Division extDiv = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(uow, extPer.AuthDivAbbr);
                    this.sicDivision.SetItemsToSync(extDiv != null ? extDiv.Name : null,
                                                    ftPer.Division != null ? ftPer.Division.Name : null, extDiv);
                }
                else
                {
                    this.sicDivision.SetItemNoSync(ftPer.Division != null ? ftPer.Division.Name : null);
                }

                // Country. Display always, but sync only if required.
                if (fieldsToSync.Contains(PersonSyncFields.Country))
                {
                    // Countries are shown and matched by abbreviation, not name; as with division,
                    // a null lookup result becomes a null Country if the external entry is kept.
                    Country extCountry = IoC.Resolve<ICountryRepository>().GetByAbbr(uow, extPer.CountryAbbr);
                    this.sicCountry.SetItemsToSync(extCountry != null ? extCountry.Abbreviation : null,
                                                   ftPer.Country != null ? ftPer.Country.Abbreviation : null, extCountry);
                }
                else
                {
                    this.sicCountry.SetItemNoSync(ftPer.Country != null ? ftPer.Country.Abbreviation : null);
                }

                //-------------------------------------------------------
                // Rating lists need more work. 
                // First we need to put together all the ratings we will show.
                //-------------------------------------------------------
                int iNumRatings = 0; 

                // Weapon ratings.
                {
                    // Create a list of authorities that have ratings for either side.
                    IEnumerable<Authority> authsToShow = perSync.InternalWeapRatings.Keys.Union(perSync.ExternalWeapRatings.Keys);

                    // Union removes duplicates, so an authority rated on both sides gets one
                    // control, not two.
                    foreach (Authority auth in authsToShow)
                    {
                        // Create the control.
                        SyncRatingControl ctrlRat = new SyncRatingControl(auth, isRef: false);
                        // SaveWeaponRatings and SaveRefRatings later find these controls only by
                        // walking ratingsPanel.Controls, so every rating control must be added
                        // here.
                        this.ratingsPanel.Controls.Add(ctrlRat);

                        // The authority abbreviation fills the format placeholder in the localized
                        // title.
                        ctrlRat.Title = string.Format(Strings.SyncPersonForm_WeaponRatings, auth.Abbreviation);

                        // Show all the ratings if we are syncing this auth. Show no way to override otherwise,
                        // by only showing the FT ratings.
                        if (fieldsToSync.Contains(PersonSyncFields.WeaponRating))
                        {
                            // The internal ratings are cast to the base Rating type to match the
                            // parameter, while the external ratings are passed as the synchronizer
                            // holds them.
                            ctrlRat.SetRatingsToSync(perSync.InternalWeapRatings[auth].Cast<Rating>(),
                                                     perSync.ExternalWeapRatings[auth]);
                        }
                        else
                        {
                            // Only the internal ratings are handed over in this branch; the
                            // external ones for this authority are not given to the control.
                            ctrlRat.SetRatingsNoSync(perSync.InternalWeapRatings[auth].Cast<Rating>());
                        }

                        // Counts weapon controls; the referee loop adds to the same counter, and
                        // the total sets the ratings panel height.
                        iNumRatings++;
                    }
                }

                // Referee ratings.
                {
                    // Create a list of authorities that have ratings for either side.
                    IEnumerable<Authority> authsToShow = perSync.InternalRefRatings.Keys.Union(perSync.ExternalRefRatings.Keys);

                    // isRef distinguishes these from the weapon controls that share ratingsPanel;
                    // the two save methods split the controls by IsRefRating.
                    foreach (Authority auth in authsToShow)
                    {
                        // Create the control.
                        SyncRatingControl ctrlRat = new SyncRatingControl(auth, isRef: true);
                        this.ratingsPanel.Controls.Add(ctrlRat);

                        ctrlRat.Title = string.Format(Strings.SyncPersonForm_RefereeRatings, auth.Abbreviation);

                        // Show all the ratings if we are syncing this auth. Show no way to override otherwise,
                        // by only showing the FT ratings.
                        if (fieldsToSync.Contains(PersonSyncFields.RefRating))
                        {
                            // Gated by RefRating in fieldsToSync, independently of the
                            // WeaponRating flag used for the weapon controls.
                            ctrlRat.SetRatingsToSync(perSync.InternalRefRatings[auth].Cast<Rating>(),
                                                     perSync.ExternalRefRatings[auth]);
                        }
                        else
                        {
                            ctrlRat.SetRatingsNoSync(perSync.InternalRefRatings[auth].Cast<Rating>());
                        }

                        // Worked sizing: 2 weapon authorities plus 3 referee authorities give 5,
                        // capped at 4, so ratingsPanel is 4 * 42 = 168 pixels tall and flowPanel
                        // ends 4 pixels below it; with no ratings the panel height is 0. The form
                        // height then adds panelBottom, the caption and a border on top and
                        // bottom.
                        iNumRatings++;
                    }
                }

                //-------------------------------------------------------
                // Adjust the size of the various controls based on the number
                // of ratings that we're going to show. 
                //-------------------------------------------------------

                // Ratings panel takes 42 pixels per rating (max of 4 shown).
                this.ratingsPanel.Height = Math.Min(iNumRatings, 4) * 42;

                // Flow panel gets extra 4 pixels below rating panel to land right against buttons.
                this.flowPanel.Height = this.ratingsPanel.Bottom + 4; 

                // Adjust the size of the form to fit.
                this.Height = this.flowPanel.Bottom + this.panelBottom.Height 
                              + SystemInformation.CaptionHeight 
                              + SystemInformation.BorderSize.Height * 2;
            }
            // Applies the suspended layout now that every child control and height has its final
            // value.
            this.ResumeLayout();
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// OK clicked.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            //-----------------------------------------------------------------
            // Overwrite any data elements requested by the user.
            //-----------------------------------------------------------------
            if (this.sicFirst.ExternalSelected)
            {
                // Each field is copied only when its control lists both values and the first
                // (external) entry is selected; controls set up with one value report false.
                m_ftPer.FirstName = m_extPer.FirstName;
            }

            if (this.sicLast.ExternalSelected)
            {
                m_ftPer.LastName = m_extPer.LastName;
            }

            if (this.sicMiddle.ExternalSelected)
            {
                m_ftPer.MiddleName = m_extPer.MiddleName;
            }

            if (this.sicNick.ExternalSelected)
            {
                m_ftPer.NickName = m_extPer.NickName;
            }

            if (this.sicSuffix.ExternalSelected)
            {
                m_ftPer.Suffix = m_extPer.Suffix;
            }

            if (this.sicGender.ExternalSelected)
            {
                // IsMale is a plain bool on Person but nullable on ExternalPerson; since the
                // constructor offers this choice only for a non-null external value, the fallback
                // of true only covers the type conversion.
                m_ftPer.IsMale = m_extPer.IsMale ?? true;
            }

            if (this.sicHand.ExternalSelected)
            {
                // Same conversion for handedness, with false (right-handed) as the fallback for a
                // null external value.
                m_ftPer.IsLeftHanded = m_extPer.IsLeftHanded ?? false;
            }

            if (this.sicBirthdate.ExternalSelected)
            {
                // Birth date is nullable on both sides, so keeping a missing external date, shown
                // as Unknown, overwrites the internal date with null.
                m_ftPer.BirthDate = m_extPer.BirthDate;
            }

            if (this.sicClub1.ExternalSelected)
            {
                // The club comes from ExternalObj, not m_extPer; the as cast yields null for a
                // club not found in clubMap, which clears Club1.
                m_ftPer.Club1 = this.sicClub1.ExternalObj as FencingClub;
            }

            if (this.sicClub2.ExternalSelected)
            {
                m_ftPer.Club2 = this.sicClub2.ExternalObj as FencingClub;                
            }

            if (this.sicDivision.ExternalSelected)
            {
                // Division and country likewise take the object looked up in the constructor, so
                // no lookup is repeated here.
                m_ftPer.Division = this.sicDivision.ExternalObj as Division;
            }

            if (this.sicCountry.ExternalSelected)
            {
                m_ftPer.Country = this.sicCountry.ExternalObj as Country;
            }

            //-----------------------------------------------------------------
            // Overwrite any ratings requested by the user.
            //-----------------------------------------------------------------
            SaveWeaponRatings();
            // Ratings are saved after the scalar fields; if any step throws, the assignments
            // already made to m_ftPer stay and DialogResult is not set, so the dialog stays open.
            SaveRefRatings();

            // Setting DialogResult closes the modal dialog and reports OK to the caller; being
            // last, it happens only after every write has completed.
            this.DialogResult = DialogResult.OK;
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Cancel clicked.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            // Verify that the user really wants to cancel.
            if (UIUtil.ShowYesNoPrompt(Strings.SyncPersonForm_CancelConfirm, Strings.General_Cancel, true))
            {
                // butCancel is also the form's CancelButton, so Esc comes here too; with
                // ControlBox off there is no close box, and declining the prompt leaves the dialog
                // open with nothing written.
                this.DialogResult = DialogResult.Cancel;
            }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the weapon ratings selected bt the user.
        /// </summary>
        private void SaveWeaponRatings()
        {
            // Walks every control in ratingsPanel; all of them are the SyncRatingControls added by
            // the constructor, so the foreach cast holds. Referee controls are passed over here.
            foreach(SyncRatingControl ctrl in this.ratingsPanel.Controls)
            {
                // Controls with no external choice selected are skipped before the factory lookup.
                if (!ctrl.IsRefRating && ctrl.AnyExternalSelected)
                {
                    // The factory depends on the control's authority. When it is null, weapons
                    // with an external value are left unchanged, while weapons whose external
                    // value is null are still cleared.
                    IWeaponRatingFactory weapFact = AuthDataFactory.GetAuthData(ctrl.RatingAuth).WeaponRatingFactory;

                    // Foil
                    if (ctrl.ExternalFoilSelected)
                    {
                        // If the external side is selected but has no rating for this weapon, the
                        // internal rating for that authority is cleared rather than kept. Epee and
                        // saber below follow the same three-way pattern.
                        if (ctrl.ExternalFoil == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearWeaponRating(Weapon.Foil, ctrl.RatingAuth);
                        }
                        else if (weapFact != null)
                        {
                            // The factory builds the rating from the weapon, the external rating
                            // value, the unit of work and the authority repository;
                            // SetWeaponRating then stores it on the person.
                            WeaponRating rat = weapFact.Create(Weapon.Foil, ctrl.ExternalFoil.Value, m_uow, m_authRep);
                            m_ftPer.SetWeaponRating(rat);
                        }
                    }

                    // Epee
                    if (ctrl.ExternalEpeeSelected)
                    {
                        if (ctrl.ExternalEpee == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearWeaponRating(Weapon.Epee, ctrl.RatingAuth);
                        }
                        else if (weapFact != null)
                        {
                            WeaponRating rat = weapFact.Create(Weapon.Epee, ctrl.ExternalEpee.Value, m_uow, m_authRep);
                            m_ftPer.SetWeaponRating(rat);
                        }
                    }

                    // Saber
                    if (ctrl.ExternalSaberSelected)
                    {
                        if (ctrl.ExternalSaber == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearWeaponRating(Weapon.Saber, ctrl.RatingAuth);
                        }
                        else if (weapFact != null)
                        {
                            WeaponRating rat = weapFact.Create(Weapon.Saber, ctrl.ExternalSaber.Value, m_uow, m_authRep);
                            m_ftPer.SetWeaponRating(rat);
                        }
                    }
                }
            }
        }

    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the referee ratings selected bt the user.
        /// </summary>
        private void SaveRefRatings()
        {
            // Mirror of SaveWeaponRatings for the controls flagged as referee ratings.
            foreach(SyncRatingControl ctrl in this.ratingsPanel.Controls)
            {
                if (ctrl.IsRefRating && ctrl.AnyExternalSelected)
                {
                    // A null referee factory likewise skips creating ratings but not clearing
                    // them.
                    IRefRatingFactory refFact = AuthDataFactory.GetAuthData(ctrl.RatingAuth).RefRatingFactory;

                    // Foil
                    if (ctrl.ExternalFoilSelected)
                    {
                        if (ctrl.ExternalFoil == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearRefRating(Weapon.Foil, ctrl.RatingAuth);
                        }
                        else if (refFact != null)
                        {
                            // Referee ratings are created from the weapon, the value and the
                            // control's authority, without the unit of work or authority
                            // repository used for weapon ratings.
                            RefRating rat = refFact.Create(Weapon.Foil, ctrl.ExternalFoil.Value, ctrl.RatingAuth);
                            m_ftPer.SetRefRating(rat);
                        }
                    }

                    // Epee
                    if (ctrl.ExternalEpeeSelected)
                    {
                        if (ctrl.ExternalEpee == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearRefRating(Weapon.Epee, ctrl.RatingAuth);
                        }
                        else if (refFact != null)
                        {
                            RefRating rat = refFact.Create(Weapon.Epee, ctrl.ExternalEpee.Value, ctrl.RatingAuth);
                            m_ftPer.SetRefRating(rat);
                        }
                    }

                    // Saber
                    if (ctrl.ExternalSaberSelected)
                    {
                        if (ctrl.ExternalSaber == null)
                        {
                            // Leave the UI rating as unknown.
                            m_ftPer.ClearRefRating(Weapon.Saber, ctrl.RatingAuth);
                        }
                        else if (refFact != null)
                        {
                            RefRating rat = refFact.Create(Weapon.Saber, ctrl.ExternalSaber.Value, ctrl.RatingAuth);
                            m_ftPer.SetRefRating(rat);
                        }
                    }
                }
            }
        }


    //--------------------------------------------------------------------------------------
        /// <summary>
        /// Dispose of resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; base.Dispose then
            // disposes the form's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncPersonForm));
            this.label1 = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.sicFirst = new ValneTix.UI.Forms.SyncItemControl();
            this.sicMiddle = new ValneTix.UI.Forms.SyncItemControl();
            this.sicNick = new ValneTix.UI.Forms.SyncItemControl();
            this.sicLast = new ValneTix.UI.Forms.SyncItemControl();
            this.sicSuffix = new ValneTix.UI.Forms.SyncItemControl();
            this.sicGender = new ValneTix.UI.Forms.SyncItemControl();
            this.sicHand = new ValneTix.UI.Forms.SyncItemControl();
            this.sicBirthdate = new ValneTix.UI.Forms.SyncItemControl();
            this.sicClub1 = new ValneTix.UI.Forms.SyncItemControl();
            this.sicClub2 = new ValneTix.UI.Forms.SyncItemControl();
            this.sicDivision = new ValneTix.UI.Forms.SyncItemControl();
            this.sicCountry = new ValneTix.UI.Forms.SyncItemControl();
            this.ratingsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.flowPanel.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // flowPanel
            // 
            this.flowPanel.Controls.Add(this.sicFirst);
            this.flowPanel.Controls.Add(this.sicMiddle);
            this.flowPanel.Controls.Add(this.sicNick);
            this.flowPanel.Controls.Add(this.sicLast);
            this.flowPanel.Controls.Add(this.sicSuffix);
            this.flowPanel.Controls.Add(this.sicGender);
            this.flowPanel.Controls.Add(this.sicHand);
            this.flowPanel.Controls.Add(this.sicBirthdate);
            this.flowPanel.Controls.Add(this.sicClub1);
            this.flowPanel.Controls.Add(this.sicClub2);
            this.flowPanel.Controls.Add(this.sicDivision);
            this.flowPanel.Controls.Add(this.sicCountry);
            this.flowPanel.Controls.Add(this.ratingsPanel);
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Name = "flowPanel";
            // 
            // sicFirst
            // 
            this.sicFirst.LabelText = "First name:";
            this.sicFirst.LabelWidth = 75;
            resources.ApplyResources(this.sicFirst, "sicFirst");
            this.sicFirst.MissingText = "";
            this.sicFirst.Name = "sicFirst";
            // 
            // sicMiddle
            // 
            this.sicMiddle.LabelText = "Middle:";
            this.sicMiddle.LabelWidth = 55;
            resources.ApplyResources(this.sicMiddle, "sicMiddle");
            this.sicMiddle.MissingText = "";
            this.sicMiddle.Name = "sicMiddle";
            // 
            // sicNick
            // 
            this.sicNick.LabelText = "Nickname:";
            this.sicNick.LabelWidth = 75;
            resources.ApplyResources(this.sicNick, "sicNick");
            this.sicNick.MissingText = "";
            this.sicNick.Name = "sicNick";
            // 
            // sicLast
            // 
            this.sicLast.LabelText = "Last name:";
            this.sicLast.LabelWidth = 75;
            resources.ApplyResources(this.sicLast, "sicLast");
            this.sicLast.MissingText = "";
            this.sicLast.Name = "sicLast";
            // 
            // sicSuffix
            // 
            this.sicSuffix.LabelText = "Suffix:";
            this.sicSuffix.LabelWidth = 55;
            resources.ApplyResources(this.sicSuffix, "sicSuffix");
            this.sicSuffix.MissingText = "";
            this.sicSuffix.Name = "sicSuffix";
            // 
            // sicGender
            // 
            this.sicGender.LabelText = "Gender:";
            this.sicGender.LabelWidth = 75;
            resources.ApplyResources(this.sicGender, "sicGender");
            this.sicGender.MissingText = "Unknown";
            this.sicGender.Name = "sicGender";
            // 
            // sicHand
            // 
            this.sicHand.LabelText = "Handedness:";
            this.sicHand.LabelWidth = 90;
            resources.ApplyResources(this.sicHand, "sicHand");
            this.sicHand.MissingText = "Unknown";
            this.sicHand.Name = "sicHand";
            // 
            // sicBirthdate
            // 
            this.sicBirthdate.LabelText = "Birthdate:";
            this.sicBirthdate.LabelWidth = 75;
            resources.ApplyResources(this.sicBirthdate, "sicBirthdate");
            this.sicBirthdate.MissingText = "Unknown";
            this.sicBirthdate.Name = "sicBirthdate";
            // 
            // sicClub1
            // 
            this.sicClub1.LabelText = "Primary club:";
            this.sicClub1.LabelWidth = 110;
            resources.ApplyResources(this.sicClub1, "sicClub1");
            this.sicClub1.MissingText = "";
            this.sicClub1.Name = "sicClub1";
            // 
            // sicClub2
            // 
            this.sicClub2.LabelText = "Secondary club:";
            this.sicClub2.LabelWidth = 110;
            resources.ApplyResources(this.sicClub2, "sicClub2");
            this.sicClub2.MissingText = "";
            this.sicClub2.Name = "sicClub2";
            // 
            // sicDivision
            // 
            this.sicDivision.LabelText = "Division:";
            this.sicDivision.LabelWidth = 110;
            resources.ApplyResources(this.sicDivision, "sicDivision");
            this.sicDivision.MissingText = "";
            this.sicDivision.Name = "sicDivision";
            // 
            // sicCountry
            // 
            this.sicCountry.LabelText = "Country:";
            this.sicCountry.LabelWidth = 75;
            resources.ApplyResources(this.sicCountry, "sicCountry");
            this.sicCountry.MissingText = "";
            this.sicCountry.Name = "sicCountry";
            // 
            // ratingsPanel
            // 
            resources.ApplyResources(this.ratingsPanel, "ratingsPanel");
            this.ratingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ratingsPanel.Name = "ratingsPanel";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.butCancel);
            this.panelBottom.Controls.Add(this.butOk);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // SyncPersonForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.ControlBox = false;
            this.Controls.Add(this.flowPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncPersonForm";
            this.flowPanel.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Unit of work passed to the constructor and reused by the weapon rating factory when OK
        /// is clicked.
        /// </summary>
        private IUnitOfWork m_uow;
        /// <summary>
        /// Resolved from the IoC container in the constructor rather than passed in.
        /// </summary>
        private IAuthorityRepository m_authRep;

        /// <summary>
        /// Internal person that OK writes into; Cancel leaves it as it was.
        /// </summary>
        private Person m_ftPer;
        /// <summary>
        /// External person read for the scalar values on OK; clubs, division and country instead
        /// come from each control's ExternalObj.
        /// </summary>
        private ExternalPerson m_extPer;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// The sic fields are filled by the constructor and read by butOk_Click; their order on
        /// screen comes from the order they are added to flowPanel in InitializeComponent, not from
        /// this list.
        /// </summary>
        private SyncItemControl sicFirst;
        private SyncItemControl sicMiddle;
        private SyncItemControl sicNick;
        private SyncItemControl sicLast;
        private SyncItemControl sicSuffix;
        private SyncItemControl sicGender;
        private SyncItemControl sicHand;
        private SyncItemControl sicBirthdate;
        private SyncItemControl sicClub1;
        private SyncItemControl sicClub2;
        private SyncItemControl sicDivision;
        private SyncItemControl sicCountry;
        private System.Windows.Forms.Panel panelBottom;
        /// <summary>
        /// Holds only SyncRatingControl children, added at run time by the constructor; both save
        /// methods rely on that when casting in their foreach loops.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel ratingsPanel;
    }
}
