/*
 * BuildSummary looks the format up by ID through EventTemplates and asks DescribeRound for a
 * comma-separated phrase for each round format, numbering rounds from 1. DescribeRound picks its
 * wording by the round format's runtime type (pools, elimination, repechage or APF). AddByes
 * inserts the bye count right after the round's kind, ahead of any promotion or fence-off text. A
 * template with two rounds thus yields three lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    /// <summary>
    /// Describes an event format in a few lines: the template's name, then one line a round
    /// ("Round 1: Pools, at least 80% promoted"); "User selected" for an event with no format.
    /// </summary>
    internal static class EventTemplateDescription
    {
        public static string BuildSummary(string formatID)
        {
            EventTemplate template = EventTemplates.GetEventTemplate(formatID);
            if (template == null)
                return Strings.EventTemplateDescription_UserSelected;

            List<string> lines = new List<string> { template.Name };
            // Example: the second round (i = 1) becomes the round label, a space, then "2: " and
            // its description.
            for (int i = 0; i < template.RoundFormats.Count; i++)
                lines.Add(string.Format("{0} {1}: {2}", Strings.EventTemplateDescription_RoundNum, i + 1, DescribeRound(template.RoundFormats[i])));
            // Lines are joined with the platform's line break, with none after the last.
            return string.Join(Environment.NewLine, lines.ToArray());
        }

        private static string DescribeRound(RoundFormat rf)
        {
            List<string> parts = new List<string>();
            PoolRoundFormat prf = rf as PoolRoundFormat;
            ElimRoundFormat erf = rf as ElimRoundFormat;
            RepRoundFormat rrf = rf as RepRoundFormat;
            APFRoundFormat arf = rf as APFRoundFormat;

            // A round format of none of these four types gives no parts, so its line ends right
            // after the colon.
            if (prf != null)
            {
                parts.Add(Strings.EventTemplateDescription_Pools);
                AddByes(parts, rf);
                // A positive percentage takes precedence over NumToPromote; e.g. 80 with
                // ExactPercent false gives the at-least text, then "80" with the percent text
                // appended directly, with no space between.
                if (prf.PercentToPromote > 0)
                {
                    string amount = prf.ExactPercent ? Strings.EventTemplateDescription_ExactPercentPromoted : Strings.EventTemplateDescription_AtLeast;
                    parts.Add(string.Format("{0} {1}{2}", amount, prf.PercentToPromote, Strings.EventTemplateDescription_PercentPromoted));
                }
                else
                {
                    parts.Add(string.Format("{0} {1}", prf.NumToPromote, Strings.EventTemplateDescription_NumPromoted));
                }
            }
            else if (erf != null)
            {
                // DETo of 1 gets the finals text and the fence-off choice; any other value is
                // printed after the DETo text, with no fence-off part.
                if (erf.DETo == 1)
                {
                    parts.Add(Strings.EventTemplateDescription_DEFinals);
                    AddByes(parts, rf);
                    parts.Add(erf.FenceOff ? Strings.EventTemplateDescription_FenceOff : Strings.EventTemplateDescription_NoFenceOff);
                }
                else
                {
                    parts.Add(string.Format("{0} {1}", Strings.EventTemplateDescription_DETo, erf.DETo));
                    AddByes(parts, rf);
                }
            }
            else if (rrf != null)
            {
                parts.Add(string.Format("{0} {1}", Strings.EventTemplateDescription_Repechage, rrf.RepSize));
                AddByes(parts, rf);
            }
            else if (arf != null)
            {
                parts.Add(string.Format("{0} ({1})", Strings.EventTemplateDescription_APF, arf.APFSize));
                AddByes(parts, rf);
            }

            // Joins the parts with ", "; an empty list gives an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (string part in parts)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(part);
            }
            return sb.ToString();
        }

        private static void AddByes(List<string> parts, RoundFormat rf)
        {
            // Rounds with no byes add nothing; e.g. NumByes 4 adds "4" followed by the top-byes
            // text.
            if (rf.NumByes > 0)
                parts.Add(string.Format("{0} {1}", rf.NumByes, Strings.EventTemplateDescription_TopByes));
        }
    }
}
