using JetBrains.Annotations;

namespace ValneTix.UI { 
    /// <summary>
    /// Pairs a value with the text shown in a list or combo box, which calls ToString to display
    /// it.
    /// </summary>
    internal class ItemInList<T> : System.IComparable<ItemInList<T>> {
        public ItemInList( T val, string displayStr ) {
            m_value = val;
            m_displayStr = displayStr;
            }

        /// <summary>
        /// The value of the item in the list.
        /// </summary>
        [UsedImplicitly]
        public T Value {
            get { return m_value; }
            }

        /// <summary>
        /// The display string of the item.
        /// </summary>
        [UsedImplicitly]
        public string DisplayString {
            get { return m_displayStr; }
            }

        /// <summary>
        /// Implementation of IComparable used to sort items in a list by the displayed text.
        /// </summary>
        /// <param name="other">The other object to which this object will be compared.</param>
        /// <returns>0 if the objects are equal, -1 if this object is less than <c>other</c>, or 1 if otherwise.</returns>
        public int CompareTo( ItemInList<T> other ) {
            // Ordinal compare sorts by character code, so "b" comes after "Z" and the order does
            // not follow culture rules.
            return System.String.CompareOrdinal( m_displayStr, other.m_displayStr );
            }

        public override string ToString() {
            return m_displayStr;
            }

        private T      m_value;
        private string m_displayStr;
        }
    }
