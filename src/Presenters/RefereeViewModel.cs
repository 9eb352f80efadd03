using ValneTix.Model.Core;

namespace ValneTix.Presenters
{
    /// <summary>
    /// A referee as the round views list it: its name, affiliations and rating in the weapon.
    /// </summary>
    public class RefereeViewModel
    {
        public RefereeViewModel(Referee r, Weapon weapon, IRefereeNameBuilder nb)
        {
            Referee = r;
            Weapon = weapon;
            ID = r.ID;
            Name = nb.BuildLong(r);
            ShortName = nb.BuildShort(r);
            Person p = r.Person;
            Club = AffiliationViewModel.Of(r.Club1 ?? (p == null ? null : p.Club1));
            Division = AffiliationViewModel.Of(r.Division ?? (p == null ? null : p.Division));
            Country = AffiliationViewModel.Of(r.Country ?? (p == null ? null : p.Country));
            RefRating rating = weapon == Weapon.Epee ? r.EpeeRating : weapon == Weapon.Saber ? r.SaberRating : r.FoilRating;
            Rating = rating == null ? "" : rating.ToString();
        }

        public Referee Referee { get; private set; }
        public Weapon Weapon { get; private set; }
        public long ID { get; private set; }
        public string Name { get; private set; }
        public string ShortName { get; private set; }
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
