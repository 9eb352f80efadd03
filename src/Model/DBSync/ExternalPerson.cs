using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// A person as an outside source gives it (a membership service, a roster file), before it is
    /// matched to a person of the database.
    /// </summary>
    public class ExternalPerson
    {
        public string MemberNum { get; set; } = "";
        public string FirstName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string MiddleName { get; set; } = "";
        public string Suffix { get; set; } = "";
        public string NickName { get; set; } = "";

        /// <summary>
        /// Null where the source doesn't know it.
        /// </summary>
        public bool? IsMale { get; set; }

        /// <summary>
        /// Null where the source doesn't know it.
        /// </summary>
        public bool? IsLeftHanded { get; set; }

        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// The source's ids of the person's clubs (0: none); the service gives each club by id.
        /// </summary>
        public long Club1ID { get; set; }
        public long Club2ID { get; set; }

        /// <summary>
        /// The person's division as "AUTH|DIV"; empty for none.
        /// </summary>
        public string AuthDivAbbr { get; set; } = "";

        public string CountryAbbr { get; set; } = "";

        /// <summary>
        /// When the membership ends; null for never.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// The weapon and referee ratings the source gives, under its authority; unrated weapons
        /// are missing.
        /// </summary>
        public List<ExternalRating> WeaponRatings { get; } = new List<ExternalRating>();
        public List<ExternalRating> RefRatings { get; } = new List<ExternalRating>();

        /// <summary>
        /// A name as people write it: one typed all in capitals or all in small letters gets a
        /// capital at the start of each part (after a space, hyphen, apostrophe or period), e.g.
        /// "O'BRIEN-SMITH" gives "O'Brien-Smith"; a name already in mixed case is kept.
        /// </summary>
        public static string FixCase(string name)
        {
            string s = (name ?? "").Trim();
            bool hasUpper = s.Any(char.IsUpper);
            bool hasLower = s.Any(char.IsLower);
            if (hasUpper && hasLower)
                return s;

            StringBuilder sb = new StringBuilder(s.Length);
            bool startOfPart = true;
            foreach (char c in s)
            {
                sb.Append(startOfPart ? char.ToUpper(c, CultureInfo.CurrentCulture) : char.ToLower(c, CultureInfo.CurrentCulture));
                startOfPart = c == ' ' || c == '-' || c == '\'' || c == '.';
            }
            return sb.ToString();
        }
    }
}
