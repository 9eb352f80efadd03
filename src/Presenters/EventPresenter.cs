using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Runs an event from its tab: the event's commands (start, next round, finish, abort,
    /// unfinish, seeding, format, time marks, notes, name, round referees, competitors). It works
    /// on the main window's unit of work, which the round presenters share through it; they call
    /// UpdateEventViewCommand when their round's state changes.
    /// </summary>
    public class EventPresenter
    {
        private readonly long m_eventID;
        private readonly IEventView m_view;
        private readonly MainWindowPresenter m_mwPres;

        public EventPresenter(long eventID, IEventView view, MainWindowPresenter mwPres)
        {
            m_eventID = eventID;
            m_view = view;
            m_mwPres = mwPres;
            mwPres.AddEventPresenter(this);
        }

        public long EventID
        {
            get { return m_eventID; }
        }

        /// <summary>
        /// The main window's unit of work.
        /// </summary>
        public IUnitOfWork UnitOfWork
        {
            get { return m_mwPres.UnitOfWork; }
        }

        /// <summary>
        /// The event, as the unit of work holds it.
        /// </summary>
        public FencingEvent Event
        {
            get { return new Repository<FencingEvent>().GetByID(UnitOfWork, m_eventID); }
        }

        /// <summary>
        /// True once the event's first round has started.
        /// </summary>
        public static bool IsEventStarted(FencingEvent ev)
        {
            return ev.IsStarted;
        }

        /// <summary>
        /// True once the event has its results round.
        /// </summary>
        public static bool IsEventFinished(FencingEvent ev)
        {
            return ev.IsFinished;
        }

        /// <summary>
        /// Shows the event as the unit of work holds it.
        /// </summary>
        public void UpdateEventViewCommand()
        {
            try
            {
                m_view.UpdateView(UnitOfWork, Event);
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
            }
        }

        public void ShowCompetitorListCommand()
        {
            FencingEvent ev = Event;
            m_view.ShowCompetitorList(UnitOfWork, ev.ParentTournament.ID, m_eventID);
        }

        /// <summary>
        /// Before the start the initial seeding; afterwards the seeding of the round whose tab is
        /// selected, with the pool results of the round before it.
        /// </summary>
        public void ViewSeedingCommand()
        {
            FencingEvent ev = Event;
            if (!ev.IsStarted)
            {
                m_view.ShowInitialSeeding(UnitOfWork, ev);
                return;
            }
            int n = Math.Min(Math.Max(m_view.GetSelectedRoundNum(), 0), ev.Rounds.Count - 1);
            m_view.ShowRoundSeeding(ev.Rounds[n], n > 0 ? ev.Rounds[n - 1].GetPoolResults() : null);
        }

        /// <summary>
        /// Starts the event: check-in closed, absent competitors checked in or scratched, the
        /// eligibility, memberships and initial seeding seen, then its first round.
        /// </summary>
        public void StartEventCommand()
        {
            FencingEvent ev = Event;
            if (ev.IsStarted)
                return;
            IChangeRoundResponder resp = m_view.GetFinishRoundResponder(UnitOfWork);
            resp.RefreshTournament(ev.ParentTournament);
            if (!ev.IsRegistrationClosed)
            {
                if (!resp.OnRegNotClosed())
                    return;
                ev.IsRegistrationClosed = true;
                ev.AddTimeMark(resp.CloseRegTimeMarkString);
            }
            if (ev.AbsentCompetitors.Any() && (!resp.OnAbsentCompetitors(ev) || ev.AbsentCompetitors.Any()))
            {
                Save();
                return;
            }

            List<Competitor> comps = ev.Rounds[0].GetAdvancing();
            if (IsDualMeetEvent(ev))
            {
                if (comps.Count != 2)
                {
                    resp.OnBadNumberOfDualMeetCompetitors();
                    Save();
                    return;
                }
            }
            else if (comps.Count == 0)
            {
                resp.OnNoCompetitorsError();
                Save();
                return;
            }

            Dictionary<Person, Eligibility> bad = EligibilityChecker.FindIneligible(ev);
            if (bad.Count > 0 && !resp.OnIneligibleFencers(bad, ev.IsQualifier))
            {
                Save();
                return;
            }
            List<Person> expired = EligibilityChecker.FindExpiredMemberships(ev);
            if (expired.Count > 0 && !resp.OnExpiredMemberships(expired, ev.IsQualifier))
            {
                Save();
                return;
            }
            bool bKeepNewSeeding;
            if (!IsDualMeetEvent(ev) && !resp.OnShowInitialSeeding(ev, out bKeepNewSeeding))
            {
                // What was done so far (check-in closed, the absent scratched, a seeding kept) stays.
                Save();
                return;
            }

            if (IsDualMeetEvent(ev))
                StartDualMeet(ev, comps, resp);
            else
                SelectNextRound(ev, resp);
        }

        /// <summary>
        /// Closes the current round and starts the next one the operator chooses (None finishes
        /// the event).
        /// </summary>
        public void StartRoundCommand()
        {
            FencingEvent ev = Event;
            if (!ev.IsStarted || ev.IsFinished)
                return;
            Round cur = ev.CurrentRound;
            if (!cur.Finished && !cur.CanBeFinished)
                return;
            IChangeRoundResponder resp = m_view.GetFinishRoundResponder(UnitOfWork);
            SelectNextRound(ev, resp);
        }

        /// <summary>
        /// Finishes the event once its current round has brought it to a winner.
        /// </summary>
        public void FinishEventCommand()
        {
            FencingEvent ev = Event;
            if (!ev.CanEventBeFinished || !(ev.CurrentRound.Finished || ev.CurrentRound.CanBeFinished))
                return;
            FinishEvent(ev, m_view.GetFinishRoundResponder(UnitOfWork));
        }

        /// <summary>
        /// Takes the results round away, with the ratings and qualifications it gave, and opens
        /// the last round again.
        /// </summary>
        public void UnfinishEventCommand()
        {
            FencingEvent ev = Event;
            if (!ev.IsFinished || !m_view.ConfirmUnfinishEvent(ev))
                return;
            ResultsRound rr = (ResultsRound)ev.CurrentRound;
            foreach (IndividualResult ir in rr.Results.OfType<IndividualResult>())
            {
                Person p = ir.Individual.Fencer;
                if (ir.NewRating == null || p == null)
                    continue;
                p.ClearWeaponRating(ir.NewRating.Weapon, ir.NewRating.Authority);
                if (ir.OldRating != null)
                    p.SetWeaponRating(ir.OldRating);
            }
            ev.EventClassification = "";
            ev.AddTimeMark(m_view.GetUnfinishEventTimeMark(ev));
            UnitOfWork.Delete(rr);
            ev.CurrentRound.Finished = false;
            if (Save())
                UpdateEventViewCommand();
        }

        /// <summary>
        /// Deletes the current round and opens the one before it; aborting the first round
        /// leaves the event not started.
        /// </summary>
        public void AbortRoundCommand()
        {
            FencingEvent ev = Event;
            if (!ev.IsStarted || ev.IsFinished || !m_view.ConfirmAbortRound(ev))
                return;
            Round cur = ev.CurrentRound;
            ev.AddTimeMark(m_view.GetAbortRoundTimeMark(cur));
            UnitOfWork.Delete(cur);
            ev.CurrentRound.Finished = false;
            if (Save())
                UpdateEventViewCommand();
        }

        public void ViewEventFormatCommand()
        {
            FencingEvent ev = Event;
            EventTemplate et = EventTemplates.GetEventTemplate(ev.FormatID);
            if (et != null)
                m_view.ShowEventFormat(ev, et.ApplyToEvent(ev, true));
        }

        public void ViewTimeMarksCommand()
        {
            m_view.ShowTimeMarks(Event);
            Save();
        }

        public void ViewEventNotesCommand()
        {
            m_view.ShowEventNotes(Event);
            Save();
        }

        /// <summary>
        /// The referees of the round whose tab is selected; the registration tab's are the
        /// event's.
        /// </summary>
        public void ViewRoundRefsCommand()
        {
            FencingEvent ev = Event;
            int n = Math.Min(Math.Max(m_view.GetSelectedRoundNum(), 0), ev.Rounds.Count - 1);
            m_view.ShowRoundRefs(UnitOfWork, ev.Rounds[n]);
        }

        public void EditEventNameCommand()
        {
            FencingEvent ev = Event;
            if (m_view.EditEventName(ev) && Save())
            {
                UpdateEventViewCommand();
                m_mwPres.OnEventNameChanged(ev);
            }
        }

        // --- the round change ---

        private static bool IsDualMeetEvent(FencingEvent ev)
        {
            return ev.Type == EventType.Team && ev.TeamType == TeamType.DualMeet;
        }

        /// <summary>
        /// The kind of round the event's format plans next, or a guess from the round before.
        /// </summary>
        private static NewRoundType GetDefaultRoundType(FencingEvent ev)
        {
            EventTemplate et = string.IsNullOrEmpty(ev.FormatID) ? null : EventTemplates.GetEventTemplate(ev.FormatID);
            if (et != null)
            {
                int next = ev.Rounds.Count - 1;
                if (next >= et.RoundFormats.Count)
                    return NewRoundType.None;
                RoundFormat rf = et.RoundFormats[next];
                if (rf is PoolRoundFormat)
                    return NewRoundType.Pools;
                if (rf is RepRoundFormat)
                    return NewRoundType.Repechage;
                if (rf is APFRoundFormat)
                    return NewRoundType.APF;
                return NewRoundType.DE;
            }
            if (ev.CurrentRound is RegRound)
                return NewRoundType.Pools;
            return ev.CurrentRound is PoolRound ? NewRoundType.DE : NewRoundType.None;
        }

        /// <summary>
        /// Closes a pool round (its promotion), asks for the next round and its options and
        /// starts it; None runs the finish, after a barrage if the pools left a tie for first.
        /// </summary>
        private void SelectNextRound(FencingEvent ev, IChangeRoundResponder resp)
        {
            PoolRound pr = ev.CurrentRound as PoolRound;
            if (pr != null && resp.OnPoolPromotion(new PoolPromoter(pr)))
            {
                Save();
                return;
            }
            if (pr != null && !PromoteABCFencers(ev, pr, resp))
            {
                Save();
                return;
            }
            List<Competitor> seeded = ev.CurrentRound.GetAdvancing();
            if (pr != null && !CombinePoolResults(ev, pr, seeded, resp))
            {
                Save();
                return;
            }
            NewRoundParams nrp = new NewRoundParams { RoundType = GetDefaultRoundType(ev), ScoreSheet = ev.Type == EventType.Team ? ScoreSheetType.TeamRelay : ScoreSheetType.Fifteen };
            if (!resp.OnSelectNextRound(nrp, seeded.Count))
            {
                Save();
                return;
            }
            Round next = null;
            if (nrp.RoundType == NewRoundType.None)
            {
                List<Competitor> tied = pr == null ? new List<Competitor>()
                    : pr.GetPoolResults().Where(r => r.Valid && r.Place == 1).Select(r => r.Competitor).ToList();
                if (tied.Count >= 2)
                {
                    bool bCancel;
                    bool bBarrage = resp.OnBarrageNeeded(tied.Count, out bCancel);
                    if (bCancel)
                    {
                        Save();
                        return;
                    }
                    if (bBarrage)
                        next = new PoolRound(ev, tied, new PoolOptions { MaxScore = pr.MaxPoolScore }, PoolSizeSet.ForNumPools(tied.Count, 1), 100);
                }
                if (next == null)
                {
                    FinishEvent(ev, resp);
                    return;
                }
            }
            else
            {
                if (pr != null && nrp.NumByesToNextRound > 0 && !BreakTieAtTopNByes(pr, seeded, nrp.NumByesToNextRound, resp))
                {
                    Save();
                    return;
                }
                next = CreateRound(ev, seeded, nrp, resp);
            }
            if (next != null)
                StartRound(ev, next);
            else
                Save();
        }

        /// <summary>
        /// When the current round ends a run of pool rounds, asks how many of them to combine;
        /// those promoted are then seeded by their results summed over these rounds. False when
        /// the operator cancels.
        /// </summary>
        private static bool CombinePoolResults(FencingEvent ev, PoolRound pr, List<Competitor> seeded, IChangeRoundResponder resp)
        {
            int numPoolRounds = 0;
            for (int n = ev.Rounds.Count - 1; n >= 1 && ev.Rounds[n] is PoolRound; n--)
                numPoolRounds++;
            if (numPoolRounds < 2)
                return true;
            bool bCancel;
            int numCombine = Math.Min(resp.OnCombinePoolResults(numPoolRounds, numPoolRounds, out bCancel), numPoolRounds);
            if (bCancel)
                return false;
            if (numCombine < 2)
                return true;
            List<PoolRound> rounds = ev.Rounds.Skip(ev.Rounds.Count - numCombine).Cast<PoolRound>().ToList();
            int numByes = Math.Min(pr.NumByes, seeded.Count);
            List<PoolResult> sums = seeded.Skip(numByes).Select(c => new PoolResult { Competitor = c, Valid = true }).ToList();
            foreach (PoolResult sum in sums)
            {
                foreach (PoolResult x in rounds.SelectMany(r => r.GetPoolResults()).Where(x => x.Valid && x.Competitor == sum.Competitor))
                {
                    sum.Victories += x.Victories;
                    sum.BoutsFenced += x.BoutsFenced;
                    sum.TouchesScored += x.TouchesScored;
                    sum.TouchesReceived += x.TouchesReceived;
                }
            }
            List<PoolResult> ranked = PoolResult.Rank(sums);
            for (int i = 0; i < ranked.Count; i++)
                seeded[numByes + i] = ranked[i].Competitor;
            return true;
        }

        /// <summary>
        /// After an ABC team pool round, enters the A, B and C fencers the operator promotes in
        /// the tournament's first individual event of the same weapon and gender not yet started
        /// (one already entered there stays as is). False when the operator cancels.
        /// </summary>
        private bool PromoteABCFencers(FencingEvent ev, PoolRound pr, IChangeRoundResponder resp)
        {
            if (ev.TeamType != TeamType.ABCfixed && ev.TeamType != TeamType.ABCrotating)
                return true;
            Tournament t = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, ev.ParentTournament.ID);
            IndividualEvent target = t.Events.OfType<IndividualEvent>()
                .FirstOrDefault(e => e.Weapon == ev.Weapon && e.GenderMix == ev.GenderMix && !e.IsStarted);
            List<ABCFencerPoolResult> promoted = resp.OnPromoteABCFencers(ev, target != null, pr.GetABCFencerResults(0), pr.GetABCFencerResults(1), pr.GetABCFencerResults(2));
            if (promoted == null)
                return false;
            foreach (Person p in promoted.Select(r => r.Fencer).Where(p => !target.AllCompetitors.OfType<Individual>().Any(i => i.Fencer == p)))
            {
                Individual ind = new Individual { Fencer = p };
                target.AddCompetitor(ind);
                ind.Snapshot();
            }
            return true;
        }

        /// <summary>
        /// When the pool results tie across the cut of the next round's byes, lets the operator
        /// pick which of the tied get the byes, and puts them first among the tied.
        /// </summary>
        private static bool BreakTieAtTopNByes(PoolRound pr, List<Competitor> seeded, int topN, IChangeRoundResponder resp)
        {
            if (topN >= seeded.Count)
                return true;
            Dictionary<Competitor, int> place = pr.GetPoolResults().Where(r => r.Valid).ToDictionary(r => r.Competitor, r => r.Place);
            int pLast, pNext;
            if (!place.TryGetValue(seeded[topN - 1], out pLast) || !place.TryGetValue(seeded[topN], out pNext) || pLast != pNext)
                return true;
            List<int> idx = Enumerable.Range(0, seeded.Count).Where(i => place.ContainsKey(seeded[i]) && place[seeded[i]] == pLast).ToList();
            List<Competitor> comps = idx.Select(i => seeded[i]).ToList();
            List<Competitor> byes = idx.Where(i => i < topN).Select(i => seeded[i]).ToList();
            if (!resp.BreakTieAtTopNByes(comps, byes, topN, byes.Count, false))
                return false;
            List<Competitor> ordered = byes.Concat(comps.Where(c => !byes.Contains(c))).ToList();
            for (int k = 0; k < idx.Count; k++)
                seeded[idx[k]] = ordered[k];
            return true;
        }

        /// <summary>
        /// The new round of the kind chosen, after its checks and options; null when a check
        /// fails or the operator cancels.
        /// </summary>
        private Round CreateRound(FencingEvent ev, List<Competitor> seeded, NewRoundParams nrp, IChangeRoundResponder resp)
        {
            int numActive = seeded.Count;
            switch (nrp.RoundType)
            {
                case NewRoundType.Pools:
                {
                    if (numActive < PoolSizeSet.kMinPoolSize)
                    {
                        resp.OnTooFewPoolCompetitors();
                        return null;
                    }
                    PoolOptions po = new PoolOptions();
                    if (ev.Type == EventType.Team)
                        po.MaxScore = PoolOptions.kTeamMaxScore;
                    List<PoolSizeSet> sizeSets = PoolSizeSet.GetSizeSets(numActive);
                    int promotePercent = GetFormatPromotePercent(ev);
                    if (!resp.OnSelectPoolOptions(po, sizeSets, numActive, promotePercent, ev) || sizeSets.Count == 0)
                        return null;
                    return new PoolRound(ev, seeded, po, sizeSets[0], promotePercent);
                }
                case NewRoundType.DE:
                case NewRoundType.Repechage:
                case NewRoundType.APF:
                {
                    int numFencing = numActive - nrp.NumByesToNextRound;
                    if (nrp.RoundType == NewRoundType.DE && numFencing < 2)
                    {
                        resp.OnTooFewSingleElimCompetitors();
                        return null;
                    }
                    int size = nrp.RepApfSize;
                    if (nrp.RoundType == NewRoundType.Repechage && (numFencing <= size / 2 || numFencing > size))
                    {
                        if (numFencing > size)
                            resp.OnTooManyRepCompetitors(size);
                        else
                            resp.OnTooFewRepCompetitors();
                        return null;
                    }
                    if (nrp.RoundType == NewRoundType.APF && (numFencing <= size / 2 || numFencing > size))
                    {
                        if (numFencing > size)
                            resp.OnTooManyApfCompetitors(size);
                        else
                            resp.OnTooFewApfCompetitors(size, size / 2 + 1);
                        return null;
                    }
                    if (!resp.OnSelectElimOptions(numActive, ev, nrp))
                        return null;
                    return new EliminationRound(ev, seeded, nrp);
                }
                default:
                    return null;
            }
        }

        /// <summary>
        /// The promotion percent the event's format plans for the next round, or 100.
        /// </summary>
        private static int GetFormatPromotePercent(FencingEvent ev)
        {
            EventTemplate et = string.IsNullOrEmpty(ev.FormatID) ? null : EventTemplates.GetEventTemplate(ev.FormatID);
            int next = ev.Rounds.Count - 1;
            PoolRoundFormat prf = et != null && next < et.RoundFormats.Count ? et.RoundFormats[next] as PoolRoundFormat : null;
            return prf != null && prf.PercentToPromote > 0 ? prf.PercentToPromote : 100;
        }

        /// <summary>
        /// Starts a dual meet between the event's two teams, the first seed at home, once the
        /// operator has set up its matches.
        /// </summary>
        private void StartDualMeet(FencingEvent ev, List<Competitor> teams, IChangeRoundResponder resp)
        {
            DualMeetRound dmr = new DualMeetRound(ev, (Team)teams[0], (Team)teams[1]);
            if (resp.OnSetupDualMeetRound(dmr))
                StartRound(ev, dmr);
            else
                Save();
        }

        /// <summary>
        /// Adds the round after the current one, which it closes, notes the time and saves.
        /// </summary>
        private void StartRound(FencingEvent ev, Round next)
        {
            ev.CurrentRound.Finished = true;
            next.StartTime = DateTime.Now;
            ev.AddRound(next);
            ev.AddTimeMark(m_view.GetStartRoundTimeMark(next));
            if (!Save())
                return;
            m_view.SaveAfterRoundFinished();
            UpdateEventViewCommand();
        }

        /// <summary>
        /// Finishes the event: confirmed, ratings awarded (rated individual events), qualifiers
        /// chosen (qualifier events), then a results round with the final places.
        /// </summary>
        private void FinishEvent(FencingEvent ev, IChangeRoundResponder resp)
        {
            if (!resp.OnConfirmFinishEvent())
                return;
            List<Tuple<Competitor, int>> places = GetFinalPlaces(ev);

            RatingAwarder ra = null;
            IWeaponRatingFactory factory = ev.Authority == null ? null : AuthDataFactory.GetAuthData(ev.Authority).WeaponRatingFactory;
            if (ev.Type == EventType.Individual && factory != null && !factory.IsNumeric)
            {
                ra = new RatingAwarder(ev, places);
                if (!resp.OnAwardRatings(ra))
                    return;
            }
            QualificationAwarder qa = null;
            if (ev.IsQualifier && ev.Type == EventType.Individual)
            {
                qa = new QualificationAwarder(ev, places);
                if (!resp.OnDetermineQualifiers(qa))
                    return;
            }

            ResultsRound rr = new ResultsRound();
            foreach (Tuple<Competitor, int> p in places)
                rr.Results.Add(MakeResult(ev, p.Item1, p.Item2));
            int lastPlace = places.Count == 0 ? 0 : places.Max(p => p.Item2);
            foreach (Competitor c in ev.ScratchedCompetitors)
            {
                FinalResult fr = MakeResult(ev, c, lastPlace + 1);
                fr.ScratchedNoShow = true;
                rr.Results.Add(fr);
            }

            if (ra != null)
            {
                ev.EventClassification = ra.Unsanctioned ? "" : ra.EventClass;
                Dictionary<Individual, WeaponRating> old = rr.Results.OfType<IndividualResult>()
                    .Where(ir => ir.Individual.Fencer != null)
                    .ToDictionary(ir => ir.Individual, ir => ir.Individual.Fencer.GetWeaponRating(ev.Weapon, ev.Authority));
                foreach (KeyValuePair<Individual, WeaponRating> award in ra.AwardProposedRatings(UnitOfWork))
                {
                    IndividualResult ir = rr.Results.OfType<IndividualResult>().First(r => r.Individual == award.Key);
                    ir.OldRating = old[award.Key];
                    ir.NewRating = award.Value;
                }
            }
            if (qa != null)
            {
                foreach (Individual q in qa.GetQualifiers())
                {
                    IndividualResult ir = rr.Results.OfType<IndividualResult>().First(r => r.Individual == q);
                    ir.EarnedQualification = true;
                    ir.QualificationString = qa.Rule.Code;
                }
            }

            ev.CurrentRound.Finished = true;
            rr.StartTime = DateTime.Now;
            ev.AddRound(rr);
            ev.AddTimeMark(m_view.GetFinishEventTimeMark(ev));
            if (!Save())
                return;
            m_view.SaveAfterRoundFinished();
            UpdateEventViewCommand();
        }

        private static FinalResult MakeResult(FencingEvent ev, Competitor c, int place)
        {
            FinalResult fr = c is Team ? (FinalResult)new TeamResult { Team = (Team)c } : new IndividualResult { Individual = (Individual)c };
            fr.FinalPlace = place;
            fr.BlackCarded = ev.Rounds.Any(r => r.GetSeeding().Any(s => s.Item1 == c && s.Item3 == WDXReason.Excluded));
            return fr;
        }

        /// <summary>
        /// The final places of the event's competitors who fenced: those still in after the
        /// current round in its result order; then, going back through the rounds, those each
        /// round eliminated with the place it gave them, and those it sent on to a later round
        /// that did not take them (a barrage) by their place in its results.
        /// </summary>
        internal static List<Tuple<Competitor, int>> GetFinalPlaces(FencingEvent ev)
        {
            List<Tuple<Competitor, int>> places = new List<Tuple<Competitor, int>>();
            HashSet<Competitor> placed = new HashSet<Competitor>();
            for (int n = ev.Rounds.Count - 1; n >= 1; n--)
            {
                Round r = ev.Rounds[n];
                if (r is ResultsRound)
                    continue;
                List<Competitor> adv = r.GetAdvancing();
                for (int i = 0; i < adv.Count; i++)
                {
                    if (placed.Add(adv[i]))
                        places.Add(Tuple.Create(adv[i], i + 1));
                }
                foreach (Tuple<Competitor, int> e in r.GetEliminatedPlaces())
                {
                    if (placed.Add(e.Item1))
                        places.Add(e);
                }
            }
            return places.OrderBy(p => p.Item2).ToList();
        }

        private bool Save()
        {
            try
            {
                UnitOfWork.Save();
                return true;
            }
            catch (FTDatabaseException ex)
            {
                m_view.ShowDatabaseException(ex);
                return false;
            }
        }
    }
}
