// Stand-in for the authorities' membership web service, which the published program queries
// one person at a time. This one answers the same questions from a membership file: a CSV file
// named by the preference MembershipSync/MembershipFile, with a header row naming its columns
// (any order, any case; the missing ones are empty):
//   Record (Member, or Club; empty: Member), Authority, ID (a club's id), MemberNum, LastName,
//   FirstName, MiddleName, Suffix, NickName, BirthDate (yyyy-mm-dd), Gender (M/F), Hand (L/R),
//   Club1, Club2 (club ids), Division (its abbreviation), Country (its abbreviation), Expires
//   (yyyy-mm-dd, empty: never), Foil, Epee, Saber (weapon ratings, U for unrated), RefFoil,
//   RefEpee, RefSaber (referee ratings), Qualifications ("Y14WF=Q;CDTWE=P": a state for each
//   event code), Name, Abbreviation, Location (a club's).
// The file is read at each question, as the service is asked; a file that can't be read is the
// service being offline.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.CsvImport;

namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// The client of an authority's membership service: member records by member number and by
    /// name and birth date, clubs by id, and a member's qualification state for an event code.
    /// Each call throws FTException(MembershipWebException) when the service can't be reached.
    /// </summary>
    public class MembershipService
    {
        /// <summary>
        /// The membership file that stands in for the service; empty for none.
        /// </summary>
        [FTPreference("MembershipSync", "MembershipFile")]
        public static string MembershipFile = "";

        private static readonly string[] s_columns =
        {
            "RECORD", "AUTHORITY", "ID", "MEMBERNUM", "LASTNAME", "FIRSTNAME", "MIDDLENAME", "SUFFIX", "NICKNAME", "BIRTHDATE",
            "GENDER", "HAND", "CLUB1", "CLUB2", "DIVISION", "COUNTRY", "EXPIRES", "FOIL", "EPEE", "SABER", "REFFOIL", "REFEPEE",
            "REFSABER", "QUALIFICATIONS", "NAME", "ABBREVIATION", "LOCATION"
        };

        private static readonly Weapon[] s_weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };

        private readonly string m_authAbbr;

        public MembershipService(string authAbbr)
        {
            m_authAbbr = authAbbr ?? "";
        }

        /// <summary>
        /// True when the authority has a membership service: here, a membership file is named.
        /// </summary>
        public bool IsAvailable
        {
            get { return m_authAbbr.Length > 0 && !string.IsNullOrEmpty(MembershipFile); }
        }

        /// <summary>
        /// Asks the service whether it answers.
        /// </summary>
        public void Ping()
        {
            ReadRecords();
        }

        /// <summary>
        /// The member record of the member number; null for none.
        /// </summary>
        public ExternalPerson GetMember(string memberNum)
        {
            return ReadRecords().Where(r => IsMember(r) && Same(r["MEMBERNUM"], memberNum)).Select(ToPerson).FirstOrDefault();
        }

        /// <summary>
        /// The member records of the name (and birth date, where both sides know it).
        /// </summary>
        public IList<ExternalPerson> FindMembers(string lastName, string firstName, DateTime? birthDate)
        {
            return ReadRecords().Where(r => IsMember(r) && Same(r["LASTNAME"], lastName) && Same(r["FIRSTNAME"], firstName)
                                            && (!birthDate.HasValue || !ParseDate(r["BIRTHDATE"]).HasValue
                                                || ParseDate(r["BIRTHDATE"]) == birthDate.Value.Date))
                                .Select(ToPerson).ToList();
        }

        /// <summary>
        /// The club of the id; null for none.
        /// </summary>
        public ExternalClub GetClub(long id)
        {
            return ReadRecords().Where(r => Same(r["RECORD"], "Club") && r["ID"] == id.ToString(CultureInfo.InvariantCulture))
                                .Select(r => new ExternalClub
                                {
                                    Name = r["NAME"], Abbreviation = r["ABBREVIATION"], MemberNum = r["MEMBERNUM"],
                                    Location = r["LOCATION"], AuthDivAbbr = AuthDiv(r["DIVISION"]), CountryAbbr = r["COUNTRY"]
                                }).FirstOrDefault();
        }

        /// <summary>
        /// The member's qualification state for the event code; null for none.
        /// </summary>
        public string GetQualificationState(string memberNum, string eventCode)
        {
            Dictionary<string, string> rec = ReadRecords().FirstOrDefault(r => IsMember(r) && Same(r["MEMBERNUM"], memberNum));
            if (rec == null || string.IsNullOrEmpty(eventCode))
                return null;
            foreach (string entry in rec["QUALIFICATIONS"].Split(';'))
            {
                string[] parts = entry.Split('=');
                if (parts.Length == 2 && Same(parts[0], eventCode))
                    return parts[1].Trim();
            }
            return null;
        }

        /// <summary>
        /// The rows of the file for this authority (and the clubs), by column name.
        /// </summary>
        private List<Dictionary<string, string>> ReadRecords()
        {
            if (!IsAvailable)
                throw new FTException(FTErrorCode.MembershipWebException);
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            Dictionary<int, string> columns = Enumerable.Range(0, s_columns.Length).ToDictionary(i => i, i => s_columns[i]);
            try
            {
                using (CsvFile file = new CsvFile())
                {
                    file.Load(MembershipFile, (fields, line) =>
                    {
                        if (Same(fields[1], m_authAbbr) || Same(fields[0], "Club"))
                            records.Add(Enumerable.Range(0, s_columns.Length).ToDictionary(i => s_columns[i], i => fields[i]));
                        return true;
                    }, ',', columns);
                }
            }
            catch (IOException ex)
            {
                throw new FTException(FTErrorCode.MembershipWebException, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FTException(FTErrorCode.MembershipWebException, ex);
            }
            return records;
        }

        private ExternalPerson ToPerson(Dictionary<string, string> r)
        {
            string gender = r["GENDER"].ToUpperInvariant(), hand = r["HAND"].ToUpperInvariant();
            ExternalPerson p = new ExternalPerson
            {
                MemberNum = r["MEMBERNUM"], LastName = r["LASTNAME"], FirstName = r["FIRSTNAME"], MiddleName = r["MIDDLENAME"],
                Suffix = r["SUFFIX"], NickName = r["NICKNAME"], BirthDate = ParseDate(r["BIRTHDATE"]),
                IsMale = gender.StartsWith("M") ? true : gender.StartsWith("F") ? false : (bool?)null,
                IsLeftHanded = hand.StartsWith("L") ? true : hand.StartsWith("R") ? false : (bool?)null,
                Club1ID = ParseID(r["CLUB1"]), Club2ID = ParseID(r["CLUB2"]), AuthDivAbbr = AuthDiv(r["DIVISION"]),
                CountryAbbr = r["COUNTRY"], ExpirationDate = ParseDate(r["EXPIRES"])
            };
            string[] weap = { "FOIL", "EPEE", "SABER" };
            for (int i = 0; i < s_weapons.Length; i++)
            {
                if (r[weap[i]].Length > 0 && !Same(r[weap[i]], "U"))
                    p.WeaponRatings.Add(new ExternalRating(s_weapons[i], r[weap[i]]));
                if (r["REF" + weap[i]].Length > 0)
                    p.RefRatings.Add(new ExternalRating(s_weapons[i], r["REF" + weap[i]]));
            }
            return p;
        }

        private static bool IsMember(Dictionary<string, string> r)
        {
            return r["RECORD"].Length == 0 || Same(r["RECORD"], "Member");
        }

        private string AuthDiv(string div)
        {
            return div.Length == 0 || div.Contains("|") ? div : m_authAbbr + "|" + div;
        }

        private static long ParseID(string text)
        {
            long id;
            return long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out id) ? id : 0;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }
    }
}
