/*
 * Saves a person as a Person row with name parts, birth date, the IsMale and IsLeftHanded flags,
 * and references to up to two clubs, a division and a country. Memberships, weapon ratings and
 * referee ratings have no ids of their own. They go into the Membership, PersonWeaponRating and
 * PersonRefRating tables, each row keyed by PersonID and referring to its authority. The registry
 * lists this mapper after those of clubs, divisions, countries and authorities.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Person to the Person table, its memberships to the Membership table and its ratings to
    /// the PersonWeaponRating and PersonRefRating tables.
    /// </summary>
    internal class PersonMapper : EntityMapper<Person>
    {
        public PersonMapper()
            : base("Person", p => p.ID, (p, id) => p.ID = id)
        {
            Column("FirstName", p => p.FirstName, (p, v) => p.FirstName = v);
            Column("MiddleName", p => p.MiddleName, (p, v) => p.MiddleName = v);
            Column("LastName", p => p.LastName, (p, v) => p.LastName = v);
            Column("Suffix", p => p.Suffix, (p, v) => p.Suffix = v);
            Column("NickName", p => p.NickName, (p, v) => p.NickName = v);
            Column("BirthDate", p => p.BirthDate, (p, v) => p.BirthDate = v);
            Column("IsMale", p => p.IsMale, (p, v) => p.IsMale = v);
            Column("IsLeftHanded", p => p.IsLeftHanded, (p, v) => p.IsLeftHanded = v);
            Reference<FencingClub>("Club1ID", p => p.Club1, (p, v) => p.Club1 = v);
            Reference<FencingClub>("Club2ID", p => p.Club2, (p, v) => p.Club2 = v);
            Reference<Division>("DivisionID", p => p.Division, (p, v) => p.Division = v);
            Reference<Country>("CountryID", p => p.Country, (p, v) => p.Country = v);

            // One row per membership: the issuing authority by reference, the member number and
            // the expiry date.
            RowMapper<Membership> memberships = new RowMapper<Membership>()
                .Reference<Authority>("AuthorityID", m => m.Authority, (m, v) => m.Authority = v)
                .Column("MemberNum", m => m.MemberNum, (m, v) => m.MemberNum = v)
                .Column("ExpirationDate", m => m.ExpirationDate, (m, v) => m.ExpirationDate = v);
            ValueList("Membership", "PersonID", p => p.Memberships, memberships);

            // Each row is one rating for an authority and weapon, and its Year is stored in the
            // RatingYear column.
            RowMapper<WeaponRating> weaponRatings = new RowMapper<WeaponRating>()
                .Reference<Authority>("AuthorityID", r => r.Authority, (r, v) => r.Authority = v)
                .Column("Weapon", r => r.Weapon, (r, v) => r.Weapon = v)
                .Column("Letter", r => r.Letter, (r, v) => r.Letter = v)
                .Column("RatingYear", r => r.Year, (r, v) => r.Year = v)
                .Column("Rank", r => r.Rank, (r, v) => r.Rank = v);
            ValueList("PersonWeaponRating", "PersonID", p => p.WeaponRatings, weaponRatings);

            // A referee rating keeps its rank and its Text, stored as RankText.
            RowMapper<RefRating> refRatings = new RowMapper<RefRating>()
                .Reference<Authority>("AuthorityID", r => r.Authority, (r, v) => r.Authority = v)
                .Column("Weapon", r => r.Weapon, (r, v) => r.Weapon = v)
                .Column("Rank", r => r.Rank, (r, v) => r.Rank = v)
                .Column("RankText", r => r.Text, (r, v) => r.Text = v);
            ValueList("PersonRefRating", "PersonID", p => p.RefRatings, refRatings);
        }

        public override string DefaultOrder
        {
            // People are listed by last name then first name, with ID ordering people who share
            // both.
            get { return "LastName, FirstName, ID"; }
        }
    }
}
