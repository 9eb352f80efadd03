/*
 * Fills a fixed-size confirmation dialog with the details of a checked-in individual, team or
 * referee, then collapses the rows that do not apply. Competitors go through the visitor:
 * AcceptVisitor dispatches to VisitIndividual or VisitTeam, which fill one panel, hide unused rows
 * with HideAndShiftControlsBelow, shrink that panel and return how many rows they hid. The
 * constructor then shrinks the form and lifts the message and buttons by the same amount. Referees
 * take a separate constructor that does all of this inline. For competitors only, a second form
 * can be shown on a non-primary screen, and it is closed and disposed when this dialog closes.
 */
using System.Windows.Forms;

using ValneTix.Model.Core;
using System.Linq;
using ValneTix.Presenters;
using System.Text;
using System.Drawing;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Used to confirm the details of a fencer or referee that has just been
    /// checked in by the user.
    /// </summary>
    public partial class ConfirmCheckInForm : Form, ICompetitorVisitor
    {
        /// <summary>
        /// Height in pixels of one label row; every control shift, panel shrink and form shrink
        /// moves by this amount per hidden row.
        /// </summary>
        const int kRowHeight = 22;

        /// <summary>
        /// Competitor handed to the dual-screen form; null for a referee, which makes ShowDSD
        /// return without showing anything.
        /// </summary>
        Competitor m_comp;
        /// <summary>
        /// Form shown on the secondary screen, or null when none is open.
        /// </summary>
        DualScreenConfirmCheckInForm m_dsdForm;

        /// <summary>
        /// Initializes the dialog's controls.
        /// </summary>
        /// <param name="c">The person to show the information of.</param>
        /// <param name="bShowOnDSD">Whether or not to show this dialog on the dual screen.</param>
        public ConfirmCheckInForm(Competitor c, bool bShowOnDSD)
        {
            m_comp = c;

            // The controls must exist before the visitor writes into them, so this has to run
            // first.
            InitializeComponent();
            FontFixer.FixFonts(this);
            // The visit methods return the hidden-row count boxed as object, hence the cast.
            int numHiddenRows = (int)c.AcceptVisitor(this);

            // numHiddenRows counts the hidden rows, each 22 pixels, so hiding two rows gives a
            // height of 336 - 44 = 292.
            Height = 336 - kRowHeight * numHiddenRows;
            // The message label and the buttons sit on the form outside the panels, so
            // HideAndShiftControlsBelow never moves them and they are lifted here instead.
            lblToCorrect.Top -= kRowHeight * numHiddenRows;
            butCancel.Top -= kRowHeight * numHiddenRows;
            butOk.Top -= kRowHeight * numHiddenRows;

            if (bShowOnDSD)
                ShowDSD();
        }
        /// <summary>
        /// Referees are not competitors, so this path fills panelReferee directly instead of going
        /// through the visitor. Only the division row can be hidden, giving a form height of 336 or
        /// 314.
        /// </summary>
        public ConfirmCheckInForm(Referee r)
        {
            m_comp = null;

            InitializeComponent();

            lblName.Text = NameBuilder.MakeLongName(r.Person);

            panelInd.Visible = false;
            panelTeam.Visible = false;
            panelReferee.Visible = true;

            // A missing first club reads as unattached, a missing second club as none.
            lblRefClub1.Text = r.Club1 != null ? r.Club1.Name : Properties.Strings.General_Unattached;
            lblRefClub2.Text = r.Club2 != null ? r.Club2.Name : Properties.Strings.General_None;

            IAuthorityData authData = AuthDataFactory.GetAuthData(r.ParentTournament.Authority);
            int numHiddenRows = 0;
            if (authData.HasDivisions)
                lblRefDiv.Text = r.Division != null ? r.Division.Name : "";
            else
            {
                HideAndShiftControlsBelow(this.panelReferee, label16, lblRefDiv);
                ++numHiddenRows;
            }

            lblRefCountry.Text = r.Country != null ? r.Country.Name : "";

            // Each weapon rating is shown separately; a null rating shows the unrated text rather
            // than a blank.
            if (r.FoilRating == null)
                lblRefFoil.Text = Properties.Strings.General_Unrated;
            else
                lblRefFoil.Text = r.FoilRating.ToString();

            if (r.EpeeRating == null)
                lblRefEpee.Text = Properties.Strings.General_Unrated;
            else
                lblRefEpee.Text = r.EpeeRating.ToString();

            if (r.SaberRating == null)
                lblRefSaber.Text = Properties.Strings.General_Unrated;
            else
                lblRefSaber.Text = r.SaberRating.ToString();

            this.lblToCorrect.Text = Properties.Strings.ConfirmCheckInForm_IncorrectInfo;

            panelReferee.Height -= kRowHeight * numHiddenRows;

            Height = 336 - kRowHeight * numHiddenRows;
            lblToCorrect.Top -= kRowHeight * numHiddenRows;
            butCancel.Top -= kRowHeight * numHiddenRows;
            butOk.Top -= kRowHeight * numHiddenRows;
        }
        #region ICompetitorVisitor Members

        /// <summary>
        /// Fills panelInd. Up to three rows can be hidden: division when the authority has no
        /// divisions, rating when it has no weapon rating factory, and rank when the event's
        /// seeding has no primary point list. Hiding all three gives a form height of 336 - 66 =
        /// 270.
        /// </summary>
        public object VisitIndividual(Individual ind, params object[] args)
        {
            IndividualEvent e = ind.ParentEvent;

            lblName.Text = NameBuilder.MakeLongName(ind.Fencer);

            panelInd.Visible = true;
            panelTeam.Visible = false;
            panelReferee.Visible = false;

            {
                // A birth date of 1 January is taken as a year-only entry: 1 January 1990 switches
                // the caption to the birth-year text and shows 1990. Any other date uses the
                // current culture's short date pattern, and a null date shows as unknown.
                if ((ind.Fencer.BirthDate != null) && (ind.Fencer.BirthDate.Value.Month == 1) && (ind.Fencer.BirthDate.Value.Day == 1))
                {
                    lblBirth.Text = Properties.Strings.ConfirmCheckInForm_Birthyear;
                    lblIndBirthdate.Text = ind.Fencer.BirthDate.Value.Year.ToString();
                }
                else
                    lblIndBirthdate.Text = ind.Fencer.BirthDate != null ?
                                            ind.Fencer.BirthDate.Value.ToString("d") :
                                            Properties.Strings.General_Unknown;
            }
            lblIndClub1.Text = ind.Club1 != null ? ind.Club1.Name : Properties.Strings.General_Unattached;
            lblIndClub2.Text = ind.Club2 != null ? ind.Club2.Name : Properties.Strings.General_None;

            IAuthorityData authData = AuthDataFactory.GetAuthData(e.Authority);

            int numHiddenRows = 0;
            if (authData.HasDivisions)
                lblIndDivision.Text = ind.Division != null ? ind.Division.Name : "";
            else
            {
                HideAndShiftControlsBelow(this.panelInd, label6, lblIndDivision);
                ++numHiddenRows;
            }

            lblIndCountry.Text = ind.Country != null ? ind.Country.Name : "";

            // The unrated text comes from the authority's rating factory, not from the general
            // strings used for referees.
            if (authData.WeaponRatingFactory != null)
            {
                WeaponRating r = ind.RatingInEvent;
                if (r == null)
                    lblRating.Text = authData.WeaponRatingFactory.UnratedStr;
                else
                    lblRating.Text = r.ToString();
                    
            }
            else
            {
                HideAndShiftControlsBelow(this.panelInd, this.label8, lblRating);
                ++numHiddenRows;
            }

            if (e.SeedStrategy.PrimaryPointList != null)
            {
                lblRankTitle.Text = string.Format(Properties.Strings.ConfirmCheckInForm_PointListRank, e.SeedStrategy.PrimaryPointList.Abbreviation);
                // Ranks below 0.001 count as unranked, so 0 shows the unranked text while 12 shows
                // 12.
                lblRank.Text = (ind.PrimaryRankInEvent < 0.001f) ? 
                                    Properties.Strings.General_Unranked : 
                                    ind.PrimaryRankInEvent.ToString();
            }
            else
            {
                HideAndShiftControlsBelow(panelInd, lblRankTitle, lblRank);
                ++numHiddenRows;
            }

            // Shrinking the panel removes the empty space left at its bottom once the lower rows
            // have moved up.
            panelInd.Height -= kRowHeight * numHiddenRows;

            return numHiddenRows;
        }

        /// <summary>
        /// Fills panelTeam; only the division row can be hidden, so this returns 0 or 1.
        /// </summary>
        public object VisitTeam(Team t, params object[] args)
        {
            TeamEvent e = t.ParentEvent;

            lblName.Text = t.Name;

            panelInd.Visible = false;
            panelTeam.Visible = true;
            panelReferee.Visible = false;

            lblTeamClub.Text = t.Club1 != null ? t.Club1.Name : Properties.Strings.General_Unattached;

            IAuthorityData authData = AuthDataFactory.GetAuthData(e.Authority);

            int numHiddenRows = 0;
            if (authData.HasDivisions)
                this.lblTeamDiv.Text = t.Division != null ? t.Division.Name : "";
            else
            {
                HideAndShiftControlsBelow(panelTeam, label11, lblTeamDiv);
                ++numHiddenRows;
            }

            this.lblTeamCountry.Text = t.Country != null ? t.Country.Name : "";

            this.lblCaptain.Text = t.Captain;

            StringBuilder builder = new StringBuilder();

            // Fencers
            foreach (var p in t.GetAllPeople())
            {
                // Each person goes on its own line, so the fencer label ends with a trailing line
                // break.
                builder.AppendLine(NameBuilder.MakeLongName(p));
            }

            this.lblTeamFencers.Text = builder.ToString(); 

            panelTeam.Height -= kRowHeight * numHiddenRows;

            return numHiddenRows;
        }
        #endregion

        /// <summary>
        /// Closes the secondary-screen form together with this dialog so it is not left open
        /// afterwards.
        /// </summary>
        private void ConfirmCheckInForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dsdForm != null)
                CloseDSD();
        }

        private void ShowDSD()
        {
            if (m_comp == null)
                return;

            // Uses the first screen that is not primary; with a single monitor nothing is shown.
            Screen dsdScreen = Screen.AllScreens.FirstOrDefault(s => { return !s.Primary; });
            if (dsdScreen != null)
            {
                // This check keeps repeated calls from opening a second copy of the form.
                if (m_dsdForm == null)
                {
                    m_dsdForm = new DualScreenConfirmCheckInForm(m_comp, dsdScreen);
                    m_dsdForm.Show();
                }
            }
        }

        private void CloseDSD()
        {
            if (m_dsdForm == null)
                return;

            m_dsdForm.Close();
            m_dsdForm.Dispose();
            // Clearing the field makes any later call return early instead of closing the form
            // twice.
            m_dsdForm = null;
        }

        /// <summary>
        /// Hides one label/value row of a panel and moves every panel control lying lower than the
        /// label up by kRowHeight. Each call compares against the label's current position, so rows
        /// moved by an earlier call are already accounted for when several rows are hidden in turn.
        /// </summary>
        private static void HideAndShiftControlsBelow(Panel panel, Label label, Label val)
        {
            label.Visible = false;
            val.Visible = false;
            foreach (Control otherControl in panel.Controls)
            {
                // Skip the controls hidden by this call
                if (otherControl.Location.Y > label.Location.Y)
                {
                    otherControl.Location = new Point(otherControl.Location.X, otherControl.Location.Y - kRowHeight);
                }
            }
        }
    }
}
