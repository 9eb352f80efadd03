using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs the seeding wizard: which page follows which, what the answers make (a seeding rule,
    /// then the event's seeding strategy), and the point lists the pages offer. Individual events
    /// choose the authority's standard rules or a custom rule by rating and point lists; team
    /// events choose team points, team ranks or the USFA team formula.
    /// </summary>
    public class SeedingWizardPresenter : UowPresenter
    {
        private const string kCustomRuleName = "Custom";

        private readonly ISeedingWizardView m_view;
        private readonly Tournament m_tourn;
        private readonly bool m_isTeamEvent;
        private readonly SeedingWizardData m_data = new SeedingWizardData();

        public SeedingWizardPresenter(ISeedingWizardView view, IUnitOfWork uow, Tournament t, bool bIsTeamEvent)
            : base(uow)
        {
            m_view = view;
            m_tourn = t;
            m_isTeamEvent = bIsTeamEvent;
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        public SeedingWizardData Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// The tournament's point lists, by name.
        /// </summary>
        public List<PointList> GetPointLists()
        {
            return m_tourn.PointLists.OrderBy(pl => pl.Name).ToList();
        }

        /// <summary>
        /// Lets the user make a point list and adds it to the tournament; null when cancelled.
        /// </summary>
        public PointList OnNewPointList()
        {
            PointList pl = m_view.EditNewPointList();
            if (pl != null && !m_tourn.PointLists.Contains(pl))
                m_tourn.AddPointList(pl);
            return pl;
        }

        /// <summary>
        /// Shows the pages until the user finishes or cancels; the strategy made, or null.
        /// </summary>
        public SeedStrategy RunWizard()
        {
            Stack<SeedingWizardState> previous = new Stack<SeedingWizardState>();
            SeedingWizardState state = FirstState();
            while (true)
            {
                WizardNavigation.TakeBackRequest();
                WizardAction action = m_view.ShowWizardPage(state, previous.Count > 0);
                bool back = WizardNavigation.TakeBackRequest();

                if (action == WizardAction.Cancel)
                    return null;
                if (back && previous.Count > 0)
                {
                    state = previous.Pop();
                    continue;
                }
                if (action == WizardAction.Finish || state == SeedingWizardState.Summary)
                    return m_data.Rule == null ? null : SeedStrategy.FromRule(m_tourn, m_data.Rule);

                previous.Push(state);
                state = NextState(state);
            }
        }

        private SeedingWizardState FirstState()
        {
            if (m_isTeamEvent)
                return SeedingWizardState.SelectTeamType;
            if (SeedingRules.GetRules(m_tourn.Authority).Count > 0)
                return SeedingWizardState.SelectType;
            m_data.CustomSeeding = true;
            return SeedingWizardState.CustomRule;
        }

        /// <summary>
        /// The page after the one just left, with the rule its answers complete.
        /// </summary>
        private SeedingWizardState NextState(SeedingWizardState state)
        {
            switch (state)
            {
                case SeedingWizardState.SelectType:
                    if (m_data.CustomSeeding)
                        return SeedingWizardState.CustomRule;
                    AddStandardRuleLists();
                    return SeedingWizardState.StandardRule;

                case SeedingWizardState.CustomRule:
                    if (m_data.UseRank && m_data.UseRating)
                        return SeedingWizardState.PointsAndProtect;
                    if (m_data.UseRank)
                        return SeedingWizardState.RanksOnlyLists;
                    m_data.Rule = CustomRule(SeedStrategyType.Rating, null, null, 0);
                    return SeedingWizardState.Summary;

                case SeedingWizardState.PointsAndProtect:
                    if (!m_data.RatingFirst)
                        return SeedingWizardState.SecondaryPoints;
                    m_data.Rule = CustomRule(SeedStrategyType.PointListWithinRating, m_data.PrimaryPoints, null, m_data.NumToProtect);
                    return SeedingWizardState.Summary;

                case SeedingWizardState.SecondaryPoints:
                    m_data.Rule = m_data.SecondaryPoints == null
                        ? CustomRule(SeedStrategyType.PointListRating, m_data.PrimaryPoints, null, 0)
                        : CustomRule(SeedStrategyType.TwoPointListsRating, m_data.PrimaryPoints, m_data.SecondaryPoints, 0);
                    return SeedingWizardState.Summary;

                case SeedingWizardState.RanksOnlyLists:
                    m_data.Rule = m_data.SecondaryPoints == null
                        ? CustomRule(SeedStrategyType.PointList, m_data.PrimaryPoints, null, 0)
                        : CustomRule(SeedStrategyType.TwoPointLists, m_data.PrimaryPoints, m_data.SecondaryPoints, 0);
                    return SeedingWizardState.Summary;

                case SeedingWizardState.SelectTeamType:
                    if (m_data.TeamStrategy == SeedStrategyType.TeamUSFAFormula)
                        return SeedingWizardState.UsfaTeamPointList;
                    m_data.Rule = CustomRule(m_data.TeamStrategy, null, null, 0);
                    return SeedingWizardState.Summary;

                case SeedingWizardState.UsfaTeamPointList:
                    m_data.Rule = CustomRule(SeedStrategyType.TeamUSFAFormula, m_data.PrimaryPoints, null, 0);
                    return SeedingWizardState.Summary;

                default:
                    // The standard rule page has set Data.Rule.
                    return SeedingWizardState.Summary;
            }
        }

        private static SeedingRule CustomRule(SeedStrategyType type, PointList list1, PointList list2, int numProtect)
        {
            return new SeedingRule
            {
                Name = kCustomRuleName,
                StrategyType = type,
                AuthListAbbr1 = list1 == null ? "" : list1.Abbreviation,
                AuthListName1 = list1 == null ? "" : list1.Name,
                AuthListAbbr2 = list2 == null ? "" : list2.Abbreviation,
                AuthListName2 = list2 == null ? "" : list2.Name,
                NumProt = numProtect
            };
        }

        /// <summary>
        /// Gives the tournament the point lists its authority's standard rules seed by, empty
        /// until their ranks are entered, so that every rule can be described and followed.
        /// </summary>
        private void AddStandardRuleLists()
        {
            foreach (SeedingRule rule in SeedingRules.GetRules(m_tourn.Authority))
            {
                AddListIfMissing(rule.AuthListAbbr1, rule.AuthListName1);
                AddListIfMissing(rule.AuthListAbbr2, rule.AuthListName2);
            }
        }

        private void AddListIfMissing(string abbr, string name)
        {
            if (string.IsNullOrEmpty(abbr) || m_tourn.GetPointList(abbr) != null)
                return;
            m_tourn.AddPointList(new PointList { Name = string.IsNullOrEmpty(name) ? abbr : name, Abbreviation = abbr });
        }
    }
}
