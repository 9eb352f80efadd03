using System;
using System.Globalization;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer's rating in one weapon under one authority: a letter classification with the
    /// year it was earned ("A2019"), or a number under an authority whose ratings are numeric.
    /// An unrated fencer has no WeaponRating at all. Made by the authority's
    /// IWeaponRatingFactory.
    /// </summary>
    public class WeaponRating : Rating, IComparable<WeaponRating>
    {
        /// <summary>
        /// The letter, A (highest) to E; empty for a numeric rating.
        /// </summary>
        public string Letter { get; set; } = "";

        /// <summary>
        /// The year a letter rating was earned.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// The strength of the rating, higher is better: the number of a numeric rating, or 5 for
        /// an A down to 1 for an E.
        /// </summary>
        public int Rank { get; set; }

        public bool IsLetter
        {
            get { return Letter.Length > 0; }
        }

        /// <summary>
        /// Orders ratings by strength: a lower rank first, then (same rank) an earlier year.
        /// </summary>
        public int CompareTo(WeaponRating other)
        {
            if (other == null)
                return 1;
            return Rank != other.Rank ? Rank.CompareTo(other.Rank) : Year.CompareTo(other.Year);
        }

        /// <summary>
        /// True when a is the stronger rating, as CompareTo orders them; no rating (null) is
        /// weaker than any.
        /// </summary>
        public static bool operator >(WeaponRating a, WeaponRating b)
        {
            return a != null && a.CompareTo(b) > 0;
        }

        public static bool operator <(WeaponRating a, WeaponRating b)
        {
            return b > a;
        }

        /// <summary>
        /// The rating as lists show it ("A2019", "1450").
        /// </summary>
        public string StrVal
        {
            get { return ToString(); }
        }

        public override string ToString()
        {
            if (IsLetter)
                return Letter + (Year > 0 ? Year.ToString(CultureInfo.InvariantCulture) : "");
            return Rank.ToString(CultureInfo.InvariantCulture);
        }
    }
}
