namespace ValneTix.Model.Core
{
    /// <summary>
    /// A fencer's final place, with the rating the event awarded (NewRating, and the one held
    /// before it) and the qualification it earned.
    /// </summary>
    public class IndividualResult : FinalResult
    {
        public Individual Individual { get; set; }

        public override Competitor Competitor
        {
            get { return Individual; }
        }

        /// <summary>
        /// The rating the fencer held before the event's award; null when unrated or none was
        /// awarded.
        /// </summary>
        public WeaponRating OldRating { get; set; }

        /// <summary>
        /// The rating the event awarded, or null.
        /// </summary>
        public WeaponRating NewRating { get; set; }

        public bool EarnedQualification { get; set; }

        /// <summary>
        /// The codes of the qualifications earned, separated by spaces.
        /// </summary>
        public string QualificationString { get; set; } = "";

        public int BirthYear
        {
            get { return Individual.Fencer != null && Individual.Fencer.BirthDate.HasValue ? Individual.Fencer.BirthDate.Value.Year : 0; }
        }

        public string MemberNum
        {
            get { return Individual.Membership == null ? "" : Individual.Membership.MemberNum; }
        }

        public override void AcceptVisitor(IResultVisitor visitor)
        {
            visitor.VisitIndividualResult(this);
        }

        public override FencingClub Club1
        {
            get { return Individual.Club1; }
        }

        public override FencingClub Club2
        {
            get { return Individual.Club2; }
        }

        public override Division Division
        {
            get { return Individual.Division; }
        }

        public override Country Country
        {
            get { return Individual.Country; }
        }
    }
}
