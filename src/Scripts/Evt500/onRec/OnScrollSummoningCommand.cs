/*
 * Applies a scroll summon reply. It syncs gold to the server total, sets the used scroll's
 * remaining quantity, adds the summoned hero to the collection and shows the summon result popup
 * for that hero.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive
{
	public class OnScrollSummoningCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

		public override void Execute()
		{
            GameLog.NetworkPacketLog("scroll summoning", obj);
            ISFSObject scrollUsedData = obj.GetSFSObject("scroll");
			var scrollData = new net.model.ItemInfo (scrollUsedData);
            long currentGold = obj.GetLong("currentGold");
            ISFSObject receipt = obj.GetSFSObject("result");
            var heroReceipt = new net.model.ItemInfo(receipt);
            // currentGold arrives as a long and is cast to int for the sync, with a delta of 0
            // because the value is an absolute total.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.SCROLL_SUMMON,0));
			Service.Get<UserCollectData>().SetScrollQuantity(scrollData.collectedId, scrollData.quantity, true);
            Service.Get<UserCollectData>().AddNewHero(heroReceipt.collectedId, heroReceipt.GetConfigId(), ReceiveCollectDataReason.DEFAULT, true);
            Service.Get<SignalManager>().showSummonResultPopupSignal.Dispatch(new SummonHeroResultParameter(heroReceipt.GetConfigId(), new EventDelegate()));
		}
	}
}
