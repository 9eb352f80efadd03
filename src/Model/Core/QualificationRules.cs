/*
 * Reads the qualification rules from the "QualificationRules" model data as XML on first use,
 * keeps them in a static list and looks a rule up by ID; a parse or conversion failure is rethrown
 * as an FTException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The qualification rules the program offers, shipped with it in QualificationRules.xml
    /// (embedded through ModelData.resx).
    /// </summary>
    public static class QualificationRules
    {
        private static List<QualificationRule> s_rules;

        public static IEnumerable<QualificationRule> AllRules
        {
            get
            {
                // Only the first read loads; every later read returns the same cached list.
                if (s_rules == null)
                    s_rules = Load(ModelData.Read("QualificationRules", FTErrorCode.UsfaQualificationRuleEventCodeUnknown));
                return s_rules;
            }
        }

        /// <summary>
        /// The rule with that ID, or null (ID 0 means no rule).
        /// </summary>
        public static QualificationRule GetRule(int id)
        {
            // The first match wins, so a duplicated ID yields the rule listed first.
            return AllRules.FirstOrDefault(r => r.ID == id);
        }

        private static List<QualificationRule> Load(string xml)
        {
            try
            {
                // A missing Code becomes "" and a missing Percent 0, but a missing or non-numeric
                // ID throws.
                return XDocument.Parse(xml).Root.Elements("Rule").Select(r => new QualificationRule
                {
                    ID = (int)r.Attribute("ID"),
                    Name = (string)r.Attribute("Name"),
                    Code = (string)r.Attribute("Code") ?? "",
                    Percent = (int?)r.Attribute("Percent") ?? 0
                }).ToList();
            }
            catch (Exception ex)
            {
                // Any parse or attribute error lands here, with the caught exception passed along.
                throw new FTException(FTErrorCode.UsfaQualificationRuleEventCodeUnknown, ex);
            }
        }
    }
}
