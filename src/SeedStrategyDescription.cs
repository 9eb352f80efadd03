/*
 * Produces a one-line, localized description of how an event is seeded. Both Build overloads walk
 * the same chain of seeding types and pick the same resource strings. One overload reads a
 * SeedStrategy and its authority; the other reads a tournament and a SeedingRule whose point-list
 * abbreviations are resolved through the tournament. Each first asks the authority's data whether
 * weapon ratings are letters, which selects between paired wordings. A type not in the chain gives
 * an empty string.
 */
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI {
    static class SeedStrategyDescription {

        public static string Build(SeedStrategy strat, Authority auth) {
            // This stays false when the authority has no weapon rating factory, so the numeric
            // wording is used in that case.
            bool ratingsAreLetter = false;
            IAuthorityData data = AuthDataFactory.GetAuthData(auth);
            
            if (data.WeaponRatingFactory != null && ! data.WeaponRatingFactory.IsNumeric) {
                ratingsAreLetter = true;
                }

            // Throughout, the odd-numbered resource in each pair is the letter-rating wording and
            // the even-numbered one is the numeric wording.
            if( strat.SeedStratType == SeedStrategyType.Rating ) {
                if (ratingsAreLetter)
                    return Strings.SeedStrategyDescription_SeedByRating1;
                else
                    return Strings.SeedStrategyDescription_SeedByRating2;
            }
            else if( strat.SeedStratType == SeedStrategyType.PointList ) {
                // The primary point list's name is passed as format argument 0.
                return string.Format( Strings.SeedStrategyDescription_SeedByRank, strat.PrimaryPointList.Name );
                }
            else if( strat.SeedStratType == SeedStrategyType.PointListRating ) {
                string str;
                if (ratingsAreLetter)
                    str = string.Format( Strings.SeedStrategyDescription_SeedByRankAndRating1, strat.PrimaryPointList.Name );
                else
                    str = string.Format(Strings.SeedStrategyDescription_SeedByRankAndRating2, strat.PrimaryPointList.Name);
                return str;
                }
            else if( strat.SeedStratType == SeedStrategyType.PointListWithinRating ) {
                string str;
                // There are three cases by protection count. A positive count equal to kProtectAll
                // picks wording 1/2. Any other positive count picks 3/4, with the count as
                // argument 0 and the list name as argument 1. Zero or a negative count picks 5/6.
                if (strat.NumToProtect > 0) {
                    if (strat.NumToProtect == SeedStrategy.kProtectAll) {
                        if (ratingsAreLetter)
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating1, strat.PrimaryPointList.Name);
                        else
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating2, strat.PrimaryPointList.Name);
                    } else {
                        // For example, a NumToProtect of 8 that is not kProtectAll, with letter
                        // ratings, formats wording 3 with 8 and the list name.
                        if (ratingsAreLetter)
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating3, strat.NumToProtect, strat.PrimaryPointList.Name);
                        else
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating4, strat.NumToProtect, strat.PrimaryPointList.Name);
                        }
                    } else {
                    if (ratingsAreLetter)
                        str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating5, strat.PrimaryPointList.Name);
                    else
                        str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating6, strat.PrimaryPointList.Name);
                    }
                return str;
            } else if( strat.SeedStratType == SeedStrategyType.TwoPointLists ) {
                // The primary list name is argument 0 and the secondary list name is argument 1.
                return string.Format(Strings.SeedStrategyDescription_SeedByTwoRanks, strat.PrimaryPointList.Name, strat.SecondaryPointList.Name);
                }
            else if( strat.SeedStratType == SeedStrategyType.TwoPointListsRating ) {
                string str;
                if (ratingsAreLetter)
                    str = string.Format(Strings.SeedStrategyDescription_SeedByTwoRanksAndRating1, strat.PrimaryPointList.Name, strat.SecondaryPointList.Name);
                else
                    str = string.Format(Strings.SeedStrategyDescription_SeedByTwoRanksAndRating2, strat.PrimaryPointList.Name, strat.SecondaryPointList.Name);
                return str;
            } else if( strat.SeedStratType == SeedStrategyType.Team ) {
                // Team points seeding needs no point list, so the resource string is returned as
                // is.
                return Strings.SeedStrategyDescription_SeedByTeamPoints;
                }
            else if( strat.SeedStratType == SeedStrategyType.TeamUSFAFormula ) {
                // The team formula names only the primary point list.
                return string.Format(Strings.SeedStrategyDescription_SeedByUsfaTeamFormula, strat.PrimaryPointList.Name);
                }
            else if( strat.SeedStratType == SeedStrategyType.TeamRank ) {
                return Strings.SeedStrategyDescription_SeedByTeamRanks;
                }
            else if( strat.SeedStratType == SeedStrategyType.CompetitorResultsFromEvent ) {
                // Seeding from another event's results names that event through EventNameBuilder.
                return string.Format(Strings.SeedStrategyDescription_SeedByCompetitorResults, EventNameBuilder.Build(strat.SeedFromEvent));
                }

            // Any seeding type not matched above gives an empty description.
            return "";
            }

        /// <summary>
        /// Gives the same descriptions as the strategy overload, but built from a seeding rule. The
        /// point lists come from the tournament by abbreviation, the authority comes from the
        /// tournament, and the protection count comes from NumProt.
        /// </summary>
        public static string Build(Tournament tourn, SeedingRule rule) {
            bool ratingsAreLetter = false;

            // Both lists are looked up before the type is known, even for types that use neither.
            // A list is only dereferenced in the branches that name it.
            PointList primaryPL = tourn.GetPointList(rule.AuthListAbbr1);
            PointList secondaryPL = tourn.GetPointList(rule.AuthListAbbr2);

            IAuthorityData data = AuthDataFactory.GetAuthData(tourn.Authority);

            if (data.WeaponRatingFactory != null && !data.WeaponRatingFactory.IsNumeric) {
                ratingsAreLetter = true;
            }

            if (rule.StrategyType == SeedStrategyType.Rating) {
                if (ratingsAreLetter)
                    return Strings.SeedStrategyDescription_SeedByRating1;
                else
                    return Strings.SeedStrategyDescription_SeedByRating2;
            } else if (rule.StrategyType == SeedStrategyType.PointList) {
                return string.Format(Strings.SeedStrategyDescription_SeedByRank, primaryPL.Name);
            } else if (rule.StrategyType == SeedStrategyType.PointListRating) {
                string str;
                if (ratingsAreLetter)
                    str = string.Format(Strings.SeedStrategyDescription_SeedByRankAndRating1, primaryPL.Name);
                else
                    str = string.Format(Strings.SeedStrategyDescription_SeedByRankAndRating2, primaryPL.Name);
                return str;
            } else if (rule.StrategyType == SeedStrategyType.PointListWithinRating) {
                string str;
                // Same three-way split as above: kProtectAll, another positive count, or none.
                if (rule.NumProt > 0) {
                    if (rule.NumProt == SeedStrategy.kProtectAll) {
                        if (ratingsAreLetter)
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating1, primaryPL.Name);
                        else
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating2, primaryPL.Name);
                    } else {
                        if (ratingsAreLetter)
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating3, rule.NumProt, primaryPL.Name);
                        else
                            str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating4, rule.NumProt, primaryPL.Name);
                    }
                } else {
                    if (ratingsAreLetter)
                        str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating5, primaryPL.Name);
                    else
                        str = string.Format(Strings.SeedStrategyDescription_SeedByRankWithinRating6, primaryPL.Name);
                }
                return str;
            } else if (rule.StrategyType == SeedStrategyType.TwoPointLists) {
                // Both abbreviations must resolve to lists here, since both names are read.
                return string.Format(Strings.SeedStrategyDescription_SeedByTwoRanks, primaryPL.Name, secondaryPL.Name);
            } else if (rule.StrategyType == SeedStrategyType.TwoPointListsRating) {
                string str;
                // Letter ratings pick wording 1 and numeric ratings wording 2, each with both list
                // names.
                if (ratingsAreLetter)
                    str = string.Format(Strings.SeedStrategyDescription_SeedByTwoRanksAndRating1, primaryPL.Name, secondaryPL.Name);
                else
                    str = string.Format(Strings.SeedStrategyDescription_SeedByTwoRanksAndRating2, primaryPL.Name, secondaryPL.Name);
                return str;
            } else if (rule.StrategyType == SeedStrategyType.Team) {
                return Strings.SeedStrategyDescription_SeedByTeamPoints;
            } else if (rule.StrategyType == SeedStrategyType.TeamUSFAFormula) {
                // As in the strategy overload, only the primary list name is used.
                return string.Format(Strings.SeedStrategyDescription_SeedByUsfaTeamFormula, primaryPL.Name);
            } else if (rule.StrategyType == SeedStrategyType.TeamRank) {
                return Strings.SeedStrategyDescription_SeedByTeamRanks;
            } else if( rule.StrategyType == SeedStrategyType.CompetitorResultsFromEvent ) {
                // Here the source event comes from the rule rather than from a strategy.
                return string.Format(Strings.SeedStrategyDescription_SeedByCompetitorResults, EventNameBuilder.Build(rule.SeedFromEvent));
                }

            return "";
            }
        }
    }
