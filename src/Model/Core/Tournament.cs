using System;
using System.Collections.Generic;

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

        // --- Point lists (added for the event model, issue 4) ---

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

        public override string ToString()
        {
            return Name;
        }
    }
}
