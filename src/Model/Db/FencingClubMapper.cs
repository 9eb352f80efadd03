/*
 * Saves a fencing club as a FencingClub row with its name, abbreviation, location and member
 * number, plus references to its division and country.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps FencingClub to the FencingClub table.
    /// </summary>
    internal class FencingClubMapper : EntityMapper<FencingClub>
    {
        public FencingClubMapper()
            : base("FencingClub", c => c.ID, (c, id) => c.ID = id)
        {
            Column("Name", c => c.Name, (c, v) => c.Name = v);
            Column("Abbreviation", c => c.Abbreviation, (c, v) => c.Abbreviation = v);
            Column("Location", c => c.Location, (c, v) => c.Location = v);
            Column("MemberNum", c => c.MemberNum, (c, v) => c.MemberNum = v);
            Reference<Division>("DivisionID", c => c.Division, (c, v) => c.Division = v);
            Reference<Country>("CountryID", c => c.Country, (c, v) => c.Country = v);
        }

        public override string DefaultOrder
        {
            // ID breaks ties between clubs that share a name.
            get { return "Name, ID"; }
        }
    }
}
