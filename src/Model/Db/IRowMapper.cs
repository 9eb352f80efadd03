using System;
using System.Collections.Generic;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Turns an object into a row of column values and back.
    /// </summary>
    public interface IRowMapper
    {
        IList<ColumnMap> Columns { get; }
        IList<ReferenceMap> References { get; }

        /// <summary>
        /// A new, empty object for the row (a mapper of a base type may pick the subclass from it).
        /// </summary>
        object CreateItem(IDictionary<string, object> row);

        /// <summary>
        /// The item's column values, references as the ids of the objects referred to (null for
        /// none); without ID and RowVersion.
        /// </summary>
        IDictionary<string, object> ToRow(object item);

        /// <summary>
        /// Sets the item's properties from the row, plain columns first, then references;
        /// resolve(type, id) gives the object a reference column refers to. Columns missing from
        /// the row are left as they are.
        /// </summary>
        void Fill(object item, IDictionary<string, object> row, Func<Type, long, object> resolve);
    }
}
