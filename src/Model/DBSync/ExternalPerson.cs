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
