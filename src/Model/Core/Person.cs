using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A person in the people database, shared by every tournament: fencer, referee or staff.
    /// </summary>
    public class Person
    {
        public long ID { get; set; }
        public string FirstName { get; set; } = "";
        public string MiddleName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string Suffix { get; set; } = "";
        public string NickName { get; set; } = "";
        public DateTime? BirthDate { get; set; }
        public bool IsMale { get; set; } = true;
        public bool IsLeftHanded { get; set; }
        public FencingClub Club1 { get; set; }
        public FencingClub Club2 { get; set; }
        public Division Division { get; set; }
        public Country Country { get; set; }
        public List<Membership> Memberships { get; } = new List<Membership>();

        /// <summary>
        /// The person's weapon ratings, at most one per authority and weapon; an unrated weapon
        /// has none.
        /// </summary>
        public List<WeaponRating> WeaponRatings { get; } = new List<WeaponRating>();

        /// <summary>
        /// The person's referee ratings, at most one per authority and weapon.
        /// </summary>
        public List<RefRating> RefRatings { get; } = new List<RefRating>();

        /// <summary>
        /// Sets both clubs at once: a lone second club moves to the first place, and a second club
        /// equal to the first is dropped.
        /// </summary>
        public void SetClubs(FencingClub club1, FencingClub club2)
        {
            if (club1 == null)
            {
                club1 = club2;
                club2 = null;
            }
            if (club2 == club1)
                club2 = null;
            Club1 = club1;
            Club2 = club2;
        }

        /// <summary>
        /// The membership of the authority, or null.
        /// </summary>
        public Membership GetMembership(Authority auth)
        {
            return Memberships.Find(m => auth != null && auth.IsSameAs(m.Authority));
        }

        /// <summary>
        /// The rating in the weapon under the authority, or null for unrated.
        /// </summary>
        public WeaponRating GetWeaponRating(Weapon weapon, Authority auth)
        {
            return WeaponRatings.Find(r => r.Weapon == weapon && auth != null && auth.IsSameAs(r.Authority));
        }

        /// <summary>
        /// Gives the person the rating, in place of the one of the same weapon and authority.
        /// </summary>
        public void SetWeaponRating(WeaponRating rating)
        {
            ClearWeaponRating(rating.Weapon, rating.Authority);
            WeaponRatings.Add(rating);
        }

        public void ClearWeaponRating(Weapon weapon, Authority auth)
        {
            WeaponRatings.RemoveAll(r => r.Weapon == weapon && auth != null && auth.IsSameAs(r.Authority));
        }

        /// <summary>
        /// The referee rating in the weapon under the authority, or null for unrated.
        /// </summary>
        public RefRating GetRefRating(Weapon weapon, Authority auth)
        {
            return RefRatings.Find(r => r.Weapon == weapon && auth != null && auth.IsSameAs(r.Authority));
        }

        /// <summary>
        /// Gives the person the referee rating, in place of the one of the same weapon and
        /// authority.
        /// </summary>
        public void SetRefRating(RefRating rating)
        {
            ClearRefRating(rating.Weapon, rating.Authority);
            RefRatings.Add(rating);
        }

        public void ClearRefRating(Weapon weapon, Authority auth)
        {
            RefRatings.RemoveAll(r => r.Weapon == weapon && auth != null && auth.IsSameAs(r.Authority));
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", LastName, FirstName);
        }
    }
}
