using System.Collections.Generic;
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
            string where = "LOWER(LastName) LIKE @last ESCAPE '\\' AND (LOWER(FirstName) LIKE @first ESCAPE '\\' OR LOWER(NickName) LIKE @first ESCAPE '\\')";
            return Uow(uow).Query<Person>(where, new { first, last }, false, null);
        }

        public IList<Person> GetByMemberNum(IUnitOfWork uow, Authority auth, string memberNum)
        {
            if (auth == null || string.IsNullOrEmpty(memberNum))
                return new List<Person>();
            return Uow(uow).Query<Person>("ID IN (SELECT PersonID FROM Membership WHERE AuthorityID = @auth AND MemberNum = @num)",
                                          new { auth = auth.ID, num = memberNum.Trim() }, false, null);
        }

        /// <summary>
        /// A LIKE pattern, lower case, matching what starts with the text.
        /// </summary>
        private static string LikePrefix(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (text ?? "").Trim().ToLowerInvariant())
            {
                if (c == '%' || c == '_' || c == '\\')
                    sb.Append('\\');
                sb.Append(c);
            }
            sb.Append('%');
            return sb.ToString();
        }
    }
}
