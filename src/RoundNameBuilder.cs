/*
 * Turns a round into its display title by visiting it. Each visit method returns a localized
 * resource string, filled with the round number where the format takes one, and Build converts the
 * result back to a string.
 */
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI {
    class RoundNameBuilder : IRoundVisitor {
        
        public static string Build( Round r ) {
            // A null round yields an empty title instead of a visit.
            if( null == r ) {
                return "";
                }

            RoundNameBuilder builder = new RoundNameBuilder();
            return r.AcceptVisitor( builder ) as string;
            }

        public object VisitRegRound( RegRound rr, params object[] args ) {
            return Strings.RoundNameBuilder_Summary;
            }

        public object VisitPoolRound( PoolRound pr, params object[] args ) {
            return string.Format( Strings.RoundNameBuilder_Pools, pr.RoundNum );
            }

        public object VisitEliminationRound( EliminationRound er, params object[] args ) {
            switch( er.ElimType ) {
                case EliminationType.DE:
                    return string.Format(Strings.RoundNameBuilder_DE, er.RoundNum);
                case EliminationType.REP32:
                    return string.Format(Strings.RoundNameBuilder_Rep32, er.RoundNum);
                case EliminationType.REP16:
                    return string.Format(Strings.RoundNameBuilder_Rep16, er.RoundNum);
                // APF and FIELD elimination rounds share one title; any other elimination type
                // gets an empty string.
                case EliminationType.APF:
                case EliminationType.FIELD:
                    return string.Format(Strings.RoundNameBuilder_APF, er.RoundNum);
                default:
                    return "";
                }
            }

        public object VisitResultsRound( ResultsRound rr, params object[] args ) {
            return Strings.RoundNameBuilder_FinalResults;
            }

        public object VisitDualMeetRound( DualMeetRound dmr, params object[] args ) {
            // This title is a fixed literal rather than a resource string, so it is not localized.
            return "Matches";
            }
        }
    }
