using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// A referee as a referee combo lists it: the name, and the affiliations the assignment
    /// checks conflicts of (club, division, country). The blank entry holds no referee.
    /// </summary>
    internal class RefInList
    {
        /// <summary>
        /// An entry with no referee, showing the text.
        /// </summary>
        public RefInList(string text)
        {
            DisplayString = text;
        }

        /// <summary>
        /// The referee, by the long name (or the short one), with the club, division and country
        /// abbreviations the flags ask for.
        /// </summary>
        public RefInList(Referee r, bool bLongName, bool bClub, bool bDivision, bool bCountry)
        {
            Referee = r;
            List<string> affils = new List<string>();
            if (bClub && r.Club1 != null)
                affils.Add(r.Club1.ShortName);
            if (bDivision && r.Division != null)
                affils.Add(r.Division.Abbreviation);
            if (bCountry && r.Country != null)
                affils.Add(r.Country.Abbreviation);
            DisplayString = NameBuilder.BuildName(r, bLongName) + (affils.Count == 0 ? "" : " (" + string.Join(", ", affils) + ")");
        }

        public Referee Referee { get; private set; }

        public string DisplayString { get; private set; }

        public override string ToString()
        {
            return DisplayString;
        }
    }
}
