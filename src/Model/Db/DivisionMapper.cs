/*
 * Binds Division to the Division table: its ID, its Authority as a reference stored in the
 * AuthorityID column, and its Abbreviation and Name columns. PreloadAll is set to true, and rows
 * are ordered by Name.
 */
using ValneTix.Model.Core;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps Division to the Division table (shipped data).
    /// </summary>
    internal class DivisionMapper : EntityMapper<Division>
    {
        public DivisionMapper()
            : base("Division", d => d.ID, (d, id) => d.ID = id)
        {
            Reference<Authority>("AuthorityID", d => d.Authority, (d, v) => d.Authority = v);
            Column("Abbreviation", d => d.Abbreviation, (d, v) => d.Abbreviation = v);
            Column("Name", d => d.Name, (d, v) => d.Name = v);
        }

        public override bool PreloadAll
        {
            get { return true; }
        }

        public override string DefaultOrder
        {
            // ID breaks ties between divisions that share a name.
            get { return "Name, ID"; }
        }
    }
}
