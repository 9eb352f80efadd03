/*
 * Builds the display names of competitors and referees in a long and a short form. Competitor
 * names go through DoBuild, which asks the competitor to accept this builder as a visitor along
 * with the long/short flag. Individuals are formatted from their fencer, while teams just return
 * their team name. Referee names go straight to the formatters with the referee's person. Both
 * formatters write last name, suffix, comma, first name and nickname in parentheses, the long one
 * adding a middle initial, and both read the static NamesUppercase switch.
 */
using System;
using ValneTix.Common;
using ValneTix.Model.Core;
using System.Text;

namespace ValneTix.UI {

    // Methods for building long/short competitor names for UI.  The model has a concept for building names, but the UI is 
    // more rigid about where names need to go or else we do things like break tableau layout.
    public class NameBuilder : ICompetitorVisitor, ICompetitorNameBuilder, IRefereeNameBuilder {

        /// <summary>
        /// Global switch read on every call of the two string formatters. When it is set, only the
        /// last name is uppercased (current culture), never the suffix, first name or nickname.
        /// </summary>
        [FTPreference( "General" )]
        public static bool NamesUppercase = false;

        // Static helper to build a name in either short or long format.
        public static string BuildName( Competitor c, bool bLong ) {
            // A fresh builder is made per call; the instance holds no fields, so it only serves as
            // the visitor object.
            NameBuilder builder = new NameBuilder();
            return builder.DoBuild( c, bLong );
            }

        // The long name, as lists of competitors show it.
        public static string BuildName( Competitor c ) {
            return BuildName( c, true );
            }

        public string BuildLong(Competitor c) {
            return DoBuild(c, true);
            }

        public string BuildShort(Competitor c) {
            return DoBuild(c, false);
            }

        // static helper
        public static string BuildName( Referee r, bool bLong ) {
            NameBuilder builder = new NameBuilder();
            
            // Unlike MakeLongName(Referee), these instance methods read r.Person directly, so r
            // must not be null here.
            if( bLong )
                return builder.BuildLong(r);
            else
                return builder.BuildShort(r);
            }

        public string BuildLong(Referee r) {
            return MakeLongName( r.Person );
            }

        public string BuildShort(Referee r) {
            return MakeShortName( r.Person );
            }

        // Actually use the visitor pattern to build the appropriate name.
        private string DoBuild( Competitor c, bool bLong ) {
            // The visitor result is converted with as, so a result that is not a string comes back
            // as null rather than throwing.
            return c.AcceptVisitor( this, bLong ) as string;
            }

        // Visitor methods.
        public object VisitIndividual( Individual ind, params object[] args ) {
            // args[0] must be the boxed bLong flag from DoBuild; a missing or non-bool first
            // argument throws.
            if( (bool) args[0] ) {
                return MakeLongName( ind.Fencer );
                }
            else {
                return MakeShortName( ind.Fencer );
                }
            }

        public object VisitTeam( Team t, params object[] args ) {
            // A team has one name, so its long and short forms are the same.
            return t.Name;
            }

        //------------------------------------------------------------------
        // Name methods
        //
        public static string MakeLongName( EventFencer f ) {
            if( f == null ) {
                return "";
                }
            else {
                return MakeLongName( f.Fencer );
                }
            }

        public static string MakeLongName(Referee r) {
            if (r == null) {
                return "";
                }
            else {
                return MakeLongName(r.Person);
                }
            }

        public static string MakeLongName( Person per ) {
            if( per == null ) {
                return "";
                }
            else {
                return MakeLongName( per.FirstName, per.MiddleName, per.LastName, per.Suffix, per.NickName );
                }
            }

        /// <summary>
        /// Each null part is treated as empty, so separators appear only for the parts that are
        /// present.
        /// </summary>
        public static string MakeLongName( string first, string mi, string last, string suffix, string nickname ) {
            if( null == first ) {
                first = "";
                }

            if( null == last ) {
                last = "";
                }

            if (null == mi) {
                mi = "";
                }

            if (null == suffix) {
                suffix = "";
                }

            if (null == nickname) {
                nickname = "";
                }

            StringBuilder sb = new StringBuilder();

            // Worked example: first Robert, mi James, last Smith, suffix Jr and nickname Bob give
            // "Smith Jr, Robert (Bob) J.". With NamesUppercase set, the result is "SMITH Jr,
            // Robert (Bob) J.".
            if ( last.Length != 0 ) {
                if (NamesUppercase)
                    sb.Append(last.ToUpper());
                else
                    sb.Append(last);

                if( suffix.Length != 0 ) {
                    sb.Append(" ");
                    sb.Append(suffix);
                    }
                }

            // The comma is written only after a last name, so a person with only a first name
            // yields just "Robert".
            if( first.Length != 0 || nickname.Length != 0 ) {
                if (sb.Length != 0) {
                        sb.Append( ", ");
                    }

                sb.Append(first);

                // A nickname that matches the first name ignoring case, such as "rob" for "Rob",
                // is left out so the name is not repeated.
                if (nickname.Length != 0 && 0 != System.String.Compare(first, nickname, System.StringComparison.CurrentCultureIgnoreCase)) {
                        sb.AppendFormat(" ({0})", nickname);
                }

                // Only the first character of the middle name is used, and only inside this block,
                // so a middle name with no first name or nickname is dropped.
                if (mi.Length != 0) {
                    sb.Append(" ");
                    sb.Append( mi.Substring( 0, 1 ) );
                    sb.Append( "." );
                    }
                }

            return sb.ToString();
            }

        public static string MakeShortName(Referee r) {
            if (r == null) {
                return "";
                }
            else {
                return MakeShortName(r.Person);
                }
            }

        public static string MakeShortName(Person per) {
            if (per == null) {
                return "";
                }
            else {
                return MakeShortName(per.FirstName, per.LastName, per.Suffix, per.NickName);
                }
            }

        /// <summary>
        /// Same layout as the long form minus the middle initial: Robert, Smith, Jr, Bob gives
        /// "Smith Jr, Robert (Bob)".
        /// </summary>
        public static string MakeShortName( string first, string last, string suffix, string nickname ) {
            if (null == first) {
                first = "";
                }

            if (null == last) {
                last = "";
                }

            if (null == suffix) {
                suffix = "";
                }

            if (null == nickname) {
                nickname = "";
                }

            StringBuilder sb = new StringBuilder();

            if (last.Length != 0) {
                if (NamesUppercase)
                    sb.Append(last.ToUpper());
                else
                    sb.Append(last);

                if (suffix.Length != 0) {
                    sb.Append(" ");
                    sb.Append(suffix);
                    }
                }

            if (first.Length != 0 || nickname.Length != 0) {
                if (sb.Length != 0) {
                    sb.Append( ", ");
                    }

                sb.Append( first );

                if (nickname.Length != 0 && 0 != System.String.Compare( first, nickname, System.StringComparison.CurrentCultureIgnoreCase ) )
                    sb.AppendFormat(" ({0})", nickname);
                }

            return sb.ToString();
            }
        }
    }
