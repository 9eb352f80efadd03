/*
 * Turns a club, division or country into an ID and a short label, with one shared None value for
 * anything else; instances are made only inside the class, through Of.
 */
using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A club, division or country as the layout and referee lists show it; ID 0 and an empty
    /// abbreviation for none.
    /// </summary>
    public class AffiliationViewModel
    {
        public static readonly AffiliationViewModel None = new AffiliationViewModel(0, "");

        private AffiliationViewModel(long id, string abbr)
        {
            ID = id;
            Abbreviation = abbr;
        }

        public long ID { get; private set; }
        public string Abbreviation { get; private set; }

        /// <summary>
        /// Tries each type in turn: a club shows its ShortName, the other two their Abbreviation,
        /// and null or any other object gives None rather than a new instance.
        /// </summary>
        public static AffiliationViewModel Of(object affiliation)
        {
            var club = affiliation as FencingClub;
            if (club != null)
                return new AffiliationViewModel(club.ID, club.ShortName);
            var div = affiliation as Division;
            if (div != null)
                return new AffiliationViewModel(div.ID, div.Abbreviation);
            var ctry = affiliation as Country;
            if (ctry != null)
                return new AffiliationViewModel(ctry.ID, ctry.Abbreviation);
            return None;
        }

        public override string ToString()
        {
            return Abbreviation;
        }
    }
}
