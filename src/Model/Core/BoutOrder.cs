using System.Collections.Generic;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The order a pool's bouts are fenced in: standard, teammates first, or the wheelchair
    /// order (each fencer's bouts kept together to limit strip changes).
    /// </summary>
    public class BoutOrder
    {
        public BoutOrder(IEnumerable<PoolBoutPair> bouts, bool bTeammate, bool bWheelchair)
        {
            Bouts = new List<PoolBoutPair>(bouts);
            IsTeammateOrder = bTeammate;
            IsWheelchairOrder = bWheelchair;
        }

        public IList<PoolBoutPair> Bouts { get; private set; }
        public bool IsTeammateOrder { get; private set; }
        public bool IsWheelchairOrder { get; private set; }
    }
}
