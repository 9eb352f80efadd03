/*
 * Binds the Country entity to the Country table: its ID, Abbreviation and Name each get a getter
 * and a setter that the base mapper uses to move values between object and row.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Country to the Country table (shipped data).
    /// </summary>
    internal class CountryMapper : EntityMapper<Country>
    {
        public CountryMapper()
            : base("Country", c => c.ID, (c, id) => c.ID = id)
        {
            Column("Abbreviation", c => c.Abbreviation, (c, v) => c.Abbreviation = v);
            Column("Name", c => c.Name, (c, v) => c.Name = v);
        }

        public override bool PreloadAll
        {
            get { return true; }
        }

        public override string DefaultOrder
        {
            // Name sorts first, and ID breaks ties between countries with equal names.
            get { return "Name, ID"; }
        }
    }
}
