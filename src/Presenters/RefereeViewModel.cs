using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A referee as the lists of a round show it: name, affiliations and the rating in the
    /// event's weapon.
    /// </summary>
    public class RefereeViewModel
    {
        public RefereeViewModel(Referee r, Weapon w, IRefereeNameBuilder nb)
        {
            Referee = r;
            ID = r.ID;
            Name = nb.BuildShort(r);
            Club = r.Club1 == null ? "" : r.Club1.Abbreviation;
            Division = r.Division == null ? "" : r.Division.Abbreviation;
            Country = r.Country == null ? "" : r.Country.Abbreviation;
            RefRating rating = w == Weapon.Epee ? r.EpeeRating : w == Weapon.Saber ? r.SaberRating : r.FoilRating;
            Rating = rating == null ? "" : rating.ToString();
        }

        public Referee Referee { get; private set; }
        public long ID { get; private set; }
        public string Name { get; private set; }
        public string Club { get; private set; }
        public string Division { get; private set; }
        public string Country { get; private set; }
        public string Rating { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
