using drataTo.Utils.Core;
using LitJson2;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// A hero broken into scrolls: the hero leaves the collection, the scrolls the server gave go to the inventory
	// and the gold paid is synced.
	public class OnDisassembleHeroCommand : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public AddItemToInventorySignal addItemSignal { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog(CmdId.DISASSEMBLE_HERO.ToString(), obj);
			int collectedHeroId = obj.GetInt("collectedHeroId");
			long currentGold = obj.GetLong("currentGold");
			Service.Get<UserCollectData>().RemoveHero(collectedHeroId, true);
			ISFSArray result = obj.GetSFSArray("result");
			for (int i = 0; result != null && i < result.Count; i++)
			{
				ItemInfo item = JsonMapper.ToObject<ItemInfo>(ISFSObjectSerializer.ToJson(result.GetSFSObject(i)));
				addItemSignal.Dispatch(new AddItemToInventoryParameters(item, true));
			}
			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.DISASSEMBLE_HERO, 0));
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
		}
	}
}
