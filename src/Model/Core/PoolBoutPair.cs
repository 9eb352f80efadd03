namespace ValneTix.Model.Core
{
    /// <summary>
    /// One bout of a bout order: the 1-based positions of the two competitors in the pool.
    /// </summary>
    public class PoolBoutPair
    {
        public PoolBoutPair(int num1, int num2)
        {
            CompetitorNum1 = num1;
            CompetitorNum2 = num2;
        }

        public int CompetitorNum1 { get; private set; }
        public int CompetitorNum2 { get; private set; }
    }
}
