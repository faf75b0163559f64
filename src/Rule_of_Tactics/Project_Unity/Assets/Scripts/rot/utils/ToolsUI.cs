using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.utils
{
	// Tools for screens and loading: reward icons, effect objects, the loading bar, model preloading, a member's power
	// and a free place on the battle map.
	public static partial class Tools
	{
		private const float LOADING_STEP = 5f;

		// A reward's sprite, named as the gift icons are (packgold, packgem, hero, equipment and coupon icons).
		public static void SetIcon(GiftInfo gift, ref UISprite icon)
		{
			switch (gift.type)
			{
				case GiftType.GOLD: icon.spriteName = "packgold"; break;
				case GiftType.GEM: icon.spriteName = "packgem"; break;
				case GiftType.HERO: icon.spriteName = Utils.GetHeroIcon(Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(gift.GetConfigId()), icon); break;
				case GiftType.ITEM: icon.spriteName = Utils.GetEquipmentIcon(gift.GetEquipmentConfigId(), icon); break;
				case GiftType.SCROLL: icon.spriteName = Utils.GetScrollIcon(gift.GetConfigId(), icon); break;
				case GiftType.RANDOM_COUPON: icon.spriteName = Utils.GetCouponSpriteName(gift.GetConfigId()); break;
				default: icon.spriteName = string.Empty; break;
			}
		}

		// Fits the sprite's longer side to size, keeping its proportions.
		public static void ScaleSpriteMaxSideTo(int size, ref UISprite sprite)
		{
			sprite.MakePixelPerfect();
			int longest = Mathf.Max(sprite.width, sprite.height);
			if (longest <= 0)
			{
				sprite.width = size;
				sprite.height = size;
				return;
			}
			float scale = (float)size / longest;
			sprite.width = Mathf.RoundToInt(sprite.width * scale);
			sprite.height = Mathf.RoundToInt(sprite.height * scale);
		}

		// A pooled copy of the prefab standing on the map cell, turned by the given angles (given back with ObjectPool.Recycle).
		public static GameObject SpawnObject(CellPos cell, GameObject prefab, Vector3 eulerAngles)
		{
			if (prefab == null)
			{
				return null;
			}
			GameObject go = ObjectPool.Spawn(prefab);
			go.transform.position = cell.CellPosToVector3();
			go.transform.rotation = Quaternion.Euler(eulerAngles);
			return go;
		}

		// A battle-start command moves the loading bar a small step when it is done.
		public static void UpdateLoadingProgressSmall(Command command)
		{
			Service.Get<SignalManager>().loadLevelUpdateProgressSignal.Dispatch(LOADING_STEP);
		}

		// Adds a hero's model (once) to the lists of assets and bundles to preload.
		public static void StoreCharacterDataToPreloadList(int heroId, ConfigManager config, ref HashSet<int> added, ref List<string> assetNames, ref List<string> bundleNames)
		{
			if (heroId <= 0 || !added.Add(heroId))
			{
				return;
			}
			ModelAssetData data = config.GetHeroConfig().GetModelAssetData(heroId);
			assetNames.Add(data.assetName);
			bundleNames.Add(data.bundleName);
		}

		// The series reward of the main quests: shown, then claimed from the server.
		public static void ShowReceiveSerialMainquestReward(int grandQuestId, QuestSeriesRewardStats reward, MainQuestData mainQuestData)
		{
			List<GiftInfo> gifts = new List<GiftInfo>();
			if (reward.gold > 0) gifts.Add(new GiftInfo(GiftType.GOLD, reward.gold));
			if (reward.gem > 0) gifts.Add(new GiftInfo(GiftType.GEM, reward.gem));
			if (reward.scrollQuantity > 0) gifts.Add(new GiftInfo(GiftType.SCROLL, reward.scrollQuantity, reward.scrollId.ToString()));
			if (reward.itemQuantity > 0) gifts.Add(new GiftInfo(GiftType.ITEM, reward.itemQuantity, reward.itemId.ToString()));
			if (reward.heroQuantity > 0) gifts.Add(new GiftInfo(GiftType.HERO, reward.heroQuantity, reward.heroId.ToString()));
			if (reward.randomCouponQuantity > 0) gifts.Add(new GiftInfo(GiftType.RANDOM_COUPON, reward.randomCouponQuantity, reward.randomCouponId.ToString()));
			SignalManager signals = Service.Get<SignalManager>();
			signals.showSerialMainQuestGiftPopupSignal.Dispatch(gifts);
			signals.sendClaimQuestSerialRewardSignal.Dispatch(grandQuestId);
		}

		public static float CalculateMemberAPvalue(EntityAbilities total, EntityAbilities withEnchant)
		{
			return CalculateMemberAPvalue(total, withEnchant, null, -1, -1);
		}

		// A member's attack power as the power meters show it: its power, plus what a formation buff and its cell of an
		// arena formation add (the cell's bonus is a share of the member's attack, defense and health).
		public static float CalculateMemberAPvalue(EntityAbilities total, EntityAbilities withEnchant, EntityAbilities formationBuff, int formationId, int cell)
		{
			float power = Utils.GetPower(total, withEnchant, HeroRoleType.Neutral);
			if (formationBuff != null)
			{
				power += Utils.GetPower(formationBuff, null, HeroRoleType.Neutral);
			}
			if (formationId >= 0 && cell >= 0)
			{
				ArenaFormationPosition position = Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetPosition(cell);
				if (position != null)
				{
					power += (float)(total.atkPW * position.atkPW * 2 + total.defPW * position.defPW * 1.5 + total.maxHp * position.maxHP * 0.2) / 100f;
				}
			}
			return power;
		}

		// The free cell of the battle map nearest to the point (the point itself when its cell is free).
		public static Vector3 GetValidPosClosestToAPoint(Entity self, Vector3 point)
		{
			MapData map = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			if (map == null || map.mapBoard == null)
			{
				return point;
			}
			CellPos center = Vector3ToCellPos(point);
			int maxRadius = Mathf.Max(map.lengthX, map.lengthZ);
			for (int r = 0; r <= maxRadius; r++)
			{
				bool found = false;
				Vector3 best = point;
				float bestDistance = float.MaxValue;
				for (int x = center.X - r; x <= center.X + r; x++)
				{
					for (int z = center.Z - r; z <= center.Z + r; z++)
					{
						if (Mathf.Max(Abs(x - center.X), Abs(z - center.Z)) != r || x < 0 || z < 0 || x >= map.lengthX || z >= map.lengthZ || map.IsObstacle(x, z))
						{
							continue;
						}
						Vector3 p = CellPosToVector3(new CellPos(x, z));
						float d = SquareDistanceIgnoreHeight(p, point);
						if (d < bestDistance)
						{
							bestDistance = d;
							best = r == 0 ? point : new Vector3(p.x, point.y, p.z);
							found = true;
						}
					}
				}
				if (found)
				{
					return best;
				}
			}
			return point;
		}
	}
}
