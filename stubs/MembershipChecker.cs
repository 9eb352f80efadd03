// Stand-in for the client of the authorities' membership web service of the published
// program. Which person fields a membership check brings over from the service is kept in the
// MembershipSync* preferences that EditPrefsForm edits.
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Checks memberships against an authority's membership service.
    /// </summary>
    public class MembershipChecker
    {
        [FTPreference("MembershipSync", "Name")]
        public static bool MembershipSyncName = true;

        [FTPreference("MembershipSync", "Gender")]
        public static bool MembershipSyncGender = true;

        [FTPreference("MembershipSync", "Birthdate")]
        public static bool MembershipSyncBirthdate = true;

        [FTPreference("MembershipSync", "Clubs")]
        public static bool MembershipSyncClubs = true;

        [FTPreference("MembershipSync", "Division")]
        public static bool MembershipSyncDiv = true;

        [FTPreference("MembershipSync", "Country")]
        public static bool MembershipSyncCountry = true;

        [FTPreference("MembershipSync", "Ratings")]
        public static bool MembershipSyncRatings = true;
    }
}
