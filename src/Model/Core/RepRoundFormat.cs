namespace ValneTix.Model.Core
{
    /// <summary>
    /// A repechage round of 16 or 32, fenced to the finals.
    /// </summary>
    public class RepRoundFormat : RoundFormat
    {
        public int RepSize { get; set; } = 32;

        public override RoundFormat Apply(int roundNum, int numIn, out int numOut)
        {
            numOut = 0;
            return new RepRoundFormat { RoundNum = roundNum, NumByes = NumByes, RepSize = RepSize };
        }
    }
}
