using System;
using System.Collections.Generic;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps one model type to one table whose rows have an ID and a RowVersion.
    /// </summary>
    public interface IEntityMapper : IRowMapper
    {
        Type EntityType { get; }
        string TableName { get; }
        IList<OwnedListMap> OwnedLists { get; }
        IList<ValueListMap> ValueLists { get; }

        /// <summary>
        /// True for a small list (countries, authorities...) that a unit of work reads whole the
        /// first time it needs one of its rows.
        /// </summary>
        bool PreloadAll { get; }

        /// <summary>
        /// The ORDER BY of a query that lists the table.
        /// </summary>
        string DefaultOrder { get; }

        long GetID(object entity);
        void SetID(object entity, long id);
    }
}
