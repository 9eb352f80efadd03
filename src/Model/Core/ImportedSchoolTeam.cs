using System;
using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A school team read from a team roster file (ImportTeamRostersForm), before it becomes a
    /// Team of the event: the school, its district, its coach, its seeding points and its fencers
    /// (last name, first name). Import tells whether the user wants it added.
    /// </summary>
    public class ImportedSchoolTeam
    {
        public ImportedSchoolTeam(string schoolName, string schoolAbbr, string district, string coachName, int seedingPoints)
        {
            SchoolName = schoolName ?? "";
            SchoolAbbr = schoolAbbr ?? "";
            District = district ?? "";
            CoachName = coachName ?? "";
            SeedingPoints = seedingPoints;
            Import = true;
        }

        public string SchoolName { get; set; }
        public string SchoolAbbr { get; set; }

        /// <summary>
        /// The school's district (D1...D9, PP), "" for a school from out of state.
        /// </summary>
        public string District { get; set; }

        public string CoachName { get; set; }
        public int SeedingPoints { get; set; }

        /// <summary>
        /// The fencers on the roster: (last name, first name).
        /// </summary>
        public List<Tuple<string, string>> Fencers { get; } = new List<Tuple<string, string>>();

        /// <summary>
        /// True when the team is to be added to the event.
        /// </summary>
        public bool Import { get; set; }
    }
}
