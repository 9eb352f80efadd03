using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The rules a person's name follows: what must be given, and when two people look like the
    /// same one (SimilarFencerForm asks before a second one is made).
    /// </summary>
    public static class PersonRules
    {
        /// <summary>
        /// Raises FTValidationException (PersonMissingFirstName, PersonMissingLastName) for a
        /// missing part of the name.
        /// </summary>
        public static void ValidateName(string firstName, string lastName)
        {
            if (string.IsNullOrWhiteSpace(firstName))
                throw new FTValidationException(FTErrorCode.PersonMissingFirstName);
            if (string.IsNullOrWhiteSpace(lastName))
                throw new FTValidationException(FTErrorCode.PersonMissingLastName);
        }

        /// <summary>
        /// Raises FTValidationException (PersonClubMatchError) when both clubs are the same one;
        /// null or an empty name is no club.
        /// </summary>
        public static void ValidateClubs(string club1Name, string club2Name)
        {
            if (!string.IsNullOrWhiteSpace(club1Name)
                && string.Equals(club1Name.Trim(), (club2Name ?? "").Trim(), System.StringComparison.CurrentCultureIgnoreCase))
                throw new FTValidationException(FTErrorCode.PersonClubMatchError);
        }

        /// <summary>
        /// True when the person may be the one named. Names are compared by their letters only,
        /// without case or accents ("O'Brien" is "OBRIEN", "José" is "jose"). The last names must
        /// be the same; then a first name or nickname of one must match a first name or nickname
        /// of the other: the same, one the start of the other when both have 3 letters or more
        /// ("Chris" and "Christopher"), or a lone initial ("J" and "John"). A person without a
        /// first name and nickname matches on the last name alone.
        /// </summary>
        public static bool IsSimilar(Person p, string firstName, string lastName, string nickName)
        {
            string last = Letters(lastName);
            if (last.Length == 0 || last != Letters(p.LastName))
                return false;

            List<string> given = GivenNames(firstName, nickName);
            List<string> theirs = GivenNames(p.FirstName, p.NickName);
            if (given.Count == 0 || theirs.Count == 0)
                return true;
            foreach (string a in given)
            {
                foreach (string b in theirs)
                {
                    if (GivenNamesMatch(a, b))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The letters of the name, lower case and without accents.
        /// </summary>
        public static string Letters(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (name ?? "").Normalize(NormalizationForm.FormD))
            {
                if (char.IsLetter(c))
                    sb.Append(char.ToLowerInvariant(c));
            }
            return sb.ToString();
        }

        private static List<string> GivenNames(string first, string nick)
        {
            List<string> names = new List<string>();
            foreach (string n in new[] { Letters(first), Letters(nick) })
            {
                if (n.Length > 0 && !names.Contains(n))
                    names.Add(n);
            }
            return names;
        }

        private static bool GivenNamesMatch(string a, string b)
        {
            if (a == b)
                return true;
            if (a.Length == 1 || b.Length == 1)
                return a[0] == b[0];
            if (a.Length >= 3 && b.Length >= 3)
                return a.StartsWith(b, false, CultureInfo.InvariantCulture) || b.StartsWith(a, false, CultureInfo.InvariantCulture);
            return false;
        }
    }
}
