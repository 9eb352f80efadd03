using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A person's membership of an authority, with its number and expiry.
    /// </summary>
    public class Membership
    {
        public Membership()
        {
        }

        public Membership(Authority authority)
        {
            Authority = authority;
        }

        public Authority Authority { get; set; }
        public string MemberNum { get; set; } = "";
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// True while the membership has not expired on the given day; one with no expiry date
        /// never expires.
        /// </summary>
        public bool IsCurrent(DateTime day)
        {
            return !ExpirationDate.HasValue || ExpirationDate.Value.Date >= day.Date;
        }
    }
}
