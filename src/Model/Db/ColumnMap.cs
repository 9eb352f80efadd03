using System;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// One plain column of a mapped table and the model property it holds.
    /// </summary>
    public class ColumnMap
    {
        private readonly Func<object, object> m_get;
        private readonly Action<object, object> m_set;

        public ColumnMap(string name, Type valueType, Func<object, object> get, Action<object, object> set)
        {
            Name = name;
            ValueType = valueType;
            m_get = get;
            m_set = set;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The model type of the property (string, bool, DateTime?, an enum...).
        /// </summary>
        public Type ValueType { get; private set; }

        /// <summary>
        /// The value the column stores for the item.
        /// </summary>
        public object GetDbValue(object item)
        {
            return DbValue.ToDb(m_get(item), ValueType);
        }

        /// <summary>
        /// Sets the item's property from a value read from the column.
        /// </summary>
        public void SetFromDb(object item, object raw)
        {
            m_set(item, DbValue.FromDb(raw, ValueType));
        }
    }
}
