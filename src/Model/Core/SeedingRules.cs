/*
 * Gives each authority its standard seeding rules, read from XML shipped with the program. The XML
 * is loaded and parsed only on the first GetRules call, and the resulting dictionary is kept in
 * s_rules for later calls. Every call returns a fresh list, so callers may change what they get
 * without touching the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The standard seeding rules of each authority, shipped with the program in SeedingRules.xml
    /// (embedded through ModelData.resx).
    /// </summary>
    public static class SeedingRules
    {
        /// <summary>
        /// Null until the first read through Rules; from then on it holds every authority's rules,
        /// keyed by abbreviation.
        /// </summary>
        private static Dictionary<string, List<SeedingRule>> s_rules;

        /// <summary>
        /// The standard rules of the authority, in the order the data gives them; none for an
        /// authority without standard rules.
        /// </summary>
        public static List<SeedingRule> GetRules(Authority auth)
        {
            List<SeedingRule> rules;
            if (auth != null && Rules.TryGetValue(auth.Abbreviation, out rules))
                return new List<SeedingRule>(rules);
            // The result is an empty list, never null, both for a null authority and for an
            // abbreviation the data does not list.
            return new List<SeedingRule>();
        }

        private static Dictionary<string, List<SeedingRule>> Rules
        {
            get
            {
                // The XML is read and parsed only when the cache is still empty. A failure throws
                // before s_rules is set, so the next call tries again.
                if (s_rules == null)
                    s_rules = Load(ModelData.Read("SeedingRules", FTErrorCode.XmlSeedingRulesError));
                return s_rules;
            }
        }

        private static Dictionary<string, List<SeedingRule>> Load(string xml)
        {
            try
            {
                // The keys ignore case, so an authority's abbreviation matches the Abbr attribute
                // whatever its case.
                Dictionary<string, List<SeedingRule>> rules = new Dictionary<string, List<SeedingRule>>(StringComparer.OrdinalIgnoreCase);
                foreach (XElement authElem in XDocument.Parse(xml).Root.Elements("Authority"))
                {
                    // If two Authority elements share an Abbr, the later one replaces the earlier.
                    // Missing list attributes become "" and a missing Protect becomes 0. Type must
                    // name a SeedStrategyType member, or Enum.Parse throws.
                    rules[(string)authElem.Attribute("Abbr")] = authElem.Elements("Rule").Select(r => new SeedingRule
                    {
                        Name = (string)r.Attribute("Name"),
                        StrategyType = (SeedStrategyType)Enum.Parse(typeof(SeedStrategyType), (string)r.Attribute("Type")),
                        AuthListAbbr1 = (string)r.Attribute("List1") ?? "",
                        AuthListName1 = (string)r.Attribute("List1Name") ?? "",
                        AuthListAbbr2 = (string)r.Attribute("List2") ?? "",
                        AuthListName2 = (string)r.Attribute("List2Name") ?? "",
                        NumProt = (int?)r.Attribute("Protect") ?? 0
                    }).ToList();
                }
                return rules;
            }
            catch (Exception ex)
            {
                // Any failure while parsing, such as malformed XML, an unknown Type or a Protect
                // that is not a number, is reported as XmlSeedingRulesError with the cause
                // attached.
                throw new FTException(FTErrorCode.XmlSeedingRulesError, ex);
            }
        }
    }
}
