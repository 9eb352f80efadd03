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

        /// <summary>
        /// The authority's abbreviation and the number, as the competitor list shows them:
        /// "USFA 100123456".
        /// </summary>
        public override string ToString()
        {
            return Authority == null ? MemberNum : Authority.Abbreviation + " " + MemberNum;
        }
    }
}
