/*
 * Searches people by passing SQL WHERE fragments to the unit of work's Query, with parameter
 * values in anonymous objects. LikePrefix turns typed text into a lower-case LIKE prefix and
 * escapes the wildcard characters so they match literally. GetSimilarPeople narrows the candidates
 * in SQL by the last name's first character, and PersonRules makes the final choice. Search joins
 * one condition per given criterion with AND, then filters by referee rating and limits the count
 * in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The people of the database.
    /// </summary>
    internal class PersonRepository : Repository<Person>, IPersonRepository
    {
        public IList<Person> SearchByName(IUnitOfWork uow, string firstName, string lastName)
        {
            string first = LikePrefix(firstName);
            string last = LikePrefix(lastName);
            // An empty part becomes "%", which matches any non-null value. The nickname
            // alternative lets a person with no first-name match still be found.
            string where = "LOWER(LastName) LIKE @last ESCAPE '\\' AND (LOWER(FirstName) LIKE @first ESCAPE '\\' OR LOWER(NickName) LIKE @first ESCAPE '\\')";
            return Uow(uow).Query<Person>(where, new { first, last }, false, null);
        }

        public IList<Person> GetByMemberNum(IUnitOfWork uow, Authority auth, string memberNum)
        {
            // Runs no query for a null authority or an empty number; the number is trimmed before
            // comparison.
            if (auth == null || string.IsNullOrEmpty(memberNum))
                return new List<Person>();
            return Uow(uow).Query<Person>("ID IN (SELECT PersonID FROM Membership WHERE AuthorityID = @auth AND MemberNum = @num)",
                                          new { auth = auth.ID, num = memberNum.Trim() }, false, null);
        }

        public IList<Person> GetSimilarPeople(IUnitOfWork uow, string firstName, string lastName, string nickName, long excludeID)
        {
            string last = (lastName ?? "").Trim();
            string letters = PersonRules.Letters(last);
            // A last name that PersonRules.Letters reduces to nothing gives no candidates.
            if (letters.Length == 0)
                return new List<Person>();
            // Candidates share the first character of the last name, as typed or as its plain
            // letter; PersonRules decides among them.
            string typed = LikePrefix(last.Substring(0, 1));
            // When both first characters are the same, the two conditions select the same rows.
            string plain = LikePrefix(letters.Substring(0, 1));
            IList<Person> candidates = Uow(uow).Query<Person>("LOWER(LastName) LIKE @typed ESCAPE '\\' OR LOWER(LastName) LIKE @plain ESCAPE '\\'",
                                                              new { typed, plain }, false, null);
            // With excludeID 0, only a person whose ID is 0 is left out.
            return candidates.Where(p => p.ID != excludeID && PersonRules.IsSimilar(p, firstName, lastName, nickName)).ToList();
        }

        public IList<Person> Search(IUnitOfWork uow, PersonSearchCriteria psc, int maxResults)
        {
            List<string> where = new List<string>();
            // All three patterns are always built; only the conditions added below refer to them.
            string first = LikePrefix(psc.FirstName), last = LikePrefix(psc.LastName), nick = LikePrefix(psc.NickName);
            if (!string.IsNullOrEmpty(psc.FirstName))
                where.Add("LOWER(FirstName) LIKE @first ESCAPE '\\'");
            if (!string.IsNullOrEmpty(psc.LastName))
                where.Add("LOWER(LastName) LIKE @last ESCAPE '\\'");
            if (!string.IsNullOrEmpty(psc.NickName))
                where.Add("LOWER(NickName) LIKE @nick ESCAPE '\\'");
            // Unlike GetByMemberNum, this matches the number under any authority.
            if (!string.IsNullOrEmpty(psc.MemberNum))
                where.Add("ID IN (SELECT PersonID FROM Membership WHERE MemberNum = @num)");
            // The club may be in either club column.
            if (psc.Club != null)
                where.Add("(Club1ID = @club OR Club2ID = @club)");
            if (psc.Division != null)
                where.Add("DivisionID = @div");
            if (psc.Country != null)
                where.Add("CountryID = @country");
            // A missing object gives 0, and then no condition refers to it.
            object args = new
            {
                first, last, nick, num = (psc.MemberNum ?? "").Trim(),
                club = psc.Club == null ? 0 : psc.Club.ID, div = psc.Division == null ? 0 : psc.Division.ID,
                country = psc.Country == null ? 0 : psc.Country.ID
            };
            // With no criteria, "1 = 1" returns every person. FirstName "an" and a Country give
            // "LOWER(FirstName) LIKE @first ESCAPE '\' AND CountryID = @country" with first =
            // "an%".
            IList<Person> found = Uow(uow).Query<Person>(where.Count == 0 ? "1 = 1" : string.Join(" AND ", where), args, false, null);
            // The rating is checked after the query, so every matching row is read, and maxResults
            // counts only the people who pass it.
            IEnumerable<Person> matching = psc.RefRating == null ? found : found.Where(p => psc.RefRating.Matches(p));
            return (maxResults > 0 ? matching.Take(maxResults) : matching).ToList();
        }

        /// <summary>
        /// A LIKE pattern, lower case, matching what starts with the text.
        /// </summary>
        private static string LikePrefix(string text)
        {
            StringBuilder sb = new StringBuilder();
            // Null becomes empty; the text is trimmed and lower-cased with the invariant culture
            // to compare with the LOWER(...) column values.
            foreach (char c in (text ?? "").Trim().ToLowerInvariant())
            {
                // A backslash goes before each wildcard and before the escape character itself:
                // "50%_a" gives "50\%\_a%".
                if (c == '%' || c == '_' || c == '\\')
                    sb.Append('\\');
                sb.Append(c);
            }
            // The trailing % makes this a prefix match; empty text gives just "%".
            sb.Append('%');
            return sb.ToString();
        }
    }
}
