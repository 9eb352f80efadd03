/*
 * Lets dictionaries key on object identity, so two distinct objects that Equals calls equal stay
 * separate.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// Compares objects by reference, whatever their Equals says.
    /// </summary>
    internal class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            // Gives the identity hash even when GetHashCode is overridden, which agrees with
            // ReferenceEquals.
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
