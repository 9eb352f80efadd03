using System;
using System.Collections.Generic;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The new event dialog's presenter: it reads the tournament on a unit of work of its own,
    /// holds what the dialog gathers, and makes the event with its registration round and saves it.
    /// </summary>
    public class NewEventPresenter : UowPresenter
    {
        private const string kUsfa = "USFA";

        private readonly Tournament m_tourn;
        private readonly NewEventParams m_params = new NewEventParams();

        public NewEventPresenter(long tournID)
            : base(null)
        {
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            if (m_tourn == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
            if (m_tourn.Authority == null)
                throw new FTException(FTErrorCode.TournamentAuthorityNotSet);

            // A new event starts on the tournament's first day at nine, with check-in open for
            // half an hour before; seeding by rating (team points for a team event).
            m_params.DateAndTime = m_tourn.StartDate.Date.AddHours(9);
            m_params.RegDuration = TimeSpan.FromMinutes(30);
            m_params.SeedStrategy = new SeedStrategy(SeedStrategyType.Rating);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        public Authority Authority
        {
            get { return m_tourn.Authority; }
        }

        public NewEventParams EventParams
        {
            get { return m_params; }
        }

        /// <summary>
        /// The age limits an event under the tournament's authority can have, youngest first.
        /// </summary>
        public IList<AgeLimit> AgeLimits
        {
            get { return IoC.Resolve<IAgeLimitRepository>().GetForAuthority(UnitOfWork, Authority); }
        }

        /// <summary>
        /// Only USA Fencing events have a rating level.
        /// </summary>
        public bool ShowLevelPage
        {
            get { return Authority.Abbreviation == kUsfa; }
        }

        /// <summary>
        /// Only USA Fencing events qualify fencers for other competitions.
        /// </summary>
        public bool ShowQualPage
        {
            get { return Authority.Abbreviation == kUsfa; }
        }

        /// <summary>
        /// Makes the event from EventParams, with its registration round as round 0, adds it to
        /// the tournament and saves it.
        /// </summary>
        public FencingEvent AddNewEvent()
        {
            FencingEvent ev;
            if (m_params.IsTeamEvent)
                ev = new TeamEvent { TeamType = m_params.TeamType };
            else
                ev = new IndividualEvent();

            ev.Authority = m_tourn.Authority;
            ev.Weapon = m_params.Weapon;
            ev.GenderMix = m_params.GenderMix;
            ev.AgeLimit = m_params.AgeLimit;
            ev.RatingLevel = ShowLevelPage ? m_params.EventLevel : (UsfaEventLevel?)null;
            ev.Wheelchair = m_params.Wheelchair;
            ev.DateAndTime = m_params.DateAndTime;
            ev.RegDuration = m_params.RegDuration;
            ev.EntryFee = m_params.EntryFee;
            ev.SeedStrategy = SeedingFor(m_params);
            ev.FormatID = m_params.FormatID ?? "";
            ev.AutoFormat = m_params.AutoFormat;
            ev.QualRuleID = m_params.IsTeamEvent || m_params.GenderMix == GenderMix.Mixed ? 0 : m_params.QualRuleID;
            ev.IsYouthCircuit = m_params.YouthEvent;
            ev.ScratchExcluded = m_params.ScratchExcluded;
            ev.UseAflRules = m_params.UseAflRules;
            ev.AddRound(new RegRound());

            ev.ParentTournament = m_tourn;
            m_tourn.Events.Add(ev);
            UnitOfWork.Save();
            return ev;
        }

        /// <summary>
        /// The strategy chosen, or the default of the kind of event: rating for individuals, team
        /// points for teams.
        /// </summary>
        private static SeedStrategy SeedingFor(NewEventParams p)
        {
            bool teamStrategy = p.SeedStrategy != null && IsTeamStrategy(p.SeedStrategy.SeedStratType);
            if (p.SeedStrategy != null && teamStrategy == p.IsTeamEvent)
                return p.SeedStrategy;
            return new SeedStrategy(p.IsTeamEvent ? SeedStrategyType.Team : SeedStrategyType.Rating);
        }

        private static bool IsTeamStrategy(SeedStrategyType type)
        {
            switch (type)
            {
                case SeedStrategyType.Team:
                case SeedStrategyType.TeamRank:
                case SeedStrategyType.TeamUSFAFormula:
                case SeedStrategyType.ManualTeamPoints:
                case SeedStrategyType.ManualTeamRank:
                case SeedStrategyType.TCC:
                case SeedStrategyType.FIE:
                case SeedStrategyType.JrOlympics:
                    return true;
                default:
                    return false;
            }
        }
    }
}
