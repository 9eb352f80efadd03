/*
 * Reads a CSV of registrations for one fencing event and turns each accepted row into a pending
 * Individual or Team, then enters them all on Import. The constructor fixes the column layout,
 * which differs for team and individual events and always ends with three event columns.
 * CheckColumns and ReadRow override the base reader to check the mapped header and to handle one
 * data row at a time. People are found by member number first, then by name, and a fencer who is
 * not found becomes a new Person held in m_newObjects. Nothing reaches the unit of work until
 * Import, which adds the new objects, enters the pending competitors, applies individual
 * registration fees and saves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI;
using ValneTix.UI.Properties;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Imports an event's registrations from a CSV file (ImportEventRegWizard) on the caller's
    /// unit of work, as CsvImportPresenter reads it.
    /// A fencer's row: Last Name and First Name, or Full Name, and/or Member #; Middle Initial,
    /// Suffix, Nickname, Gender (M/F), Birthdate, Primary Club Name and Abbreviation, Membership
    /// Expiration Date.
    /// A team's row: Team Name, Team Captain, Fencer #1..#4 Full Name and/or Member #.
    /// Either may give Event Name (rows of other events are left out), Event Fee Paid and
    /// Registration Fee Paid.
    /// A competitor already in the event (or twice in the file) is refused. A fencer is the
    /// database's person of that member number, else of that name (and birth date), else a new
    /// person. Import enters the competitors and saves.
    /// </summary>
    public class ImportEventRegPresenter : CsvImportPresenter<Competitor>
    {
        /// <summary>
        /// Individual column positions; positions 0 to 2 hold last, first and full name, in the
        /// order the constructor registers them, so these run from 3 through 11.
        /// </summary>
        private const int kMiddle = 3, kSuffix = 4, kNick = 5, kGender = 6, kBirth = 7,
                          kClub = 8, kClubAbbr = 9, kMemberNum = 10, kExpires = 11;
        /// <summary>
        /// Team layout: name at 0, captain at 1, fencer names at 2 to 5 and fencer numbers at 6 to
        /// 9, one pair for each place i.
        /// </summary>
        private const int kTeamName = 0, kCaptain = 1, kFencerName = 2, kFencerNum = 6;
        private const int kTeamFencers = 4;

        private readonly FencingEvent m_event;
        private readonly Tournament m_tourn;
        /// <summary>
        /// Registration fees of individuals read from the file, applied to the tournament only in
        /// Import; a team keeps its fee on the team itself.
        /// </summary>
        private readonly Dictionary<Competitor, float> m_regFees = new Dictionary<Competitor, float>();
        /// <summary>
        /// These follow the last layout column: 10, 11 and 12 for a team event, 12, 13 and 14
        /// otherwise.
        /// </summary>
        private readonly int m_eventNameCol, m_eventFeeCol, m_regFeeCol;

        public ImportEventRegPresenter(IUnitOfWork uow, FencingEvent ev)
            : base(uow, ev.Authority)
        {
            m_event = ev;
            m_tourn = ev.ParentTournament;
            if (ev.Type == EventType.Team)
            {
                Field(kTeamName, StringCode.Team_Name);
                Field(kCaptain, StringCode.Team_Captain);
                StringCode[] names = { StringCode.Fencer1_Full_Name, StringCode.Fencer2_Full_Name, StringCode.Fencer3_Full_Name, StringCode.Fencer4_Full_Name };
                StringCode[] nums = { StringCode.Fencer1_Member_Num, StringCode.Fencer2_Member_Num, StringCode.Fencer3_Member_Num, StringCode.Fencer4_Member_Num };
                for (int i = 0; i < kTeamFencers; i++)
                {
                    Field(kFencerName + i, names[i]);
                    Field(kFencerNum + i, nums[i]);
                }
            }
            else
            {
                StringCode[] codes =
                {
                    StringCode.Fencer_Last_Name, StringCode.Fencer_First_Name, StringCode.Fencer_Full_Name, StringCode.Fencer_Middle_Name,
                    StringCode.Fencer_Suffix, StringCode.Fencer_Nickname, StringCode.Fencer_Gender, StringCode.Fencer_Birthdate,
                    StringCode.Fencer_Primary_Club_Name, StringCode.Fencer_Primary_Abbrev, StringCode.Fencer_Team_Number,
                    StringCode.Fencer_Member_Expiration_Date
                };
                for (int i = 0; i < codes.Length; i++)
                    Field(i, codes[i]);
            }
            // Traced: for a team, 6 + 4 = 10; for an individual event, 11 + 1 = 12. The two fee
            // columns come right after it.
            m_eventNameCol = ev.Type == EventType.Team ? kFencerNum + kTeamFencers : kExpires + 1;
            Field(m_eventNameCol, StringCode.RegEvent_Name);
            m_eventFeeCol = m_eventNameCol + 1;
            Field(m_eventFeeCol, StringCode.EventFeePaid);
            m_regFeeCol = m_eventNameCol + 2;
            Field(m_regFeeCol, StringCode.RegFeePaid);
        }

        /// <summary>
        /// Enters the registrations read (with the people and clubs they need) and saves; the
        /// number entered.
        /// </summary>
        public override int Import()
        {
            // People created while reading exist only in m_newObjects until here, so they are
            // added before the save that also stores the competitors referring to them.
            foreach (object o in m_newObjects)
                UnitOfWork.Add(o);
            foreach (Competitor c in m_pending)
            {
                m_event.AddCompetitor(c);
                Individual ind = c as Individual;
                if (ind != null)
                {
                    ind.Snapshot();
                    float fee;
                    // An individual with no fee in the file leaves the tournament's recorded fee
                    // as it was.
                    if (m_regFees.TryGetValue(c, out fee))
                        m_tourn.SetRegFeePaid(ind.Fencer, fee);
                }
            }
            UnitOfWork.Save();
            // The count is taken before clearing, and all three collections are emptied so that a
            // second Import enters nothing twice.
            int count = m_pending.Count;
            m_pending.Clear();
            m_newObjects.Clear();
            m_regFees.Clear();
            return count;
        }

        #region Reading

        protected override void CheckColumns()
        {
            // A team file needs only the Team Name column; every other column check is skipped.
            if (m_event.Type == EventType.Team)
            {
                if (!IsNamed(kTeamName))
                    throw new FTValidationException(FTErrorCode.TournamentImportCsvMissingTeamName);
                return;
            }
            // Full Name and Middle Initial cannot both be mapped.
            if (IsNamed(kFull) && IsNamed(kMiddle))
                throw new FTValidationException(FTErrorCode.TournamentImportCsvMiddleNameConflict);
            CheckNameColumns(kMemberNum);
        }

        protected override bool ReadRow(IList<string> f, long line)
        {
            string evName = f[m_eventNameCol];
            // An empty event name matches this event; any other value must equal its built name,
            // alt name or event code, and a row for another event is dropped with no message.
            if (evName.Length > 0 && !Same(evName, EventNameBuilder.Build(m_event)) && !Same(evName, m_event.AltName)
                && !Same(evName, EventNameBuilder.BuildEventCode(m_event, false)))
                return true;

            // A null competitor means the row was refused and its message already added; reading
            // still goes on.
            Competitor c = m_event.Type == EventType.Team ? ReadTeam(f, line) : ReadFencer(f, line);
            if (c == null)
                return true;
            // An empty fee cell gives 0.
            c.EventFeePaid = ReadFee(f[m_eventFeeCol], StringCode.EventFeePaid, line);
            // The registration fee is recorded only when its column is mapped and the cell is not
            // empty, so a missing value is kept apart from a zero.
            if (IsNamed(m_regFeeCol) && f[m_regFeeCol].Length > 0)
            {
                float regFee = ReadFee(f[m_regFeeCol], StringCode.RegFeePaid, line);
                Team t = c as Team;
                if (t != null)
                    t.RegFeePaid = regFee;
                else
                    m_regFees[c] = regFee;
            }
            m_pending.Add(c);
            return true;
        }

        private Individual ReadFencer(IList<string> f, long line)
        {
            string last, first, num = f[kMemberNum];
            ReadName(f, out last, out first);

            // A number that finds nobody falls through to the name lookup; the birth date is read
            // only on that path.
            Person p = num.Length > 0 ? FindByNumber(num) : null;
            if (p == null)
            {
                if (!HasName(last, first, num, line))
                    return null;
                DateTime? born = ReadDate(f[kBirth], StringCode.Fencer_Birthdate, line);
                // When no one matches the name and birth date, MakePerson creates a new Person
                // from the row.
                p = FindByName(last, first, born) ?? MakePerson(f, last, first, num, born, line);
            }

            // Checks both the event's competitors and the rows already pending, so a second row
            // for the same person in the file is refused.
            if (IsEntered(p))
            {
                AddMessage(Strings.ImportEventRegPresenter_AlreadyEntered, line, p);
                return null;
            }
            return new Individual { Fencer = p };
        }

        private Team ReadTeam(IList<string> f, long line)
        {
            string name = f[kTeamName];
            if (name.Length == 0)
            {
                AddMessage(Strings.ImportEventRegPresenter_TeamHasNoName, line);
                return null;
            }
            // Team names must be unique across the event and this file.
            if (m_event.AllCompetitors.Concat(m_pending).OfType<Team>().Any(t => Same(t.Name, name)))
            {
                AddMessage(Strings.ImportEventRegPresenter_TeamAlreadyEntered, line, name);
                return null;
            }

            Team team = new Team { Name = name, Captain = f[kCaptain], ParentEvent = (TeamEvent)m_event };
            // The club is looked up by the team's name; when one is found, the team takes its
            // division and country.
            team.SetClub(IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, name).FirstOrDefault());
            if (team.Club1 != null)
            {
                team.SetDivision(team.Club1.Division);
                team.SetCountry(team.Club1.Country);
            }
            // Places with no fencer or a refused fencer are skipped, so a team may be returned
            // with fewer than four members, or none.
            for (int i = 0; i < kTeamFencers; i++)
            {
                Person p = ReadTeamFencer(f, i, name, line);
                if (p == null)
                    continue;
                // FindTeamMember on this team catches the same person listed twice in one row,
                // because this team is not yet in m_pending.
                if (IsEntered(p) || team.FindTeamMember(p) != null)
                {
                    AddMessage(Strings.ImportEventRegPresenter_AlreadyOnATeam, line, p);
                    continue;
                }
                team.AddMember(p);
            }
            return team;
        }

        /// <summary>
        /// The team's fencer at place i (0..3): the person of its member number, else of its full
        /// name; null for an empty place (a team may have fewer than four) or one not found.
        /// </summary>
        private Person ReadTeamFencer(IList<string> f, int i, string teamName, long line)
        {
            string fullName = f[kFencerName + i], num = f[kFencerNum + i];
            // A member number wins: when it is given but unknown, the name is not tried. These
            // messages carry no line number.
            if (num.Length > 0)
            {
                Person byNum = FindByNumber(num);
                if (byNum == null)
                    AddMessage(StringCode.Team_Fencer_UnknownNumber, num, teamName);
                return byNum;
            }
            if (fullName.Length == 0)
                return null;
            string last, first;
            SplitFullName(fullName, out last, out first);
            Person p = FindByName(last, first, null);
            if (p == null)
                AddMessage(StringCode.Team_Fencer_UnknownName, fullName, teamName);
            return p;
        }

        private Person MakePerson(IList<string> f, string last, string first, string num, DateTime? born, long line)
        {
            Person p = new Person
            {
                LastName = last, FirstName = first, MiddleName = f[kMiddle], Suffix = f[kSuffix], NickName = f[kNick],
                BirthDate = born, Country = m_tourn.Authority == null ? null : m_tourn.Authority.Country
            };
            // Example: "female" upper-cases to "FEMALE" and sets IsMale false; an empty or
            // unreadable cell takes the event's gender, and is reported only in a mixed event with
            // a mapped Gender column.
            string gender = f[kGender].ToUpperInvariant();
            if (gender.StartsWith("M") || gender.StartsWith("F"))
                p.IsMale = gender.StartsWith("M");
            else if (m_event.GenderMix != GenderMix.Mixed)
                p.IsMale = m_event.GenderMix == GenderMix.Mens;
            else if (IsNamed(kGender))
                AddMessage(StringCode.FencerInvalidGender_XYZ, f[kGender], line);

            string club = f[kClub];
            // An existing club of that name is reused before NewClub is called.
            if (club.Length > 0)
                p.Club1 = IoC.Resolve<IClubRepository>().GetByName(UnitOfWork, club).FirstOrDefault() ?? NewClub(club, f[kClubAbbr]);
            else if (IsNamed(kClub))
                AddMessage(StringCode.FencerClubMissing_X, line);

            // A membership is recorded only when there is both a number and an event authority.
            if (num.Length > 0 && m_event.Authority != null)
                p.Memberships.Add(new Membership(m_event.Authority) { MemberNum = num, ExpirationDate = ReadDate(f[kExpires], StringCode.Fencer_Member_Expiration_Date, line) });
            // Held until Import adds it to the unit of work.
            m_newObjects.Add(p);
            return p;
        }

        #endregion

        #region Matching

        private bool IsEntered(Person p)
        {
            // Matches individuals by their Fencer and teams by their members.
            return m_event.AllCompetitors.Concat(m_pending).Any(c =>
            {
                Individual ind = c as Individual;
                Team t = c as Team;
                return (ind != null && ind.Fencer == p) || (t != null && t.FindTeamMember(p) != null);
            });
        }

        #endregion

        #region Values

        private DateTime? ReadDate(string text, StringCode field, long line)
        {
            if (text.Length == 0)
                return null;
            DateTime d;
            // Current culture is tried first, then invariant, and the time of day is dropped; an
            // unreadable value is reported and treated as missing.
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.Date;
            AddMessage(StringCode.FencerInvalidValue_XYZ, StringRepository.GetString(field), text, line);
            return null;
        }

        private float ReadFee(string text, StringCode field, long line)
        {
            // Example: " $12.50 " trims to "12.50" and reads as 12.5 in a culture that uses a dot
            // for decimals; negative or unreadable text adds a message and gives 0.
            string t = text.Trim().TrimStart('$');
            float fee;
            if (t.Length == 0)
                return 0;
            if ((float.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out fee)
                 || float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out fee)) && fee >= 0)
                return fee;
            AddMessage(StringCode.FencerInvalidValue_XYZ, StringRepository.GetString(field), text, line);
            return 0;
        }

        #endregion
    }
}
