/*
 * Maps a referee's row: the tournament, person, two clubs, division and country as ids, and each
 * weapon's rating as a rank column and a text column. A rank of 0 or less means no rating, so Make
 * returns null and the matching text is ignored on read.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Referee to the Referee table, owned by its tournament: the person, and the clubs,
    /// division, country and ratings the tournament took (a rating as its rank, 0 for unrated,
    /// and its text; its authority is the tournament's).
    /// </summary>
    internal class RefereeMapper : EntityMapper<Referee>
    {
        public RefereeMapper()
            : base("Referee", r => r.ID, (r, id) => r.ID = id)
        {
            // Fill sets every column before any reference, so the ratings built from the rank
            // columns already exist here and take the tournament's authority; a null tournament
            // leaves them untouched.
            Reference<Tournament>("TournamentID", r => r.ParentTournament, (r, v) =>
            {
                r.ParentTournament = v;
                foreach (RefRating rat in new[] { r.FoilRating, r.EpeeRating, r.SaberRating })
                {
                    if (rat != null && v != null)
                        rat.Authority = v.Authority;
                }
            });
            Reference<Person>("PersonID", r => r.Person, (r, v) => r.Person = v);
            Reference<FencingClub>("Club1ID", r => r.Club1, (r, v) => r.Club1 = v);
            Reference<FencingClub>("Club2ID", r => r.Club2, (r, v) => r.Club2 = v);
            Reference<Division>("DivisionID", r => r.Division, (r, v) => r.Division = v);
            Reference<Country>("CountryID", r => r.Country, (r, v) => r.Country = v);
            // The rank column comes before its text column so that the text setter finds the
            // rating Make just built; FoilRank 0, for example, makes FoilRating null, and the
            // FoilRating text is then dropped.
            Column("FoilRank", r => Rank(r.FoilRating), (r, v) => r.FoilRating = Make(Weapon.Foil, v));
            Column("FoilRating", r => Text(r.FoilRating), (r, v) => { if (r.FoilRating != null) r.FoilRating.Text = v; });
            Column("EpeeRank", r => Rank(r.EpeeRating), (r, v) => r.EpeeRating = Make(Weapon.Epee, v));
            Column("EpeeRating", r => Text(r.EpeeRating), (r, v) => { if (r.EpeeRating != null) r.EpeeRating.Text = v; });
            Column("SaberRank", r => Rank(r.SaberRating), (r, v) => r.SaberRating = Make(Weapon.Saber, v));
            Column("SaberRating", r => Text(r.SaberRating), (r, v) => { if (r.SaberRating != null) r.SaberRating.Text = v; });
        }

        /// <summary>
        /// An unrated weapon writes rank 0 and empty text, and Make reads rank 0 back as no rating.
        /// </summary>
        private static int Rank(RefRating r)
        {
            return r == null ? 0 : r.Rank;
        }

        private static string Text(RefRating r)
        {
            return r == null ? "" : r.Text;
        }

        private static RefRating Make(Weapon w, int rank)
        {
            return rank > 0 ? new RefRating { Weapon = w, Rank = rank } : null;
        }
    }
}
