/*
 * Hosts a PoolControl built from the same round ID and presenter. ShowPool casts the base's round
 * control back to PoolControl and, only when that cast succeeds, switches it to the requested pool
 * number.
 */
using ValneTix.Presenters;
using ValneTix.Model.Core;
using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class PoolRoundTabPage : RoundTabPage
    {
        public PoolRoundTabPage(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
            : base(roundID, new PoolControl(roundID, evPres, parentMap, mainView))
        {
        }

        public void ShowPool(int poolNum)
        {
            PoolControl pc = m_roundControl as PoolControl;
            if (pc != null)
            {
                pc.SwitchToPool(poolNum);
            }
        }
    }
}
