/*
 * Applies a scroll sale reply. It plays the sell sound, reports the gold gained, syncs gold to the
 * server total and sets the scroll's remaining quantity from the returned item.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using LitJson2;


namespace rot.command.Network.receive {

	public class OnSellScrollCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public OnSellScrollSuccessSignal onSellScrollSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] sell scroll", obj);
            long curGold = obj.GetLong("currentGold");
            ScrollCollectItem scroll = JsonMapper.ToObject<ScrollCollectItem>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("scrollCollectItem")));

            SoundManager.Get().PlaySfx(UISfx.SELL_SUCCESS, false, false);
			// The gain is measured against UserData.gold before the gold sync below is dispatched:
			// with 1000 stored and 1300 reported, it reports 300.
			onSellScrollSuccessSignal.Dispatch((int)curGold - Service.Get<UserData>().gold);
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)curGold, Reasons.SELL_SCROLL, 0));
            Service.Get<UserCollectData>().SetScrollQuantity(scroll.collectId, scroll.count, true);
        }
    }
}
