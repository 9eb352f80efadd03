using System.Collections.Generic;

namespace ValneTix.Common
{
    /// <summary>
    /// A list of items under each key: keys and each key's items keep the order they were added
    /// in, and an item may be added twice under one key.
    /// </summary>
    public class KeyedList<K, V>
    {
        private readonly List<K> m_keys = new List<K>();
        private readonly Dictionary<K, List<V>> m_items = new Dictionary<K, List<V>>();

        /// <summary>
        /// The keys in the order they were first added.
        /// </summary>
        public IEnumerable<K> Keys
        {
            get { return m_keys; }
        }

        public void Add(K key, V item)
        {
            List<V> items;
            if (!m_items.TryGetValue(key, out items))
            {
                items = new List<V>();
                m_items.Add(key, items);
                m_keys.Add(key);
            }
            items.Add(item);
        }

        public bool ContainsKey(K key)
        {
            return m_items.ContainsKey(key);
        }

        public bool ContainsItem(K key, V item)
        {
            List<V> items;
            return m_items.TryGetValue(key, out items) && items.Contains(item);
        }

        /// <summary>
        /// The number of items under the key, 0 for a key not in the list.
        /// </summary>
        public int GetItemCount(K key)
        {
            List<V> items;
            return m_items.TryGetValue(key, out items) ? items.Count : 0;
        }

        public V GetItem(K key, int index)
        {
            return m_items[key][index];
        }
    }
}
