/*
 * Fills a borderless, topmost form that covers one screen with a competitor's details in large
 * print. The constructor builds the designer labels, places the form on that screen, then
 * dispatches through the competitor's visitor, so either VisitIndividual or VisitTeam fills the
 * values. Each visit hides the caption and value rows that don't apply to that kind of competitor.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The details of a competitor being checked in, shown in large print on a second screen that
    /// faces the fencer while ConfirmCheckInForm asks the registration desk to confirm them.
    /// </summary>
    public partial class DualScreenConfirmCheckInForm : Form, ICompetitorVisitor
    {
        /// <summary>
        /// Shows the competitor's details filling the screen given.
        /// </summary>
        public DualScreenConfirmCheckInForm(Competitor c, Screen screen)
        {
            InitializeComponent();
            // Manual placement makes the form keep the screen bounds set next, rather than being
            // positioned by the default start rule.
            StartPosition = FormStartPosition.Manual;
            Bounds = screen.Bounds;
            lblToCorrect.Text = Strings.ConfirmCheckInForm_IncorrectInfo;
            // Dispatch must follow InitializeComponent, because both visit methods write into the
            // designer's labels.
            c.AcceptVisitor(this);
        }

        public object VisitIndividual(Individual ind, params object[] args)
        {
            Person p = ind.Fencer;
            lblName.Text = NameBuilder.MakeLongName(p);
            // A second club is appended after a slash, so clubs "North" and "South" show as "North
            // / South".
            lblClubValue.Text = ind.Club1 == null ? Strings.General_Unattached
                : ind.Club1.Name + (ind.Club2 == null ? "" : " / " + ind.Club2.Name);

            // A 1 January birth date stands for a birth year only, as ConfirmCheckInForm shows it.
            if (p.BirthDate.HasValue && p.BirthDate.Value.Month == 1 && p.BirthDate.Value.Day == 1)
            {
                lblBirth.Text = Strings.DualScreenConfirmCheckInForm_Birthyear;
                lblBirthValue.Text = p.BirthDate.Value.Year.ToString();
            }
            else
            {
                lblBirthValue.Text = p.BirthDate.HasValue ? p.BirthDate.Value.ToString("d") : Strings.General_Unknown;
            }

            IAuthorityData authData = AuthDataFactory.GetAuthData(ind.ParentEvent.Authority);
            // The rating row appears only when the event's authority has a weapon rating factory;
            // a null rating then shows that factory's unrated text.
            if (authData.WeaponRatingFactory != null)
                lblRatingValue.Text = ind.RatingInEvent == null ? authData.WeaponRatingFactory.UnratedStr : ind.RatingInEvent.ToString();
            else
                HideRow(lblRating, lblRatingValue);

            if (ind.ParentEvent.SeedStrategy != null && ind.ParentEvent.SeedStrategy.PrimaryPointList != null)
            {
                lblRank.Text = Strings.DualScreenConfirmCheckInForm_PointRank;
                // Ranks below 0.001 count as none, so a rank of 0 shows the unranked text.
                lblRankValue.Text = ind.PrimaryRankInEvent < 0.001f ? Strings.General_Unranked : ind.PrimaryRankInEvent.ToString();
            }
            else
            {
                HideRow(lblRank, lblRankValue);
            }
            // An individual never uses the team members row.
            HideRow(lblMembers, lblMembersValue);
            return null;
        }

        public object VisitTeam(Team t, params object[] args)
        {
            lblName.Text = t.Name;
            lblClubValue.Text = t.Club1 == null ? Strings.General_Unattached : t.Club1.Name;
            lblMembersValue.Text = string.Join(", ", t.GetAllPeople().Select(p => NameBuilder.MakeShortName(p)));
            HideRow(lblBirth, lblBirthValue);
            HideRow(lblRating, lblRatingValue);
            HideRow(lblRank, lblRankValue);
            return null;
        }

        /// <summary>
        /// Only the two labels are hidden, so the table row keeps its absolute 60-pixel height and
        /// leaves a blank gap.
        /// </summary>
        private static void HideRow(Label caption, Label value)
        {
            caption.Visible = false;
            value.Visible = false;
        }
    }
}
