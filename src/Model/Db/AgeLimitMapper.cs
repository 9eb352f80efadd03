/*
 * Maps each AgeLimit to a row of the AgeLimit table, with its ID as the key and three text
 * columns.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps AgeLimit to the AgeLimit table (shipped data).
    /// </summary>
    internal class AgeLimitMapper : EntityMapper<AgeLimit>
    {
        /// <summary>
        /// Each Column call pairs a table column with the property's getter and setter.
        /// </summary>
        public AgeLimitMapper()
            : base("AgeLimit", a => a.ID, (a, id) => a.ID = id)
        {
            Column("Abbreviation", a => a.Abbreviation, (a, v) => a.Abbreviation = v);
            Column("Name", a => a.Name, (a, v) => a.Name = v);
            Column("ShortName", a => a.ShortName, (a, v) => a.ShortName = v);
        }

        /// <summary>
        /// True, so the whole table is preloaded.
        /// </summary>
        public override bool PreloadAll
        {
            get { return true; }
        }
    }
}
