using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Finds who qualifies from a finished qualifying event by its qualification rule
    /// (QualifierForm shows them). The rule's share of the placed fencers (rounded up, at least
    /// one) qualifies, best place first; the operator may change that number. A fencer who
    /// qualified beforehand, has no current membership of the event's authority or may not fence
    /// in the event is passed over and the place goes to the next one; fencers tied on the place
    /// of the last qualifier qualify too.
    /// </summary>
    public class QualificationAwarder
    {
        private readonly FencingEvent m_event;
        private readonly List<Tuple<Individual, int>> m_places;

        /// <summary>
        /// The awarder for the event with its final places (competitor, place from 1).
        /// </summary>
        public QualificationAwarder(FencingEvent ev, IEnumerable<Tuple<Competitor, int>> finalPlaces)
        {
            m_event = ev;
            m_places = finalPlaces.Where(p => p.Item1 is Individual)
                                  .Select(p => Tuple.Create((Individual)p.Item1, p.Item2))
                                  .OrderBy(p => p.Item2).ToList();
            Rule = QualificationRules.GetRule(ev.QualRuleID) ?? new QualificationRule();
            NumToQualify = m_places.Count == 0 ? 0 : Math.Max(1, (m_places.Count * Rule.Percent + 99) / 100);
        }

        public FencingEvent Event
        {
            get { return m_event; }
        }

        public QualificationRule Rule { get; private set; }

        /// <summary>
        /// The number of qualification places.
        /// </summary>
        public int NumToQualify { get; set; }

        /// <summary>
        /// The placed fencers (with their places), best first.
        /// </summary>
        public IEnumerable<Tuple<Individual, int>> Places
        {
            get { return m_places; }
        }

        /// <summary>
        /// Why the fencer is passed over, or null when he can take a qualification place.
        /// </summary>
        public string GetPassedOverReason(Individual ind)
        {
            if (ind.PreQualified)
                return StringRepository.GetString(StringCode.Qualifier_AlreadyQualified);
            if (ind.Fencer == null || !EligibilityChecker.HasCurrentMembership(m_event, ind.Fencer))
                return StringRepository.GetString(StringCode.Qualifier_NoCurrentMembership);
            if (EligibilityChecker.Check(m_event, ind.Fencer) != Eligibility.Eligible)
                return StringRepository.GetString(StringCode.Qualifier_NotEligible);
            return null;
        }

        /// <summary>
        /// The fencers who qualify, best place first.
        /// </summary>
        public List<Individual> GetQualifiers()
        {
            List<Individual> result = new List<Individual>();
            int lastPlace = 0;
            foreach (Tuple<Individual, int> p in m_places)
            {
                if (GetPassedOverReason(p.Item1) != null)
                    continue;
                if (result.Count >= NumToQualify && p.Item2 != lastPlace)
                    break;
                result.Add(p.Item1);
                lastPlace = p.Item2;
            }
            return result;
        }
    }
}
