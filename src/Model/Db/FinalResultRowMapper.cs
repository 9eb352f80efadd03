/*
 * Turns one final place of a results round into a row. When a row is read back, IsTeam picks
 * IndividualResult or TeamResult. Team results share the competitor, place and flag columns with
 * individual ones. For the individual-only qualification and rating columns, a team result writes
 * false, an empty string and no rating, and ignores those columns on load. RatingColumns spreads
 * each rating over six columns per prefix.
 */
using System;
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps the final places of a results round (IndividualResult or TeamResult, told by the
    /// IsTeam column) to rows of the EventFinalResult table; a fencer's old and awarded ratings
    /// are kept in the Old* and New* columns (an empty letter and rank 0 for none).
    /// </summary>
    internal class FinalResultRowMapper : RowMapper<FinalResult>
    {
        public FinalResultRowMapper()
        {
            // Written only for Create to read back; the setter ignores it.
            Column("IsTeam", r => r is TeamResult, (r, v) => { });
            Reference<Competitor>("CompetitorID", r => r.Competitor, SetCompetitor);
            Column("FinalPlace", r => r.FinalPlace, (r, v) => r.FinalPlace = v);
            Column("BlackCarded", r => r.BlackCarded, (r, v) => r.BlackCarded = v);
            Column("ScratchedNoShow", r => r.ScratchedNoShow, (r, v) => r.ScratchedNoShow = v);
            Column("EarnedQualification", r => Ind(r) != null && Ind(r).EarnedQualification,
                   (r, v) => { if (Ind(r) != null) Ind(r).EarnedQualification = v; });
            Column("QualificationString", r => Ind(r) == null ? "" : Ind(r).QualificationString,
                   (r, v) => { if (Ind(r) != null) Ind(r).QualificationString = v; });
            RatingColumns("Old", r => r.OldRating, (r, v) => r.OldRating = v);
            RatingColumns("New", r => r.NewRating, (r, v) => r.NewRating = v);
        }

        protected override FinalResult Create(IDictionary<string, object> row)
        {
            if ((bool)DbValue.FromDb(row["IsTeam"], typeof(bool)))
                return new TeamResult();
            return new IndividualResult();
        }

        /// <summary>
        /// A team result keeps the competitor only if it is a Team, otherwise null. Any other
        /// result is cast to IndividualResult and keeps the competitor only if it is an Individual.
        /// </summary>
        private static void SetCompetitor(FinalResult r, Competitor c)
        {
            if (r is TeamResult)
                ((TeamResult)r).Team = c as Team;
            else
                ((IndividualResult)r).Individual = c as Individual;
        }

        private static IndividualResult Ind(FinalResult r)
        {
            return r as IndividualResult;
        }

        /// <summary>
        /// Declares six columns for one rating. With prefix "New" they are HasNewRating,
        /// NewRatingWeapon, NewRatingLetter, NewRatingYear, NewRatingRank and NewRatingAuthorityID.
        /// With no rating they hold false, Foil, "", 0, 0 and null.
        /// </summary>
        private void RatingColumns(string prefix, Func<IndividualResult, WeaponRating> get, Action<IndividualResult, WeaponRating> set)
        {
            // Null for a team result or for an individual with no rating, so each getter then
            // writes its default and each setter does nothing.
            Func<FinalResult, WeaponRating> rating = r => Ind(r) == null ? null : get(Ind(r));
            // Read first: a rating is made for the columns after it to fill.
            Column("Has" + prefix + "Rating", r => rating(r) != null,
                   (r, v) => { if (Ind(r) != null) set(Ind(r), v ? new WeaponRating() : null); });
            Column(prefix + "RatingWeapon", r => rating(r) == null ? Weapon.Foil : rating(r).Weapon,
                   (r, v) => { if (rating(r) != null) rating(r).Weapon = v; });
            Column(prefix + "RatingLetter", r => rating(r) == null ? "" : rating(r).Letter,
                   (r, v) => { if (rating(r) != null) rating(r).Letter = v; });
            Column(prefix + "RatingYear", r => rating(r) == null ? 0 : rating(r).Year,
                   (r, v) => { if (rating(r) != null) rating(r).Year = v; });
            Column(prefix + "RatingRank", r => rating(r) == null ? 0 : rating(r).Rank,
                   (r, v) => { if (rating(r) != null) rating(r).Rank = v; });
            // The authority is stored as a reference to its row, not as text.
            Reference<Authority>(prefix + "RatingAuthorityID", r => rating(r) == null ? null : rating(r).Authority,
                                 (r, v) => { if (rating(r) != null) rating(r).Authority = v; });
        }
    }
}
