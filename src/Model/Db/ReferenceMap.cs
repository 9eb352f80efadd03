using System;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// A column holding the id of another mapped object (a foreign key), and the model property
    /// that holds that object.
    /// </summary>
    public class ReferenceMap
    {
        private readonly Func<object, object> m_get;
        private readonly Action<object, object> m_set;

        public ReferenceMap(string column, Type targetType, Func<object, object> get, Action<object, object> set)
        {
            Column = column;
            TargetType = targetType;
            m_get = get;
            m_set = set;
        }

        public string Column { get; private set; }

        /// <summary>
        /// The model type referred to; it needs a mapper of its own.
        /// </summary>
        public Type TargetType { get; private set; }

        public object GetTarget(object item)
        {
            return m_get(item);
        }

        public void SetTarget(object item, object target)
        {
            m_set(item, target);
        }
    }
}
