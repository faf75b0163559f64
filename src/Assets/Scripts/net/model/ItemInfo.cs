using System;
using Sfs2X.Entities.Data;

namespace rot.net.model
{
	// One reward or item entry as the server sends it: what kind it is, which config, how many.
	public class ItemInfo
	{
		public enum Type
		{
			Undefined,
			Gold,
			Gem,
			Cp,
			Gp,
			DefensePoint,
			GuildCoin,
			Clover,
			LuckyCoin,
			Hero,
			HeroSlot,
			Equipment,
			EquipmentSlot,
			RandomEquipment,
			Shard,
			Scroll,
			SocketGem,
			Material,
			RandomCoupon,
			ScenarioKey,
			ScenarioRecharge,
			ArenaKey,
			TowerKey,
			RaidTicket,
			DefenseSession,
			TwoOfAKindFlipChance,
			HopscotchxRollChance,
			EventBingoOpenChance
		}

		public Type type = Type.Undefined;
		public string configId = string.Empty;
		public int quantity;
		public int collectedId;
		public string source = string.Empty;

		public ItemInfo()
		{
		}

		public ItemInfo(ISFSObject data)
		{
			if (data == null)
			{
				return;
			}
			if (data.ContainsKey("type"))
			{
				string t = data.GetUtfString("type");
				Type parsed;
				type = Enum.TryParse(t, true, out parsed) ? parsed : Type.Undefined;
			}
			if (data.ContainsKey("configId"))
			{
				configId = data.GetUtfString("configId");
			}
			if (data.ContainsKey("quantity"))
			{
				quantity = data.GetInt("quantity");
			}
			if (data.ContainsKey("collectedId"))
			{
				collectedId = data.GetInt("collectedId");
			}
			if (data.ContainsKey("source"))
			{
				source = data.GetUtfString("source");
			}
		}

		public int GetConfigId()
		{
			int id;
			return int.TryParse(configId, out id) ? id : 0;
		}

		public rot.net.EquipmentConfigId GetEquipmentConfigId()
		{
			return new rot.net.EquipmentConfigId().ParseFromString(configId);
		}

		public EquipmentData GetEquipmentData()
		{
			return new EquipmentData(GetEquipmentConfigId(), collectedId, 0);
		}

		public ItemInfo Clone()
		{
			return (ItemInfo)MemberwiseClone();
		}
	}
}
