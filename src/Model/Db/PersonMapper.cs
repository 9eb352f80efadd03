using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Person to the Person table, and its memberships to the Membership table.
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

            RowMapper<Membership> memberships = new RowMapper<Membership>()
                .Reference<Authority>("AuthorityID", m => m.Authority, (m, v) => m.Authority = v)
                .Column("MemberNum", m => m.MemberNum, (m, v) => m.MemberNum = v)
                .Column("ExpirationDate", m => m.ExpirationDate, (m, v) => m.ExpirationDate = v);
            ValueList("Membership", "PersonID", p => p.Memberships, memberships);
        }

        public override string DefaultOrder
        {
            get { return "LastName, FirstName, ID"; }
        }
    }
}
