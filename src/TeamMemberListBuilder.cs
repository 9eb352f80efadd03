/*
 * Builds a comma-separated line of a team's members. Each member appears by short name and, when
 * known, " - rating / rank". An unrated member shows the authority's unrated text, provided the
 * authority has a rating factory.
 */
using System.Windows.Forms;
using System.Text;
using ValneTix.Model.Core;

namespace ValneTix.UI
{
    public static class TeamMemberListBuilder
    {
        public static string BuildMemberList(Team t)
        {
            StringBuilder sb = new StringBuilder();
            foreach (EventFencer ef in t.TeamMembers)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                
                sb.Append(NameBuilder.MakeShortName(ef.Fencer));

                Rating r = ef.RatingInEvent;
                float rank = ef.PrimaryRankInEvent;
                StringBuilder sbRating = new StringBuilder();

                IAuthorityData authData = AuthDataFactory.GetAuthData(t.ParentEvent.Authority);

                if(r == null)
                {
                    if(authData.WeaponRatingFactory != null)
                        sbRating.Append(authData.WeaponRatingFactory.UnratedStr);
                }
                else
                    sbRating.Append(r);

                // Only a positive rank is shown, written with float's default formatting. A member
                // with neither rating nor rank gets no suffix at all.
                if(rank > 0.0f)
                {
                    if (sbRating.Length > 0)
                        sbRating.Append(" / ");
                    sbRating.Append(rank);
                }

                if (sbRating.Length > 0)
                    sb.AppendFormat(" - {0}", sbRating);
            }

            return sb.ToString();
        }
    }
}
