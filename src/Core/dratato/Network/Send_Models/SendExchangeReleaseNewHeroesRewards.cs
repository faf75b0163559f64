/*
 * Parameterless request sent under EXCHANGE_RELEASE_NEW_HEROES_REWARDS; the base class supplies
 * the whole payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send {
	public class SendExchangeReleaseNewHeroesRewards : BaseReq {
		public SendExchangeReleaseNewHeroesRewards() : base(CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS.ToString()) {
		}
	}
}
