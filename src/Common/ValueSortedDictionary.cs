using System.Collections;
using System.Collections.Generic;

namespace ValneTix.Common
{
    /// <summary>
    /// Keys with a value each, enumerated as keys in the order of their values (ascending, or
    /// descending when Ascending is false); keys of equal value keep the order they were added in.
    /// </summary>
    public class ValueSortedDictionary<TKey, TValue> : IEnumerable<TKey>
    {
        private readonly List<KeyValuePair<TKey, TValue>> m_items = new List<KeyValuePair<TKey, TValue>>();
        private readonly Dictionary<TKey, int> m_keys = new Dictionary<TKey, int>();
        private readonly IComparer<TValue> m_comparer = Comparer<TValue>.Default;

        public bool Ascending { get; set; } = true;

        public int Count
        {
            get { return m_items.Count; }
        }

        /// <summary>
        /// Adds the key with its value; ArgumentException when the key is there already.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            m_keys.Add(key, m_items.Count);
            m_items.Add(new KeyValuePair<TKey, TValue>(key, value));
        }

        public IEnumerator<TKey> GetEnumerator()
        {
            List<KeyValuePair<TKey, TValue>> sorted = new List<KeyValuePair<TKey, TValue>>(m_items);
            // List.Sort is not stable: the order of adding breaks ties.
            sorted.Sort((a, b) =>
            {
                int c = m_comparer.Compare(a.Value, b.Value);
                if (!Ascending)
                    c = -c;
                return c != 0 ? c : m_keys[a.Key].CompareTo(m_keys[b.Key]);
            });
            foreach (KeyValuePair<TKey, TValue> pair in sorted)
                yield return pair.Key;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
