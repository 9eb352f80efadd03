using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Model.Repository;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Proposes the letter ratings a finished individual event awards by its final places
    /// (AwardRatingsForm shows them). The event's class comes from the ratings its fencers held
    /// in the event, as the classification chart says (EventClassificationChart); the operator
    /// may pick another class or mark the event unsanctioned (no ratings). A fencer is proposed
    /// the rating of his place, with the event's year, when it is as high as or higher than the
    /// one he holds: the same letter renews it.
    /// </summary>
    public class RatingAwarder
    {
        private readonly FencingEvent m_event;
        private readonly List<Tuple<Individual, int>> m_places;

        /// <summary>
        /// The awarder for the event with its final places (competitor, place from 1; tied
        /// competitors share a place).
        /// </summary>
        public RatingAwarder(FencingEvent ev, IEnumerable<Tuple<Competitor, int>> finalPlaces)
        {
            m_event = ev;
            m_places = finalPlaces.Where(p => p.Item1 is Individual)
                                  .Select(p => Tuple.Create((Individual)p.Item1, p.Item2)).ToList();
            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(ev.Authority).WeaponRatingFactory;
            EventClass = factory == null || factory.IsNumeric
                             ? ""
                             : EventClassificationChart.Classify(m_places.Select(p => p.Item1.RatingInEvent));
        }

        /// <summary>
        /// The class of the event in the chart ("A4" ... "E1"), "" for none.
        /// </summary>
        public string EventClass { get; set; }

        /// <summary>
        /// True when the event awards no ratings.
        /// </summary>
        public bool Unsanctioned { get; set; }

        /// <summary>
        /// The rating proposed to each fencer who earns or renews one, none when the event is
        /// unsanctioned or reaches no class. Nothing is changed.
        /// </summary>
        public Dictionary<Individual, WeaponRating> GetProposedRatings(IUnitOfWork uow)
        {
            Dictionary<Individual, WeaponRating> result = new Dictionary<Individual, WeaponRating>();
            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(m_event.Authority).WeaponRatingFactory;
            if (Unsanctioned || string.IsNullOrEmpty(EventClass) || factory == null || factory.IsNumeric)
                return result;

            string year = m_event.DateAndTime.Year.ToString(CultureInfo.InvariantCulture);
            foreach (Tuple<Individual, int> place in m_places)
            {
                string letter = EventClassificationChart.GetAward(EventClass, place.Item2);
                if (letter == null)
                    continue;
                WeaponRating award = factory.Create(m_event.Weapon, letter + year, m_event.Authority);
                WeaponRating held = place.Item1.RatingInEvent;
                if (held == null || award.Rank >= held.Rank)
                    result[place.Item1] = award;
            }
            return result;
        }

        /// <summary>
        /// Gives each fencer his proposed rating (the person's rating in the event's weapon) and
        /// returns what was given, for the results to keep.
        /// </summary>
        public Dictionary<Individual, WeaponRating> AwardProposedRatings(IUnitOfWork uow)
        {
            Dictionary<Individual, WeaponRating> awards = GetProposedRatings(uow);
            foreach (KeyValuePair<Individual, WeaponRating> award in awards)
                award.Key.Fencer.SetWeaponRating(award.Value);
            return awards;
        }
    }
}
