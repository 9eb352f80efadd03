/*
 * Writes XML snapshots for publishing live tournament results. One kind is an index of events
 * grouped by day; the other is a per-event document whose sections depend on whether the event has
 * started or finished. Each public method reopens the shared writer field onto a file in the given
 * folder and closes it at the end. The private helpers and visitor callbacks only add attributes
 * or elements to whatever element is open on that writer, so they must run between the matching
 * start and end calls. Model objects call back into the Visit methods with an opcode in args[0],
 * which chooses what each callback writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using ValneTix.Model.Core;
using ValneTix.Model.LiveResults;
using ValneTix.UI.Properties;

namespace ValneTix.UI.LiveResults
{
	/// <summary>
	/// One instance holds one writer at a time in its fields, and each public call replaces those
	/// fields, so an instance produces one document per call and in sequence.
	/// </summary>
	internal class LiveResultDataSerializer :
		ILiveResultDataSerializer,
		ICompetitorVisitor,
		IResultVisitor,
		IRoundVisitor
	{
		/// <summary>
		/// Opened by each public method on its output file and closed before that method returns;
		/// every helper writes through it.
		/// </summary>
		private XmlTextWriter m_writer = null;
		/// <summary>
		/// Set only by SerializeEvent. VisitIndividual and VisitIndividualResult dereference it, so
		/// those callbacks rely on SerializeEvent having run first.
		/// </summary>
		private IAuthorityData m_authData = null;

		#region public functions

		/// <summary>
		/// Creates or overwrites index.xml in the folder and returns its full path. lastPublished
		/// maps event IDs to the time each event file was last published.
		/// </summary>
		public string SerializeIndex(Tournament t,
			IEnumerable<FencingEvent> events,
			Dictionary<long, DateTime> lastPublished,
			string path, Version ftVer)
		{
			// write it out...
			string docPath = System.IO.Path.Combine(path, "index.xml");
			m_writer = new XmlTextWriter(docPath, Encoding.UTF8);
			m_writer.Formatting = Formatting.Indented;
			m_writer.Indentation = 2;
			m_writer.IndentChar = ' ';

			m_writer.WriteStartDocument();

			m_writer.WriteStartElement("TournamentIndex");

			m_writer.WriteAttributeString("xmlns", "http://www.valnetix.com");
			// Version fields are joined as Major.MinorBuild, with no separator between minor and
			// build; version 3.2.1 becomes "3.21".
			m_writer.WriteAttributeString("ftversion", 
				string.Format("{0}.{1}{2}", ftVer.Major, ftVer.Minor, ftVer.Build));

			// tournament info
			m_writer.WriteStartElement("TournamentInfo");
			// Short date, long date and time strings use the current culture's patterns, so the
			// text varies with machine settings.
			m_writer.WriteAttributeString("StartDate", t.StartDate.ToShortDateString());
			m_writer.WriteAttributeString("EndDate", t.EndDate.ToShortDateString());
			m_writer.WriteAttributeString("Name", t.Name);
			m_writer.WriteAttributeString("Location", t.Location);
			m_writer.WriteAttributeString("Authority", t.Authority.Abbreviation);
			m_writer.WriteEndElement(); 

			// Day information...
			m_writer.WriteStartElement("Schedule");
			// Events are grouped by calendar date only. GroupBy keeps groups in order of each
			// date's first appearance, so the caller's ordering of events decides the Day order.
			IEnumerable<IGrouping<DateTime, FencingEvent>> groups = 
				events.GroupBy(e => e.DateAndTime.Date);
			foreach (IGrouping<DateTime, FencingEvent> dateGroup in groups)
			{
				m_writer.WriteStartElement("Day");
				m_writer.WriteAttributeString("Date", dateGroup.Key.ToLongDateString());

				foreach (FencingEvent e in dateGroup)
				{
					m_writer.WriteStartElement("Event");
					m_writer.WriteAttributeString("ID", e.ID.ToString());
					m_writer.WriteAttributeString("Name", EventNameBuilder.Build(e));
					m_writer.WriteAttributeString("Time", e.DateAndTime.ToShortTimeString());
					// Filename is the event file name without the ".xml" extension that
					// SerializeEvent appends to the same FTEvent{ID} pattern.
					m_writer.WriteAttributeString("Filename", string.Format("FTEvent{0}", e.ID));
					// Events with no publish record get the current UTC time, so LastUpdate is
					// always present.
					if (lastPublished.ContainsKey(e.ID))
					{
						m_writer.WriteAttributeString("LastUpdate", lastPublished[e.ID].ToString());
					}
					else
					{
						m_writer.WriteAttributeString("LastUpdate", DateTime.UtcNow.ToString());
					}
					m_writer.WriteEndElement(); 
				}
				m_writer.WriteEndElement(); 
			}
			// Closes Schedule; the next end call closes the TournamentIndex root.
			m_writer.WriteEndElement(); 

			m_writer.WriteEndElement(); 
			// Close flushes buffered output to the file and releases it.
			m_writer.Close();

			return docPath;
		}

		/// <summary>
		/// Writes FTEvent{ID}.xml and returns its path. flagFiles belongs to the caller and is only
		/// appended to, so calls across several events build one list of country abbreviations
		/// without duplicates. An unstarted event gets a check-in list and preliminary seeding; a
		/// started one gets an optional format and a round list. Every event then gets either final
		/// results or results so far.
		/// </summary>
		public string SerializeEvent(FencingEvent ev, string path, Version ftVer, 
			List<string> flagFiles,
			bool bShowClubs, bool bShowDivs, bool bShowCountry, bool bShowStrips, bool bShowTimes)
		{
			// Must come before any competitor or result visit, because those callbacks read
			// m_authData.
			m_authData = AuthDataFactory.GetAuthData(ev.Authority);
			string docPath = System.IO.Path.Combine(
				path, string.Format("FTEvent{0}.xml", ev.ID));
			m_writer = new XmlTextWriter(docPath, Encoding.UTF8);
			m_writer.Formatting = Formatting.Indented;
			m_writer.Indentation = 2;
			m_writer.IndentChar = ' ';

			m_writer.WriteStartDocument();

			m_writer.WriteStartElement("EventSnapshot");

			m_writer.WriteAttributeString("xmlns", "http://www.valnetix.com");
			m_writer.WriteAttributeString("ftversion",
				string.Format("{0}.{1}{2}", ftVer.Major, ftVer.Minor, ftVer.Build));

			m_writer.WriteStartElement("EventInfo");

			m_writer.WriteAttributeString("Date", ev.DateAndTime.ToLongDateString());
			m_writer.WriteAttributeString("Time", ev.DateAndTime.ToShortTimeString());
			m_writer.WriteAttributeString("TournamentName", ev.ParentTournament.Name);
			m_writer.WriteAttributeString("Authority", ev.ParentTournament.Authority.Abbreviation);		
			m_writer.WriteAttributeString("Name", EventNameBuilder.Build(ev));
			m_writer.WriteAttributeString("Type", ev.Type.ToString());

			m_writer.WriteEndElement();

			// need a flag ?
			foreach (Competitor cmp in ev.AllCompetitors)
			{
				// Competitors and referees with no country are skipped, and Contains keeps each
				// abbreviation only once.
				if (cmp.Country != null && !flagFiles.Contains(cmp.Country.Abbreviation))
					flagFiles.Add(cmp.Country.Abbreviation);
			}

			foreach (Referee ref1 in ev.GetUsedReferees())
			{
				if (ref1.Country != null && !flagFiles.Contains(ref1.Country.Abbreviation))
					flagFiles.Add(ref1.Country.Abbreviation);
			}

			// now write data out
			if (!ev.IsStarted)
			{
				WriteCheckInList(ev, bShowClubs, bShowDivs, bShowCountry);
				WritePrelimSeeding(ev, bShowClubs, bShowDivs, bShowCountry);
			}
			else
			{
				// EventFormat is written only while the event is running, not once it has
				// finished.
				if (!ev.IsFinished)
				{
					WriteEventFormat(ev);
				}

				// Round Lists
				m_writer.WriteStartElement("RoundList");
				// Index starts at 1 because each listed round pairs its seeding with the pool
				// results of the round before it (ElementAt(i - 1)). The loop stops at the first
				// rank-list round. With rounds [reg, pool, elim, rankList], it writes the pool
				// round using the reg round's results and the elim round using the pool round's
				// results, then stops.
				for (int i = 1; i < ev.Rounds.Count(); i++)
				{
					Round rr = ev.Rounds.ElementAt(i);
					if (rr.RoundType == RoundType.RankList)
						break;

					m_writer.WriteStartElement("Round");
					
					m_writer.WriteAttributeString("Number", rr.RoundNum.ToString());
					m_writer.WriteAttributeString("Type", rr.RoundType.ToString());
					m_writer.WriteAttributeString("Name", RoundNameBuilder.Build(rr));

					// pool results, if any
					IEnumerable<PoolResult> poolResults = ev.Rounds.ElementAt(i - 1).GetPoolResults();

					// Seeding is written even for a round in setup mode; strips and scores are
					// written only once setup is over.
					WriteRoundSeeding(rr, poolResults, bShowClubs, bShowDivs, bShowCountry);
					
					if (!rr.IsSetupMode)
					{
						// only publish strips for the event that is running...
						if (!ev.IsFinished && rr == ev.CurrentRound && bShowStrips)
							WriteStripAssignments(rr, bShowClubs, bShowTimes);

						// scores
						m_writer.WriteStartElement("Scores");
						// Dispatches to VisitPoolRound or VisitEliminationRound, which read
						// args[1] to args[5] by position, so these five flags must stay in this
						// order.
						rr.AcceptVisitor(this, RoundOpCode.Scores, bShowClubs, bShowDivs, bShowCountry, 
							bShowStrips, bShowTimes);
						m_writer.WriteEndElement();
					}

					// end round
					m_writer.WriteEndElement();
				}
				m_writer.WriteEndElement();
			}
			// now results...
			if (ev.IsFinished)
				WriteFinalResults(ev, bShowClubs, bShowDivs, bShowCountry);
			else
				WriteResultsSoFar(ev, bShowClubs, bShowDivs, bShowCountry);

			// end event
			m_writer.WriteEndElement();
			m_writer.Close();

			return docPath;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Lists every competitor regardless of check-in state; the state itself goes into the
		/// Status attribute.
		/// </summary>
		private void WriteCheckInList(FencingEvent ev,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			m_writer.WriteStartElement("CompetitorList");
			foreach (Competitor cmp in ev.AllCompetitors)
			{
				m_writer.WriteStartElement("Competitor");
				m_writer.WriteAttributeString("Status", cmp.CheckInState.ToString());
				m_writer.WriteAttributeString("Name", 
					NameBuilder.BuildName(cmp, false));
				// Must run while the Competitor element is open and before any child content,
				// because the visitor adds attributes (Rating, Members, TeamRank or TeamPoints)
				// and attributes can only be written before content.
				cmp.AcceptVisitor(this, CompetitorOpCode.CheckIn);
				if (bShowClubs)
					m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(
						cmp.Club1, cmp.Club2, true));
				if (bShowDivs)
					m_writer.WriteAttributeString("Division", 
						cmp.Division == null ? "" : cmp.Division.Abbreviation);
				if (bShowCountry)
					m_writer.WriteAttributeString("Country", 
						cmp.Country == null ? "" : cmp.Country.Abbreviation);
				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}

		// write information about the format
		private void WriteEventFormat(FencingEvent ev)
		{
			// write information about the format
			EventTemplate template = EventTemplates.GetEventTemplate(ev.FormatID);
			// With no template or an empty format list, nothing is written and the EventFormat
			// element is simply absent.
			if (template == null)
				return;

			IEnumerable<RoundFormat> formats = template.ApplyToEvent(ev, true);
			if (formats == null || !formats.Any())
				return;

			m_writer.WriteStartElement("EventFormat");
			// NumFencers counts only checked-in competitors, not all entries.
			m_writer.WriteAttributeString("NumFencers", ev.CheckedInCompetitors.Count().ToString());
			foreach (RoundFormat format in formats)
			{
				m_writer.WriteStartElement("Round");
				m_writer.WriteAttributeString("Num", format.RoundNum.ToString());
				// Each description line becomes its own Format child element.
				foreach (string desc in RoundFormatDescription.Get(format))
				{
					m_writer.WriteElementString("Format", desc);
				}
				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}
		
		// write the seeding for prelim round
		private void WritePrelimSeeding(FencingEvent ev,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			m_writer.WriteStartElement("PreliminarySeeding");

			// first round != PoolRound always
			Round firstRound = ev.Rounds.First();
			// Order follows SeededCompetitors, and each competitor's seed comes from the same
			// first round.
			foreach (Competitor cmp in firstRound.SeededCompetitors)
			{
				m_writer.WriteStartElement("Competitor");
				m_writer.WriteAttributeString("Seed", firstRound.GetSeed(cmp).ToString());
				m_writer.WriteAttributeString("Name", NameBuilder.BuildName(cmp, false));
				cmp.AcceptVisitor(this, CompetitorOpCode.Seeding);
				if (bShowClubs)
					m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(
						cmp.Club1, cmp.Club2, true));
				if (bShowDivs)
					m_writer.WriteAttributeString("Division", 
						cmp.Division == null ? "" : cmp.Division.Abbreviation);
				if (bShowCountry)
					m_writer.WriteAttributeString("Country", 
						cmp.Country == null ? "" : cmp.Country.Abbreviation);
				m_writer.WriteEndElement();
			}

			m_writer.WriteEndElement();
		}
		
		// write the seeding for any round
		private void WriteRoundSeeding(Round r, IEnumerable<PoolResult> poolResults,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			m_writer.WriteStartElement("Seeding");

			// collect the eliminated competitors...
			IEnumerable<Competitor> eliminated = r.ParentEvent.GetEliminatedCompetitors(r.RoundNum, false);

			// Each tuple holds the competitor (Item1), the seed (Item2, with DidNotFinish and
			// Value) and an optional withdrawal reason (Item3).
			foreach (var t in r.GetSeeding())
			{
				Competitor cmp = t.Item1;
				m_writer.WriteStartElement("Competitor");
				m_writer.WriteAttributeString("Seed", t.Item2.ToString());
				m_writer.WriteAttributeString("Name", NameBuilder.BuildName(cmp, false));
				cmp.AcceptVisitor(this, CompetitorOpCode.Seeding);

				// club / div / country...
				if (bShowClubs)
					m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(
						cmp.Club1, cmp.Club2, false));
				if (bShowDivs)
					m_writer.WriteAttributeString("Division", 
						cmp.Division == null ? "" : cmp.Division.Abbreviation);
				if (bShowCountry)
					m_writer.WriteAttributeString("Country", 
						cmp.Country == null ? "" : cmp.Country.Abbreviation);

				// is this an "exempt" fencer?
				if (!t.Item2.DidNotFinish)
				{
					// Seeds up to NumByes are exempt. With NumByes = 4, seeds 1 to 4 get
					// Exempt="true" and seed 5 does not; DNF seeds never do.
					if (t.Item2.Value <= r.NumByes)
					{
						// we are exempt...
						m_writer.WriteAttributeString("Exempt", "true");
					}
				}

				// pool performance (victories, indicators, whatnot)
				if (poolResults != null)
				{
					// SingleOrDefault throws if a competitor has more than one pool result. With
					// none, the pool attributes are left out.
					PoolResult result = 
						poolResults.SingleOrDefault(pr => pr.Competitor == cmp);
					if (result != null)
					{
						// pool results...
						m_writer.WriteAttributeString("V", result.Victories.ToString());
						// Two decimals, so a win percentage of 0.6667 is written as "0.67".
						m_writer.WriteAttributeString("VM", result.WinPercentage.ToString("0.00"));
						m_writer.WriteAttributeString("TS", result.TouchesScored.ToString());
						m_writer.WriteAttributeString("TR", result.TouchesReceived.ToString());
						// A plus sign is added only for positive values; 7 gives "+7", 0 gives "0"
						// and -3 keeps its own minus as "-3".
						m_writer.WriteAttributeString("Ind", 
							(result.Indicator > 0 ? "+" : "") + result.Indicator.ToString());
					}
				}

				// is this a black card...
				if (t.Item3.HasValue)
				{
					// Only Black sets Excluded here and only Scratched sets NoShow below; any
					// other reason adds neither.
					if (t.Item3.Value == WDXReason.Black)
						m_writer.WriteAttributeString("Excluded", "true");
				}

				// DNF...
				if (t.Item3.HasValue)
				{
					if (t.Item3.Value == WDXReason.Scratched)
						m_writer.WriteAttributeString("NoShow", "true");
				}

				// if they're eliminated...
				if (eliminated.Contains(cmp))
					m_writer.WriteAttributeString("Eliminated", "true");

				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}

		private void WriteStripAssignments(Round r, bool bShowClubs, bool bShowTimes)
		{
			m_writer.WriteStartElement("StripAssignments");
			// The Strips opcode carries just two flags, read by the round visitors as args[1]
			// (clubs) and args[2] (times).
			r.AcceptVisitor(this, RoundOpCode.Strips, bShowClubs, bShowTimes);
			m_writer.WriteEndElement();
		}

		private void WriteResultsSoFar(FencingEvent ev,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			// Taken from the current round only. If it is empty, no ResultsSoFar element is
			// written at all.
			var resultsSoFar = ev.CurrentRound.GetResultsSoFar();

			if (!resultsSoFar.Any())
				return;

			m_writer.WriteStartElement("ResultsSoFar");
			foreach (var t in resultsSoFar)
			{
				Competitor cmp = t.Item1;

				m_writer.WriteStartElement("Result");
				m_writer.WriteAttributeString("Place", t.Item2.ToString());
				m_writer.WriteAttributeString("Name", NameBuilder.BuildName(cmp, false));
				cmp.AcceptVisitor(this, CompetitorOpCode.ResultSoFar);
				if (bShowClubs)
					m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(cmp.Club1, cmp.Club2, false));
				if (bShowDivs)
					m_writer.WriteAttributeString("Division", 
						cmp.Division == null ? "" : cmp.Division.Abbreviation);
				if (bShowCountry)
					m_writer.WriteAttributeString("Country",
						cmp.Country == null ? "" : cmp.Country.Abbreviation);

				// eliminated because of black card?
				if (t.Item3 != null)
				{
					// Item3 is checked for null first, so this cast always has a value; Black maps
					// to Excluded and Scratched to NoShow.
					WDXReason reason = (WDXReason)t.Item3;
					if (reason == WDXReason.Black)
						m_writer.WriteAttributeString("Excluded", "true");
					if (reason == WDXReason.Scratched)
						m_writer.WriteAttributeString("NoShow", "true");
				}

				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}

		private void WriteFinalResults(FencingEvent ev,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			// A null result writes nothing; an empty but non-null list still writes the
			// FinalResults element with its attributes.
			IEnumerable<FinalResult> results = ev.GetFinalResults(GenderMix.AllTogether);
			if (results == null)
				return;

			m_writer.WriteStartElement("FinalResults");
			
			if (!string.IsNullOrEmpty(ev.EventClassification))
				m_writer.WriteAttributeString(
					"EventClass", ev.EventClassification);

			// Exact, case-sensitive match on a single authority abbreviation; every other
			// authority omits IncludeRatingNote.
			if (ev.Authority.Abbreviation == "USFA")
				m_writer.WriteAttributeString("IncludeRatingNote", "true");
			
			// final time...
			Round lastRound = ev.Rounds.Last<Round>();
			// FinishTime is the start time of the last round in the list.
			m_writer.WriteAttributeString("FinishTime", 
				lastRound.StartTime.ToShortTimeString());

			foreach (FinalResult fr in results)
			{
				m_writer.WriteStartElement("Result");
				m_writer.WriteAttributeString("Place", fr.FinalPlace.ToString());
				m_writer.WriteAttributeString("Name", 
					NameBuilder.BuildName(fr.Competitor, false));
				// Dispatches to VisitIndividualResult or VisitTeamResult, which add attributes, so
				// it must come before any child element.
				fr.AcceptVisitor(this);
				if (bShowClubs)
					m_writer.WriteAttributeString("Club", 
						ClubNameBuilder.Build(fr.Club1, fr.Club2, false));
				if (bShowDivs)
					m_writer.WriteAttributeString("Division", 
						fr.Division == null ? "" : fr.Division.Abbreviation);
				if (bShowCountry)
					m_writer.WriteAttributeString("Country", 
						fr.Country == null ? "" : fr.Country.Abbreviation);
				if (fr.BlackCarded)
					m_writer.WriteAttributeString("Excluded", "true");
				if (fr.ScratchedNoShow)
					m_writer.WriteAttributeString("NoShow", "true");
				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}
		#endregion

		#region ICompetitorVisitor implementation

		#region opcodes
		/// <summary>
		/// Passed as args[0] to competitor visits so the callback knows which listing is being
		/// written.
		/// </summary>
		private enum CompetitorOpCode
		{
			CheckIn,
			Seeding,
			ResultSoFar,
		}

		#endregion

		/// <summary>
		/// Builds a Rating attribute from up to three parts joined by " / ". The first is the
		/// rating or the unrated text, when the seed strategy uses ratings and a rating factory
		/// exists. The other two, for check-in and seeding only, are the primary and secondary
		/// point-list ranks when above 0. Rating text R with primary rank 12 and secondary rank 0
		/// gives "R / 12". With no parts, no attribute is written.
		/// </summary>
		public object VisitIndividual(Individual ind, params object[] args)
		{
			CompetitorOpCode code = (CompetitorOpCode)args[0];
			StringBuilder ratingBld = new StringBuilder();

			if (ind.ParentEvent.SeedStrategy.UsesRatings && m_authData.WeaponRatingFactory != null)
			{
				if (ind.RatingInEvent != null)
				{
					ratingBld.Append(ind.RatingInEvent.StrVal);
				}
				else
					ratingBld.Append(m_authData.WeaponRatingFactory.UnratedStr);
			}

			// strange... strategy isn't consistent...
			if (code == CompetitorOpCode.Seeding || code == CompetitorOpCode.CheckIn)
			{
				if (ind.ParentEvent.SeedStrategy.PrimaryPointList != null &&
					ind.PrimaryRankInEvent > 0)
				{
					// The separator goes in only when something is already present, so a rank with
					// no rating comes out as just "12".
					if (ratingBld.Length > 0)
						ratingBld.Append(" / ");
					ratingBld.Append(ind.PrimaryRankInEvent.ToString());
				}

				if (ind.ParentEvent.SeedStrategy.SecondaryPointList != null &&
					ind.SecondaryRankInEvent > 0)
				{
					if (ratingBld.Length > 0)
						ratingBld.Append(" / ");
					ratingBld.Append(ind.SecondaryRankInEvent.ToString());
				}
			}

			if (ratingBld.Length > 0)
				m_writer.WriteAttributeString("Rating", ratingBld.ToString());

			return null;
		}

		/// <summary>
		/// Members is always written. Results so far skip the seeding figure; other listings show
		/// TeamRank when the strategy uses team rank, and TeamPoints otherwise.
		/// </summary>
		public object VisitTeam(Team t, params object[] args)
		{
			CompetitorOpCode code = (CompetitorOpCode)args[0];
			string members = TeamMemberListBuilder.BuildMemberList(t);
			m_writer.WriteAttributeString("Members", members);
			if (code != CompetitorOpCode.ResultSoFar)
			{
				if (t.ParentEvent.SeedStrategy.UsesTeamRank)
				{
					// Ranks below 0.001 are written as an empty string, so a zero rank appears
					// blank rather than "0".
					m_writer.WriteAttributeString("TeamRank", 
						t.TeamRank < .001f ? "" : t.TeamRank.ToString());
				}
				else
				{
					m_writer.WriteAttributeString("TeamPoints",
						t.TeamPoints.ToString());
				}
			}
			return null;
		}

		#endregion

		#region IRoundVisitor implementation

		#region opcodes
		/// <summary>
		/// Passed as args[0] to round visits; it also fixes how many boolean flags follow in args.
		/// </summary>
		private enum RoundOpCode
		{
			Strips,
			Scores,
		}

		#endregion

		/// <summary>
		/// Regular rounds contribute nothing for either opcode, so their Scores element stays
		/// empty.
		/// </summary>
		public object VisitRegRound(RegRound rr, params object[] args)
		{
			// nothing...
			return null;
		}
		
		public object VisitPoolRound(PoolRound pr, params object[] args)
		{
			// Args layout depends on the opcode: Strips is [op, clubs, times] and Scores is [op,
			// clubs, divs, country, strips, times].
			RoundOpCode opCode = (RoundOpCode)args[0];
			if (opCode == RoundOpCode.Strips)
			{
				// seeding
				bool bShowClubs = (bool)args[1];
				bool bShowTimes = (bool)args[2];
				// One Competitor element per active competitor, each carrying its pool's strip and
				// number, so a pool of six gives six elements with the same strip.
				foreach (IPool pool in pr.Pools)
				{
					foreach (Competitor cmp in pool.ActiveCompetitors)
					{
						m_writer.WriteStartElement("Competitor");
						m_writer.WriteAttributeString("Name", NameBuilder.BuildName(cmp, false));
						m_writer.WriteAttributeString("Strip", pool.StripNum);
						m_writer.WriteAttributeString("Pool", pool.PoolNum.ToString());
						if (bShowTimes)
						{
							// Time is omitted, not left blank, when the pool has no scheduled
							// time.
							if (pool.ScheduledTime != null)
								m_writer.WriteAttributeString(
									"Time", pool.ScheduledTime.Value.ToShortTimeString());
						}
						if (bShowClubs)
						{
							m_writer.WriteAttributeString("Club", 
								ClubNameBuilder.Build(cmp.Club1, null, true));
						}
						m_writer.WriteEndElement();
					}
				}
			}
			else if (opCode == RoundOpCode.Scores)
			{
				bool bShowClubs = (bool)args[1];
				bool bShowDivs = (bool)args[2];
				bool bShowCountry = (bool)args[3];
				bool bShowStrips = (bool)args[4];
				bool bShowTimes = (bool)args[5];

				WritePoolScores(pr, bShowClubs, bShowDivs, bShowCountry,
					bShowStrips, bShowTimes);
			}
			return null;
		}
	
		public object VisitEliminationRound(EliminationRound er, params object[] args)
		{
			// writing the seeding
			RoundOpCode opCode = (RoundOpCode)args[0];
			if (opCode == RoundOpCode.Strips)
			{
				bool bShowClubs = (bool)args[1];
				bool bShowTimes = (bool)args[2];
				// Maps each competitor to a (strip, start time) pair; output order follows the
				// dictionary's enumeration.
				var stripInfo = er.GetStripAssignments();
				foreach (Competitor cmp in stripInfo.Keys)
				{
					m_writer.WriteStartElement("Competitor");
					m_writer.WriteAttributeString("Name", NameBuilder.BuildName(cmp, false));
					DateTime? startTime = stripInfo[cmp].Item2;
					string stripNum = stripInfo[cmp].Item1;
					m_writer.WriteAttributeString("Strip", stripNum);
					if (bShowTimes)
					{
						if (startTime != null)
							m_writer.WriteAttributeString(
								"Time", startTime.Value.ToShortTimeString());
					}
					if (bShowClubs)
					{
						m_writer.WriteAttributeString("Club", 
							ClubNameBuilder.Build(cmp.Club1, null, true));
					}
					m_writer.WriteEndElement();
				}
			}
			// scores
			else if (opCode == RoundOpCode.Scores)
			{
				bool bShowClubs = (bool)args[1];
				bool bShowDivs = (bool)args[2];
				bool bShowCountry = (bool)args[3];
				bool bShowStrips = (bool)args[4];
				bool bShowTimes = (bool)args[5];
				
				WriteElimScores(er,
					bShowClubs, bShowDivs, bShowCountry, bShowStrips, bShowTimes);
			}
			return null;
		}	
	
		/// <summary>
		/// Results rounds write nothing for either opcode.
		/// </summary>
		public object VisitResultsRound(ResultsRound rr, params object[] args)
		{
			return null;
		}
	
		/// <summary>
		/// Dual-meet rounds write nothing for either opcode.
		/// </summary>
		public object VisitDualMeetRound(DualMeetRound dmr, params object[] args)
		{
			return null;
		}

		#endregion
		#region private methods

		/// <summary>
		/// Writes one Pool element per pool, ordered by pool number. Each holds its referees and
		/// then one row per active competitor. Each row has a Scores list with one Score per entry
		/// in AllCompetitors, forming a result grid.
		/// </summary>
		private void WritePoolScores(PoolRound pr,
			bool bShowClubs, bool bShowDivs, bool bShowCountry, bool bShowStrips, bool bShowTimes)
		{
			// for each pool...
			foreach (PoolData pd in pr.Pools.OrderBy(p => p.PoolNum).ToList())
			{
				m_writer.WriteStartElement("Pool");
				m_writer.WriteAttributeString("Number", pd.PoolNum.ToString());
				// Strip and Time are always present and are blank when hidden or unscheduled,
				// unlike the strip listing, which omits Time.
				m_writer.WriteAttributeString("Strip",
					bShowStrips ? pd.StripNum : "");
				m_writer.WriteAttributeString("Time", 
					bShowTimes && pd.ScheduledTime != null ? 
					pd.ScheduledTime.Value.ToShortTimeString() : "");

				// referees
				m_writer.WriteStartElement("Referees");
				if (pd.Referee1 != null)
				{
					m_writer.WriteStartElement("Referee");
					WriteReferee(pd.Referee1, bShowClubs, bShowDivs, bShowCountry);
					m_writer.WriteEndElement();
				}
				if (pd.Referee2 != null)
				{
					m_writer.WriteStartElement("Referee");
					WriteReferee(pd.Referee2, bShowClubs, bShowDivs, bShowCountry);
					m_writer.WriteEndElement();
				}
				m_writer.WriteEndElement(); // referees

				m_writer.WriteStartElement("Competitors");
				// for each competitor, write out their performance / 
				// attributes, then write their score against everyone else
				for (int active = 0; active < pd.ActiveCompetitors.Count(); active++)
				{
					Competitor cmp1 = pd.ActiveCompetitors.ElementAt(active);
					m_writer.WriteStartElement("Competitor");
					m_writer.WriteAttributeString("Position", 
						(active + 1).ToString());
					WriteCompetitor(cmp1, bShowClubs, bShowDivs, bShowCountry);
					PoolResult res = pd.GetResult(cmp1);
					// Performance attributes are written only for a valid result; Place is blank
					// when it is not above zero.
					if (res != null && res.Valid)
					{
						m_writer.WriteAttributeString("V", res.Victories.ToString());
						m_writer.WriteAttributeString("TS", res.TouchesScored.ToString());
						m_writer.WriteAttributeString("TR", res.TouchesReceived.ToString());
						m_writer.WriteAttributeString("WinPct", res.WinPercentage.ToString("0.00"));
						m_writer.WriteAttributeString("Place", res.Place > 0 ? 
							res.Place.ToString() : "");
						m_writer.WriteAttributeString("Ind", 
							(res.Indicator > 0 ? "+" : "") + res.Indicator.ToString());
					}

					m_writer.WriteStartElement("Scores");
					for (int j = 0; j < pd.AllCompetitors.Count(); j++)
					{
						// A cell stays empty for the competitor's own column, a missing bout or an
						// unfinished bout. A completed bout gives its VDScore from cmp1's side, so
						// every row reads from that competitor's point of view.
						string score = "";
						if (j != active)
						{
							Competitor cmp2 = pd.AllCompetitors.ElementAt(j);
							PoolBout bout = pd.GetBout(cmp1, cmp2);
							if (bout != null)
							{
								BoutScore boutScore = bout.GetScore(cmp1);
								if (bout.Completed)
								{
									score = boutScore.VDScore;
								}
							}
						}
						// finished or unfinished...
						m_writer.WriteStartElement("Score");
						m_writer.WriteAttributeString("Value", score);
						m_writer.WriteEndElement();
					}
					m_writer.WriteEndElement(); // scores

					m_writer.WriteEndElement(); // competitor
				}
				m_writer.WriteEndElement(); // competitors

				m_writer.WriteEndElement(); // pool
			}
		}
	
		/// <summary>
		/// Writes Elimination &gt; Tree &gt; Table &gt; Bout. Each bout gets seeds, byes, winner,
		/// score and WDX flags as attributes, then competitor, winner, referee and team-match
		/// children.
		/// </summary>
		private void WriteElimScores(EliminationRound er,
			bool bShowClubs, bool bShowDivs, bool bShowCountry, bool bShowStrips, bool bShowTimes)
		{
			m_writer.WriteStartElement("Elimination");

			m_writer.WriteAttributeString("ElimType", er.ElimType.ToString());
			foreach (EliminationTree tree in er.Trees)
			{
				m_writer.WriteStartElement("Tree");
				m_writer.WriteAttributeString("StartSize", tree.TreeSize.ToString());
				m_writer.WriteAttributeString("EndSize", tree.EndSize.ToString());

				// write tree contents here...
				foreach (TreeTable table in tree.Tables)
				{
					m_writer.WriteStartElement("Table");
					m_writer.WriteAttributeString("Size", table.TableSize.ToString());
					m_writer.WriteAttributeString("NumParts", table.NumParts.ToString());
					
					// The last argument is true only when the round has no byes.
					string tableName = TreeTableNameBuilder.BuildLongName(
						tree, table.TableNum, er.NumByes == 0);

					m_writer.WriteAttributeString("Name", tableName);
					foreach (EliminationBout bout in table.Bouts)
					{
						m_writer.WriteStartElement("Bout");
						m_writer.WriteAttributeString("StartTime", 
							(bShowTimes && bout.StartTime != null) ? 
							bout.StartTime.Value.ToShortTimeString() : "");
						m_writer.WriteAttributeString("Strip", 
							bShowStrips ? bout.StripNum : "");
						
						bool bTopBye = false;
						string topSeedStr = "";
						// An empty top slot shows its inherent seed only when it is a bye; an
						// empty slot that is not a bye gets a blank seed and TopBye "False".
						if (bout.Competitor1 == null)
						{
							bTopBye = bout.TopBye;
							if (bout.TopBye)
								topSeedStr = bout.InherentSeedTop.ToString();
						}
						else
						{
							topSeedStr = bout.TopSeed.ToString();
						}
						m_writer.WriteAttributeString("TopSeed", topSeedStr);
						m_writer.WriteAttributeString("TopBye", bTopBye.ToString());

						bool bBottomBye = false;
						string bottomSeedStr = "";
						if (bout.Competitor2 == null)
						{
							bBottomBye = bout.BottomBye;
							if (bout.BottomBye)
								bottomSeedStr = bout.InherentSeedBottom.ToString();
						}
						else
						{
							bottomSeedStr = bout.BottomSeed.ToString();
						}
						m_writer.WriteAttributeString("BottomSeed", bottomSeedStr);
						m_writer.WriteAttributeString("BottomBye", bBottomBye.ToString());

						// exception for double WDX
						bool anyWDX = false;
						string winnerSeedStr;
						bool winnerBye;
						string score;
						bool winnerIsBye;
						Competitor winner = bout.GetWinner(out winnerIsBye);
						if (winner != null)
						{
							winnerSeedStr = bout.WinnerSeed.ToString();
							winnerBye = false;
							// A score is built only for a real bout: neither side a bye and not a
							// double WDX. Otherwise the winner is shown with an empty score.
							if (!bout.TopBye && !bout.BottomBye && !bout.DoubleWDX)
							{
								bool botWon;
								Competitor loser = bout.GetLoser(false, out botWon);
								// When the loser has a WDX reason, its text replaces the score:
								// Withdrew and Black have their own strings, and any other reason
								// uses the no-show string.
								WDXReason? wdxReason = bout.ParentTable.ParentTree.ParentRound.IsWDXInBout(bout, loser);
								if (wdxReason != null)
								{
									anyWDX = true;
									if (wdxReason.Value == WDXReason.Withdrew)
										score = Strings.LiveResults_OpponentWithdrew;
									else if (wdxReason.Value == WDXReason.Black)
										score = Strings.LiveResults_OpponentExcluded;
									else
										score = Strings.LiveResults_OpponentNoShow;
								}
								else if (bout.ParentTable.ParentTree.ParentRound.ScoreSheet == ScoreSheetType.ThreeFifteen)
								{
									// For this score sheet, up to three period scores are joined,
									// stopping at the first undetermined one, with the winner's
									// score first. If the top fencer wins 5-3 and 10-8 and the
									// third period is undetermined, the result is "5 - 3, 10 - 8".
									IEnumerable<BoutScore> topScores = bout.TopScores;
									IEnumerable<BoutScore> bottomScores = bout.BottomScores;
									StringBuilder bld = new StringBuilder();
									for (int i = 0; i < 3; i++)
									{
										BoutScore topScore = topScores.ElementAt(i);
										BoutScore bottomScore = bottomScores.ElementAt(i);
										if (topScore.Undetermined || bottomScore.Undetermined)
											break;
										if (i > 0)
											bld.Append(", ");
										if (bout.Score1.Victory)
											bld.AppendFormat("{0} - {1}", topScore.Score, bottomScore.Score);
										else
											bld.AppendFormat("{0} - {1}", bottomScore.Score, topScore.Score);
									}
									score = bld.ToString();
								}
								else if (bout.Score1.Victory)
								{
									// The winner's score always comes first: with Score1 at 12 and
									// Score2 at 15 and Score1 not the victor, the branch below
									// writes "15 - 12".
									score = string.Format("{0} - {1}", bout.Score1, bout.Score2);
								}
								else
								{
									score = string.Format("{0} - {1}",
										bout.Score2, bout.Score1);
								}
							}
							else
							{
								score = "";
							}
						}
						else
						{
							score = "";
							winnerBye = winnerIsBye;
							// Precedence reads this as (TopBye && BottomBye) || DoubleWDX. In
							// those cases WinnerSeed is the lower of the two seeds, so seeds 5 and
							// 12 give "5"; both seeds must have values here.
							if (bout.TopBye && bout.BottomBye || bout.DoubleWDX)
								winnerSeedStr = Math.Min(bout.TopSeed.Value, bout.BottomSeed.Value).ToString();
							else
								winnerSeedStr = "";
							if (bout.DoubleWDX)
							{
								anyWDX = true;
								score = Strings.LiveResults_BothWDX;
							}
						}
						m_writer.WriteAttributeString("WinnerSeed", winnerSeedStr);
						m_writer.WriteAttributeString("WinnerBye", winnerBye.ToString());
						m_writer.WriteAttributeString("Score", score);
						m_writer.WriteAttributeString("AnyWDX", anyWDX.ToString());

						// Child elements come only after every Bout attribute has been written.
						if (bout.Competitor1 != null)
						{
							m_writer.WriteStartElement("TopCompetitor");
							WriteCompetitor(bout.Competitor1, bShowClubs, bShowDivs, bShowCountry);
							m_writer.WriteEndElement();
						}
						if (bout.Competitor2 != null)
						{
							m_writer.WriteStartElement("BottomCompetitor");
							WriteCompetitor(bout.Competitor2, bShowClubs, bShowDivs, bShowCountry);
							m_writer.WriteEndElement();
						}
						if (winner != null)
						{
							m_writer.WriteStartElement("Winner");
							WriteCompetitor(winner, bShowClubs, bShowDivs, bShowCountry);
							m_writer.WriteEndElement();
						}

						if (bout.Referee1 != null)
						{
							m_writer.WriteStartElement("Referee");
							WriteReferee(bout.Referee1, bShowClubs, bShowDivs, bShowCountry);
							m_writer.WriteEndElement();
						}

						// The format string receives the table name, the one-based bout number and
						// the table's bout count.
						string matchName = string.Format(
							Strings.LiveResults_TableBoutXofY,
							tableName,
							bout.BoutIndex + 1,
							table.NumBouts);

						WriteTeamMatch(bout, matchName);

						m_writer.WriteEndElement();
					}
					m_writer.WriteEndElement();
				}

				// tree end
				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();
		}

		/// <summary>
		/// Writes only for a completed bout with a team match. The output is the final score, then
		/// one Encounter per leg with fencer numbers, names, per-leg touches and running score,
		/// then the bout's referees.
		/// </summary>
		private void WriteTeamMatch(Bout bout, string matchName)
		{
			if (!bout.Completed)
				return;

			if (bout.TeamMatch == null)
				return;

			TeamMatch tm = bout.TeamMatch;

			m_writer.WriteStartElement("TeamMatch");
			m_writer.WriteAttributeString("ID", tm.ID.ToString());
			m_writer.WriteElementString("MatchName", matchName);
			m_writer.WriteElementString("TeamNameA", tm.TeamA.Name);
			m_writer.WriteElementString("TeamNameB", tm.TeamB.Name);
			m_writer.WriteElementString("FinalScoreA", bout.GetScore(tm.TeamA).VDScore);
			m_writer.WriteElementString("FinalScoreB", bout.GetScore(tm.TeamB).VDScore);

			m_writer.WriteStartElement("Encounters");

			for (int i = 0; i < TeamMatch.kNumLegs; i++)
			{
				m_writer.WriteStartElement("Encounter");
				m_writer.WriteAttributeString("Num", (i + 1).ToString());

				TeamEncounter enc = tm.GetEncounter(i);

				EventFencer fenA = enc.FencerA;
				EventFencer fenB = enc.FencerB;
				string aNum;
				string aName;
				if (fenA == null)
				{
					// With no fencer assigned, the number comes from the fixed match order for
					// that leg and the name is left blank.
					aNum = TeamMatch.MatchOrderA[i].ToString();
					aName = "";
				}
				else
				{
					// An alternate is labelled with the localized alternate text instead of a
					// fencer number.
					aNum = fenA == tm.AlternateA ?
						Strings.LiveResults_Alternate :
						enc.ANum.ToString();
					aName = NameBuilder.MakeLongName(fenA);
				}
				m_writer.WriteElementString("FencerNumA", aNum);
				m_writer.WriteElementString("FencerNameA", aName);

				string bNum;
				string bName;
				if (fenB == null)
				{
					bNum = TeamMatch.MatchOrderB[i].ToString();
					bName = "";
				}
				else
				{
					bNum = fenB == tm.AlternateB ?
						Strings.LiveResults_Alternate :
						enc.BNum.ToString();
					bName = NameBuilder.MakeLongName(fenB);
				}
				m_writer.WriteElementString("FencerNumB", bNum);
				m_writer.WriteElementString("FencerNameB", bName);

				string aTouches = "";
				string aScore = "";
				// A score of -1 means the leg has no score, and a recorded score is cumulative.
				// Touches for a leg are the difference from the previous leg, so leg 1 at 5 and
				// leg 2 at 10 gives touches 5 and score 10 for leg 2. If the previous leg has no
				// score, touches stay blank but the score is still shown.
				if (enc.AScore != -1)
				{
					int touches = -1;
					if (i > 0)
					{
						TeamEncounter lastEnc = tm.GetEncounter(i - 1);
						if (lastEnc.AScore != -1)
						{
							touches = enc.AScore - lastEnc.AScore;
						}
					}
					else
					{
						touches = enc.AScore;
					}
					if (touches != -1)
						aTouches = touches.ToString();
					aScore = enc.AScore.ToString();
				}
				m_writer.WriteElementString("TouchesA", aTouches);
				m_writer.WriteElementString("ScoreA", aScore);

				string bTouches = "";
				string bScore = "";
				// Same cumulative-to-per-leg calculation as the A side, using the B scores.
				if (enc.BScore != -1)
				{
					int touches = -1;
					if (i > 0)
					{
						TeamEncounter lastEnc = tm.GetEncounter(i - 1);
						if (lastEnc.BScore != -1)
						{
							touches = enc.BScore - lastEnc.BScore;
						}
					}
					else
					{
						touches = enc.BScore;
					}
					if (touches != -1)
						bTouches = touches.ToString();
					bScore = enc.BScore.ToString();
				}
				m_writer.WriteElementString("TouchesB", bTouches);
				m_writer.WriteElementString("ScoreB", bScore);

				m_writer.WriteEndElement();
			}
			m_writer.WriteEndElement();

			// referees
			m_writer.WriteStartElement("Referees");
			// Referees come from the match's parent bout, each as its own Referee element holding
			// the name text.
			foreach (Referee r in tm.ParentBout.AllReferees)
			{
				m_writer.WriteElementString("Referee", NameBuilder.BuildName(r, true));
			}
			m_writer.WriteEndElement();

			m_writer.WriteEndElement();
		}

		/// <summary>
		/// Adds attributes only, so the caller must have an element open with no content yet. The
		/// club uses Club1 alone.
		/// </summary>
		private void WriteCompetitor(Competitor c,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			m_writer.WriteAttributeString("Name", NameBuilder.BuildName(c, false));
			if (bShowClubs)
				m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(c.Club1, null, false));
			if (bShowDivs)
				m_writer.WriteAttributeString("Division", 
					c.Division == null ? "" : c.Division.Abbreviation);
			if (bShowCountry)
				m_writer.WriteAttributeString("Country", 
					c.Country == null ? "" : c.Country.Abbreviation);

		}

		/// <summary>
		/// Adds attributes to the element the caller opened, using the referee person's long name.
		/// </summary>
		private void WriteReferee(Referee r,
			bool bShowClubs, bool bShowDivs, bool bShowCountry)
		{
			m_writer.WriteAttributeString("Name", NameBuilder.MakeLongName(r.Person));
			if (bShowClubs)
				m_writer.WriteAttributeString("Club", ClubNameBuilder.Build(r.Club1, null, false));
			if (bShowDivs)
				m_writer.WriteAttributeString("Division", 
					r.Division == null ? "" : r.Division.Abbreviation);
			if (bShowCountry)
				m_writer.WriteAttributeString("Country", 
					r.Country == null ? "" : r.Country.Abbreviation);
		}

		#endregion

		#region IResultVisitor

		/// <summary>
		/// Rating and Earned are written only when the authority has a rating factory. A missing
		/// old rating shows the unrated text. Earned is set only when a new rating exists and
		/// compares greater than the old one; otherwise it stays blank.
		/// </summary>
		public void VisitIndividualResult(IndividualResult res)
		{
			string ratingStr;
			string earnedRatingStr;
			if (m_authData.WeaponRatingFactory != null)
			{
				ratingStr = res.OldRating == null ?
					m_authData.WeaponRatingFactory.UnratedStr : res.OldRating.ToString();

				earnedRatingStr = "";
				if (res.NewRating != null && res.NewRating > res.OldRating)
					earnedRatingStr = res.NewRating.ToString();

				m_writer.WriteAttributeString("Rating", ratingStr);
				m_writer.WriteAttributeString("Earned", earnedRatingStr);
			}

			// elimination qualification...
			string qualString = res.QualificationString;
			// Qualified is added only when a qualification string exists.
			if (!string.IsNullOrEmpty(qualString))
			{
				m_writer.WriteAttributeString("Qualified", qualString);
			}
		}

		/// <summary>
		/// Team results add only the member names.
		/// </summary>
		public void VisitTeamResult(TeamResult res)
		{
			m_writer.WriteAttributeString("Members", res.MemberNames);
		}

		#endregion


	}
}
