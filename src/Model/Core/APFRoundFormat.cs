namespace ValneTix.Model.Core
{
    /// <summary>
    /// An all-places-fenced round of 8 or 16: every place in it is decided by a bout.
    /// </summary>
    public class APFRoundFormat : RoundFormat
    {
        public int APFSize { get; set; } = 8;

        public override RoundFormat Apply(int roundNum, int numIn, out int numOut)
        {
            numOut = 0;
            return new APFRoundFormat { RoundNum = roundNum, NumByes = NumByes, APFSize = APFSize };
        }
    }
}
