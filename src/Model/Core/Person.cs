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

        public override string ToString()
        {
            return string.Format("{0}, {1}", LastName, FirstName);
        }
    }
}
