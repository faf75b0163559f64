using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;

namespace rot.main.inventory.item
{
	// An item the server gave goes to the player: a currency or a key to the player's data, a hero, an equipment or a
	// socket gem to the collection (by the collect id the server made), scrolls and shards onto their stack. The views
	// hear of it when the parameter says so.
	public class AddItemToInventoryCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public AddItemToInventoryParameters parameters { get; set; }

		public override void Execute()
		{
			ItemInfo item = parameters.item;
			if (item == null)
				return;

			UserData user = Service.Get<UserData>();
			UserCollectData collect = Service.Get<UserCollectData>();
			bool notify = parameters.throwEvent;
			int configId;
			int.TryParse(item.configId, out configId);

			switch (item.type)
			{
				case ItemInfo.Type.Gold:
					user.gold += item.quantity;
					Notify(user, UpdateType.GOLD, notify);
					break;
				case ItemInfo.Type.Gem:
					user.gem += item.quantity;
					Notify(user, UpdateType.GEM, notify);
					break;
				case ItemInfo.Type.Cp:
					user.SetCP(user.cp + item.quantity);
					break;
				case ItemInfo.Type.Gp:
					user.SetGP(user.gp + item.quantity);
					break;
				case ItemInfo.Type.DefensePoint:
					user.SetDP(user.dp + item.quantity);
					break;
				case ItemInfo.Type.GuildCoin:
					user.UpdateGuildCoin(user.guildCoin + item.quantity);
					break;
				case ItemInfo.Type.Clover:
					user.AddClover(item.quantity);
					break;
				case ItemInfo.Type.ScenarioKey:
					user.AddKeys(UserData.KeyCode.Dungeon, item.quantity);
					break;
				case ItemInfo.Type.ArenaKey:
					user.AddKeys(UserData.KeyCode.Pvp, item.quantity);
					break;
				case ItemInfo.Type.TowerKey:
					user.AddKeys(UserData.KeyCode.Tower, item.quantity);
					break;
				case ItemInfo.Type.RaidTicket:
					user.SetRaidTicket(user.numOfRaidTickets + item.quantity);
					break;
				case ItemInfo.Type.Hero:
					collect.AddNewHero(item.collectedId, configId, ReceiveCollectDataReason.DEFAULT, notify);
					break;
				case ItemInfo.Type.Equipment:
				case ItemInfo.Type.RandomEquipment:
					collect.AddNewEquipment(item.collectedId, configId);
					break;
				case ItemInfo.Type.SocketGem:
					collect.AddNewGem(configId, item.collectedId, ReceiveCollectDataReason.DEFAULT, notify);
					break;
				case ItemInfo.Type.Scroll:
					AddScroll(collect, item, configId, notify);
					break;
				case ItemInfo.Type.Shard:
					AddShard(collect, item, configId, notify);
					break;
			}
		}

		private static void Notify(UserData user, UpdateType type, bool notify)
		{
			if (notify)
				user.NotifyObservers(type.GetHashCode());
		}

		private static void AddScroll(UserCollectData collect, ItemInfo item, int configId, bool notify)
		{
			CombineScrollCollectData scroll = collect.GetCombineScrollCollectData(item.collectedId);
			if (scroll == null)
			{
				scroll = new CombineScrollCollectData(configId, item.collectedId);
				scroll.quantity = 0;
				collect.scroll[item.collectedId.ToString()] = scroll;
			}
			collect.SetScrollQuantity(item.collectedId, scroll.quantity + item.quantity, notify);
		}

		private static void AddShard(UserCollectData collect, ItemInfo item, int configId, bool notify)
		{
			ShardCollectData shard;
			if (!collect.shard.TryGetValue(item.collectedId.ToString(), out shard))
			{
				shard = new ShardCollectData();
				shard.collectID = item.collectedId;
				shard.ID = configId;
				collect.shard[item.collectedId.ToString()] = shard;
			}
			shard.quantities += item.quantity;
			if (notify)
				collect.NotifyObservers(UpdateType.COLLECT_SHARD.GetHashCode());
		}
	}
}
