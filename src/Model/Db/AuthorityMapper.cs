/*
 * Maps each Authority to a row of the Authority table, with its ID as the key, three plain columns
 * and its country as a reference.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Authority to the Authority table (shipped data).
    /// </summary>
    internal class AuthorityMapper : EntityMapper<Authority>
    {
        public AuthorityMapper()
            : base("Authority", a => a.ID, (a, id) => a.ID = id)
        {
            Column("Abbreviation", a => a.Abbreviation, (a, v) => a.Abbreviation = v);
            Column("Name", a => a.Name, (a, v) => a.Name = v);
            Column("UseFIERules", a => a.UseFIERules, (a, v) => a.UseFIERules = v);
            // The country is stored through the CountryID column as a reference, not as a plain
            // value.
            Reference<Country>("CountryID", a => a.Country, (a, v) => a.Country = v);
        }

        /// <summary>
        /// True, as for AgeLimit, so the whole table is preloaded.
        /// </summary>
        public override bool PreloadAll
        {
            get { return true; }
        }
    }
}
