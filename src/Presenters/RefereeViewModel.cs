using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A referee as the lists of a round show it: name, affiliations (with their IDs, for the
    /// conflict checks of the pool layout) and the rating in the event's weapon.
    /// </summary>
    public class RefereeViewModel
    {
        public RefereeViewModel(Referee r, Weapon w, IRefereeNameBuilder nb)
        {
            Referee = r;
            Weapon = w;
            ID = r.ID;
            Name = nb.BuildShort(r);
            Person p = r.Person;
            Club = AffiliationViewModel.Of(r.Club1 ?? (p == null ? null : p.Club1));
            Division = AffiliationViewModel.Of(r.Division ?? (p == null ? null : p.Division));
            Country = AffiliationViewModel.Of(r.Country ?? (p == null ? null : p.Country));
            RefRating rating = w == Weapon.Epee ? r.EpeeRating : w == Weapon.Saber ? r.SaberRating : r.FoilRating;
            Rating = rating == null ? "" : rating.ToString();
        }

        public Referee Referee { get; private set; }
        public Weapon Weapon { get; private set; }
        public long ID { get; private set; }
        public string Name { get; private set; }
        public AffiliationViewModel Club { get; private set; }
        public AffiliationViewModel Division { get; private set; }
        public AffiliationViewModel Country { get; private set; }
        public string Rating { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
