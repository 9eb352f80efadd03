using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The event classification chart of letter ratings, shipped with the program in
    /// Data/EventClassificationChart.xml: its classes (groups) best first, each with the number of
    /// competitors and of rated competitors an event needs to reach it, and the ratings it awards
    /// by final place. An event reaches the first class whose conditions it meets.
    /// </summary>
    public static class EventClassificationChart
    {
        public const string kFileName = "EventClassificationChart.xml";

        private static List<Group> s_groups;

        /// <summary>
        /// The names of the classes, best first (A4 ... E1).
        /// </summary>
        public static IEnumerable<string> GetGroupNames()
        {
            return Groups.Select(g => g.Name);
        }

        /// <summary>
        /// The class an event reaches with the competitors' ratings (null for unrated), or ""
        /// when it reaches none.
        /// </summary>
        public static string Classify(IEnumerable<WeaponRating> ratings)
        {
            List<int> ranks = ratings.Select(r => r == null || !r.IsLetter ? 0 : r.Rank).ToList();
            Group g = Groups.FirstOrDefault(gr => ranks.Count >= gr.MinCompetitors
                                                  && gr.Requires.All(req => ranks.Count(rank => rank >= req.Key) >= req.Value));
            return g == null ? "" : g.Name;
        }

        /// <summary>
        /// The letter the class awards to the final place, or null for none.
        /// </summary>
        public static string GetAward(string className, int place)
        {
            Group g = Groups.FirstOrDefault(gr => gr.Name == className);
            if (g == null)
                return null;
            Tuple<int, int, string> award = g.Awards.FirstOrDefault(a => place >= a.Item1 && place <= a.Item2);
            return award == null ? null : award.Item3;
        }

        private static List<Group> Groups
        {
            get
            {
                if (s_groups == null)
                    s_groups = Load();
                return s_groups;
            }
        }

        private static List<Group> Load()
        {
            try
            {
                XDocument doc = XDocument.Load(PathManager.LocateDataFile(kFileName));
                return doc.Root.Elements("Group").Select(g => new Group
                {
                    Name = (string)g.Attribute("Name"),
                    MinCompetitors = (int)g.Attribute("MinCompetitors"),
                    Requires = g.Elements("Require").Select(r => new KeyValuePair<int, int>(LetterRank((string)r.Attribute("Rating")), (int)r.Attribute("Count"))).ToList(),
                    Awards = g.Elements("Award").Select(a => Tuple.Create((int)a.Attribute("From"), (int)a.Attribute("To"), (string)a.Attribute("Rating"))).ToList()
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new FTException(FTErrorCode.XmlClassificationError, ex);
            }
        }

        /// <summary>
        /// 5 for an A down to 1 for an E, as WeaponRating.Rank.
        /// </summary>
        private static int LetterRank(string letter)
        {
            return 'E' - char.ToUpperInvariant(letter[0]) + 1;
        }

        /// <summary>
        /// One class of the chart: its name, the competitors it needs, the rated competitors it
        /// needs (rank, count) and its awards (first place, last place, letter).
        /// </summary>
        private class Group
        {
            public string Name;
            public int MinCompetitors;
            public List<KeyValuePair<int, int>> Requires;
            public List<Tuple<int, int, string>> Awards;
        }
    }
}
