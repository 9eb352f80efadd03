using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Lets a list of mapped objects (a round's referees) be stored as a value list: each object
    /// is seen as a ReferenceItem holding it, so that the value list's table holds the object's id.
    /// </summary>
    internal class ReferenceItemList<T> : IList where T : class
    {
        private readonly List<T> m_list;

        public ReferenceItemList(List<T> list)
        {
            m_list = list;
        }

        /// <summary>
        /// The item mapper of such a list, with the id in the column.
        /// </summary>
        public static RowMapper<ReferenceItem<T>> Mapper(string column)
        {
            return new RowMapper<ReferenceItem<T>>().Reference<T>(column, i => i.Target, (i, v) => i.Target = v);
        }

        public object this[int index]
        {
            get { return new ReferenceItem<T> { Target = m_list[index] }; }
            set { m_list[index] = ((ReferenceItem<T>)value).Target; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Adds the item's object; an item whose object is gone (a deleted row) is left out.
        /// </summary>
        public int Add(object value)
        {
            T target = ((ReferenceItem<T>)value).Target;
            if (target == null)
                return -1;
            m_list.Add(target);
            return m_list.Count - 1;
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public int IndexOf(object value)
        {
            ReferenceItem<T> item = value as ReferenceItem<T>;
            return item == null ? -1 : m_list.IndexOf(item.Target);
        }

        public void Insert(int index, object value)
        {
            m_list.Insert(index, ((ReferenceItem<T>)value).Target);
        }

        public void Remove(object value)
        {
            int i = IndexOf(value);
            if (i >= 0)
                m_list.RemoveAt(i);
        }

        public void RemoveAt(int index)
        {
            m_list.RemoveAt(index);
        }

        public void CopyTo(Array array, int index)
        {
            foreach (object o in this)
                array.SetValue(o, index++);
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.Select(t => new ReferenceItem<T> { Target = t }).ToList().GetEnumerator();
        }
    }
}
