using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A tournament: its dates, place, authority and the events it holds.
    /// </summary>
    public class Tournament
    {
        public long ID { get; set; }
        public string Name { get; set; } = "";
        public string Location { get; set; } = "";
        public DateTime StartDate { get; set; } = DateTime.Today;
        public DateTime EndDate { get; set; } = DateTime.Today;
        public Authority Authority { get; set; }
        public bool Hidden { get; set; }
        public string Notes { get; set; } = "";

        /// <summary>
        /// The bout committee chair (the tournament manager under some authorities).
        /// </summary>
        public string BoutCommitteeChair { get; set; } = "";

        /// <summary>
        /// The bout committee staff, one name a line.
        /// </summary>
        public string BoutCommitteeStaff { get; set; } = "";

        /// <summary>
        /// The referee assigners (the head referee under some authorities), one name a line.
        /// </summary>
        public string RefereeAssigners { get; set; } = "";

        /// <summary>
        /// The registration fee a competitor pays once for the tournament.
        /// </summary>
        public decimal RegFee { get; set; }

        /// <summary>
        /// The tournament's events; the unit of work saves and deletes them with the tournament.
        /// </summary>
        public List<FencingEvent> Events { get; } = new List<FencingEvent>();

        /// <summary>
        /// The tournament's referees; the unit of work saves and deletes them with the tournament.
        /// </summary>
        public List<Referee> Referees { get; } = new List<Referee>();

        /// <summary>
        /// The tournament's live results feeds; saved and deleted with the tournament.
        /// </summary>
        public List<Feed> Feeds { get; } = new List<Feed>();

        // --- Point lists ---

        /// <summary>
        /// The point lists the tournament's events seed by; saved and deleted with the tournament.
        /// </summary>
        public List<PointList> PointLists { get; } = new List<PointList>();

        /// <summary>
        /// The point list with that abbreviation (any case), or null.
        /// </summary>
        public PointList GetPointList(string abbr)
        {
            if (string.IsNullOrEmpty(abbr))
                return null;
            return PointLists.Find(pl => string.Equals(pl.Abbreviation, abbr, StringComparison.OrdinalIgnoreCase));
        }

        public void AddPointList(PointList pl)
        {
            pl.ParentTournament = this;
            PointLists.Add(pl);
        }

        // --- end of point lists ---

        // --- Registration ---

        /// <summary>
        /// What each fencer has paid of the registration fee, and the desk's notes on the fencer;
        /// saved with the tournament.
        /// </summary>
        public List<TournamentRegistration> Registrations { get; } = new List<TournamentRegistration>();

        /// <summary>
        /// The changes made to people's names and affiliations during the tournament, in order;
        /// saved with the tournament.
        /// </summary>
        public List<PersonChange> PersonChanges { get; } = new List<PersonChange>();

        /// <summary>
        /// What each fencer has paid of the registration fee (fencers who paid nothing and have no
        /// notes are left out).
        /// </summary>
        public IDictionary<Person, float> RegFeesPaid
        {
            get { return Registrations.Where(r => r.Person != null).ToDictionary(r => r.Person, r => r.FeePaid); }
        }

        public float GetRegFeePaid(Person p)
        {
            TournamentRegistration reg = FindRegistration(p);
            return reg == null ? 0 : reg.FeePaid;
        }

        public void SetRegFeePaid(Person p, float paid)
        {
            GetOrAddRegistration(p).FeePaid = paid;
        }

        /// <summary>
        /// The registration desk's notes on the fencer ("" for none).
        /// </summary>
        public string GetRegNotes(Person p)
        {
            TournamentRegistration reg = FindRegistration(p);
            return reg == null ? "" : reg.Notes;
        }

        public void SetRegNotes(Person p, string notes)
        {
            GetOrAddRegistration(p).Notes = notes ?? "";
        }

        /// <summary>
        /// Logs a change of one of the person's fields, from oldVal to newVal.
        /// </summary>
        public void RecordPersonChange(Person p, PersonChangeField field, string oldVal, string newVal)
        {
            PersonChanges.Add(new PersonChange
            {
                Person = p, Field = field, OldValue = oldVal ?? "", NewValue = newVal ?? "", ChangeTime = DateTime.Now
            });
        }

        /// <summary>
        /// Copies the person's changed clubs, division and country onto the tournament's referees
        /// who are that person (a fencer's competitors read them from the person).
        /// </summary>
        public void ApplyPersonAffiliationChanges(Person p)
        {
            foreach (Referee r in Referees.Where(r => r.Person == p))
            {
                r.Club1 = p.Club1;
                r.Club2 = p.Club2;
                r.Division = p.Division;
                r.Country = p.Country;
            }
        }

        private TournamentRegistration FindRegistration(Person p)
        {
            return Registrations.Find(r => r.Person == p || (p != null && p.ID != 0 && r.Person != null && r.Person.ID == p.ID));
        }

        private TournamentRegistration GetOrAddRegistration(Person p)
        {
            TournamentRegistration reg = FindRegistration(p);
            if (reg == null)
            {
                reg = new TournamentRegistration { Person = p };
                Registrations.Add(reg);
            }
            return reg;
        }

        // --- end of registration ---

        // --- Referees ---

        /// <summary>
        /// The person's referee entry in the tournament, or null.
        /// </summary>
        public Referee FindReferee(Person p)
        {
            return Referees.Find(r => r.Person == p || (p != null && p.ID != 0 && r.Person != null && r.Person.ID == p.ID));
        }

        /// <summary>
        /// Makes the person a referee of the tournament (the entry already there, if any),
        /// with the person's affiliations and ratings taken.
        /// </summary>
        public Referee AddReferee(Person p)
        {
            Referee r = FindReferee(p);
            if (r == null)
            {
                r = new Referee { Person = p, ParentTournament = this };
                Referees.Add(r);
            }
            r.Snapshot();
            return r;
        }

        // --- end of referees ---

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The kind of competition under FIE rules (None for any other tournament).
        /// </summary>
        public FIEEventType FIEEventType { get; set; }
    }
}
