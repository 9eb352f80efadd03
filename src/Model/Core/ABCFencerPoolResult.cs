namespace ValneTix.Model.Core
{
    /// <summary>
    /// An ABC team fencer's own record in a pool round: the bouts fenced as its team's A, B or
    /// C fencer, ranked among the fencers of that letter.
    /// </summary>
    public class ABCFencerPoolResult : PoolResult
    {
        public Person Fencer { get; set; }
    }
}
