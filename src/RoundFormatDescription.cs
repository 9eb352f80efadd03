/*
 * Turns a round format into a list of display lines, choosing the wording by the format's runtime
 * type. Get tests the format against pool, elimination, repechage and APF formats in that order
 * and hands it to the matching builder. Each builder starts with a top-N byes line when there are
 * byes, then adds lines built from localized format strings. Pool rounds get separate lines for
 * pool count, pool sizes and promotion; the other formats put their main description on a single
 * line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    internal static class RoundFormatDescription
    {
        /// <summary>
        /// The first type test that matches wins. A null format, or one of any other type, fails
        /// every test and yields an empty list.
        /// </summary>
        public static IEnumerable<string> Get(RoundFormat rf)
        {
            if (rf is PoolRoundFormat)
                return GetPoolRoundDesc(rf as PoolRoundFormat);
            else if (rf is ElimRoundFormat)
                return GetElimRoundDesc(rf as ElimRoundFormat);
            else if (rf is RepRoundFormat)
                return GetRepRoundDesc(rf as RepRoundFormat);
            else if (rf is APFRoundFormat)
                return GetAPFRoundDesc(rf as APFRoundFormat);

            return new List<string>();
        }

        private static IEnumerable<string> GetPoolRoundDesc(PoolRoundFormat prf)
        {
            // The list always ends with a pool-size line and a promotion line, with up to two
            // optional lines before them for byes and pool count.
            List<string> desc = new List<string>();

            if (prf.NumByes > 0)
                desc.Add(string.Format(Strings.RoundFormatDescription_TopNByes, prf.NumByes));

            if (prf.NumPools > 0)
            {
                if (prf.NumPools == 1)
                    desc.Add(Strings.RoundFormatDescription_OnePool);
                else
                    desc.Add(string.Format(Strings.RoundFormatDescription_MultiPools, prf.NumPools));
            }

            StringBuilder sb = new StringBuilder();

            // There are three cases. With no sizes known, the generic pools text is used. With a
            // known pool count, each size gets its own count, such as 3 pools of 7 followed by 1
            // pool of 6. Otherwise only the sizes are named.
            if (prf.PoolSize1 == 0 && prf.PoolSize2 == 0)
            {
                sb.Append(Strings.RoundFormatDescription_Pools);
            }
            else if (prf.NumPools > 0)
            {
                if (prf.NumPoolSize1 == 1)
                    sb.AppendFormat(Strings.RoundFormatDescription_OnePoolOf, prf.PoolSize1);
                else
                    sb.AppendFormat(Strings.RoundFormatDescription_MultiPoolsOf, prf.NumPoolSize1, prf.PoolSize1);

                if (prf.NumPoolSize2 > 0)
                {
                    sb.Append(" ");
                    if (prf.NumPoolSize2 == 1)
                        sb.AppendFormat(Strings.RoundFormatDescription_AndOnePoolOf, prf.PoolSize2);
                    else
                        sb.AppendFormat(Strings.RoundFormatDescription_AndMultiPoolsOf, prf.NumPoolSize2, prf.PoolSize2);
                }
            }
            else
            {
                // One size is enough when both sizes match, or when the second size has no pools
                // or no value.
                if(prf.PoolSize1 == prf.PoolSize2 || prf.NumPoolSize2 == 0 || prf.PoolSize2 == 0)
                    sb.AppendFormat(Strings.RoundFormatDescription_PoolsOf, prf.PoolSize1);
                else
                    sb.AppendFormat(Strings.RoundFormatDescription_PoolsOfXandY, prf.PoolSize1, prf.PoolSize2);
            }
            desc.Add(sb.ToString());

            sb = new StringBuilder();
            // A nonzero percentage takes precedence over the raw count, and exactly 100 is shown
            // as everyone promoted.
            if(prf.PercentToPromote != 0)
            {
                if(prf.PercentToPromote == 100)
                {
                    sb.Append(Strings.RoundFormatDescription_AllPromoted);
                }
                else
                {
                    sb.AppendFormat(Strings.RoundFormatDescription_PercentPromotedRounded, 
                        prf.NumToPromote, prf.PercentToPromote, prf.NumFencers);
                }
            }
            else
            {
                // The percentage comes from integer division, so 10 of 24 fencers shows as 41. A
                // zero NumFencers with a non-negative count takes the all-promoted branch, so the
                // division is not reached.
                if(prf.NumToPromote >= prf.NumFencers)
                {
                    sb.Append(Strings.RoundFormatDescription_AllPromoted);
                }
                else
                {
                    sb.AppendFormat(Strings.RoundFormatDescription_PercentPromoted, 
                        prf.NumToPromote, (prf.NumToPromote * 100) / prf.NumFencers, prf.NumFencers);
                }
            }
            desc.Add(sb.ToString());

            return desc;
        }

        private static IEnumerable<string> GetElimRoundDesc(ElimRoundFormat erf)
        {
            List<string> desc = new List<string>();

            if (erf.NumByes > 0)
                desc.Add(string.Format(Strings.RoundFormatDescription_TopNByes, erf.NumByes));

            StringBuilder sb = new StringBuilder();

            // The table size goes into the opening phrase; the ending depends on whether DETo is
            // 1.
            if (erf.Complete)
                sb.AppendFormat(Strings.RoundFormatDescription_CompleteDE, erf.TableSize);
            else
                sb.AppendFormat(Strings.RoundFormatDescription_IncompleteDE, erf.TableSize);

            // With DETo of 1, the fenced-to-finals text is followed by the fence-off clause:
            // joined by a space when there is a fence-off, by a comma when there is not. Any other
            // DETo is shown as the number of fencers left when fencing stops.
            if (erf.DETo == 1)
            {
                sb.Append(" ");
                sb.Append(Strings.RoundFormatDescription_FencedToFinals);
                if (erf.FenceOff)
                {
                    sb.Append(" ");
                    sb.Append(Strings.RoundFormatDescription_WithFenceOff);
                }
                else
                {
                    sb.Append(", ");
                    sb.Append(Strings.RoundFormatDescription_NoFenceOff);
                }
            }
            else
            {
                sb.Append(" ");
                sb.AppendFormat(Strings.RoundFormatDescription_FenceUntilRemain, erf.DETo);
            }
            desc.Add(sb.ToString());

            return desc;
        }

        private static IEnumerable<string> GetRepRoundDesc(RepRoundFormat rrf)
        {
            List<string> desc = new List<string>();

            if (rrf.NumByes > 0)
                desc.Add(string.Format(Strings.RoundFormatDescription_TopNByes, rrf.NumByes));

            // Repechage and APF descriptions differ only in the format string and the size shown.
            desc.Add(string.Format(Strings.RoundFormatDescription_Rep, rrf.RepSize));

            return desc;
        }

        private static IEnumerable<string> GetAPFRoundDesc(APFRoundFormat arf)
        {
            List<string> desc = new List<string>();

            if (arf.NumByes > 0)
                desc.Add(string.Format(Strings.RoundFormatDescription_TopNByes, arf.NumByes));

            desc.Add(string.Format(Strings.RoundFormatDescription_APF, arf.APFSize));

            return desc;
        }
    }
}
