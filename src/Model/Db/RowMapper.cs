using System;
using System.Collections.Generic;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps the properties of T to columns: plain values with Column, other mapped objects with
    /// Reference (stored as their id). Used whole for the items of a value list, and as the base
    /// of EntityMapper.
    /// </summary>
    public class RowMapper<T> : IRowMapper where T : class
    {
        private readonly List<ColumnMap> m_columns = new List<ColumnMap>();
        private readonly List<ReferenceMap> m_references = new List<ReferenceMap>();

        public IList<ColumnMap> Columns
        {
            get { return m_columns; }
        }

        public IList<ReferenceMap> References
        {
            get { return m_references; }
        }

        /// <summary>
        /// Maps a plain property (string, bool, number, DateTime, enum, or nullable of these).
        /// </summary>
        public RowMapper<T> Column<TValue>(string name, Func<T, TValue> get, Action<T, TValue> set)
        {
            m_columns.Add(new ColumnMap(name, typeof(TValue), o => get((T)o), (o, v) => set((T)o, (TValue)v)));
            return this;
        }

        /// <summary>
        /// Maps a property holding another mapped object to a column holding its id.
        /// </summary>
        public RowMapper<T> Reference<TRef>(string column, Func<T, TRef> get, Action<T, TRef> set) where TRef : class
        {
            m_references.Add(new ReferenceMap(column, typeof(TRef), o => get((T)o), (o, v) => set((T)o, (TRef)v)));
            return this;
        }

        /// <summary>
        /// A new object for the row; a mapper of an abstract type overrides it to pick the subclass
        /// from a column of the row.
        /// </summary>
        protected virtual T Create(IDictionary<string, object> row)
        {
            return Activator.CreateInstance<T>();
        }

        public object CreateItem(IDictionary<string, object> row)
        {
            return Create(row);
        }

        public IDictionary<string, object> ToRow(object item)
        {
            IDictionary<string, object> row = DbValue.NewRow();
            foreach (ColumnMap col in m_columns)
                row[col.Name] = col.GetDbValue(item);
            foreach (ReferenceMap r in m_references)
            {
                object target = r.GetTarget(item);
                row[r.Column] = target == null ? null : (object)MapperRegistry.GetID(target);
            }
            return row;
        }

        public void Fill(object item, IDictionary<string, object> row, Func<Type, long, object> resolve)
        {
            object raw;
            foreach (ColumnMap col in m_columns)
            {
                if (row.TryGetValue(col.Name, out raw))
                    col.SetFromDb(item, raw);
            }
            foreach (ReferenceMap r in m_references)
            {
                if (!row.TryGetValue(r.Column, out raw))
                    continue;
                r.SetTarget(item, raw == null ? null : resolve(r.TargetType, DbValue.ToLong(raw)));
            }
        }
    }
}
