using System.Text.RegularExpressions;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Fills an event name format with its parts (level, age, wheelchair, team, gender, weapon);
    /// a part left empty leaves no gap, so "{0} {1} {2}" with an empty middle part reads "a c".
    /// </summary>
    public static class EventNameFormatter
    {
        private static readonly Regex s_spaces = new Regex(@"\s+");

        public static string Format(string format, params object[] parts)
        {
            string name = string.Format(format, parts);
            return s_spaces.Replace(name, " ").Trim();
        }
    }
}
