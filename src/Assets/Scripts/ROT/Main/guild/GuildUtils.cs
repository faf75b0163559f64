using System;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using rot.base_logic.scene;

namespace rot.main.guild
{
	// Guild rules the screens share: who is guild master, limits and costs from the game's configs, flags and the home town's cached 3D objects.
	public static class GuildUtils
	{
		public const string GUILD_FLAG_PREFAB = "GUIPrefabs/Guild/GuildFlag";
		const long SECONDS_PER_DAY = 86400;

		static readonly Dictionary<GameObjectContainerType, GameObject> homeTownObjects = new Dictionary<GameObjectContainerType, GameObject>();

		static ConstantConfig Constants()
		{
			return Service.Get<ConfigManager>().GetConstantConfig();
		}

		public static bool IsGuildMaster(string userId, MinimalGuild guild)
		{
			return guild != null && !string.IsNullOrEmpty(userId) && guild.guildMasterUserId == userId;
		}

		// Only the guild master sees joining requests; a request counts while nobody has read it.
		public static bool HasNewGuildJoiningRequest()
		{
			UserData userData = Service.Get<UserData>();
			Guild guild = userData.userGuildData == null ? null : userData.userGuildData.joinedGuild;
			return IsGuildMaster(userData.userId, guild) && guild.guildJoiningRequests != null && guild.HasNewJoiningRequest();
		}

		public static bool HasSendJoinGuildRequest(int guildId, GuildJoiningRequest[] pendingRequests)
		{
			if (pendingRequests == null) return false;
			for (int i = 0; i < pendingRequests.Length; i++)
			{
				if (pendingRequests[i].toGuildId == guildId && pendingRequests[i].status == RequestStatus.Pending) return true;
			}
			return false;
		}

		// Guild master first, then members online, then by experience (highest first).
		public static int ComparerGuildMember(GuildMemberData a, GuildMemberData b)
		{
			Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			int byMaster = IsGuildMaster(b.userId, guild).CompareTo(IsGuildMaster(a.userId, guild));
			if (byMaster != 0) return byMaster;
			int byOnline = b.isOnline.CompareTo(a.isOnline);
			if (byOnline != 0) return byOnline;
			return ParseLong(b.exp).CompareTo(ParseLong(a.exp));
		}

		public static int GetPriority(Assets.Scripts.net.model.userdata.Action action)
		{
			switch (action)
			{
				case Assets.Scripts.net.model.userdata.Action.PromoteToGuildMaster: return 4;
				case Assets.Scripts.net.model.userdata.Action.Kick: return 3;
				case Assets.Scripts.net.model.userdata.Action.Join: return 2;
				case Assets.Scripts.net.model.userdata.Action.Leave: return 1;
				default: return 0;
			}
		}

		public static int MaxGuildMember()
		{
			return Constants().guildMaxMember;
		}

		public static int GuildMaxMember()
		{
			return MaxGuildMember();
		}

		public static int MaxGuildPendingRequest()
		{
			return Constants().guildMaxPendingRequest;
		}

		public static int GetCreateGuildGoldRequire()
		{
			return Constants().guildCreateGoldRequirement;
		}

		public static int GetCreateGuildLevelRequire()
		{
			return Constants().guildCreateLevelRequirement;
		}

		public static int GuildCoinCheckIn()
		{
			return Constants().guildCoinCheckIn;
		}

		public static int MaxGuildCoinDonatePerDay()
		{
			return Constants().guildMemberMaxCoinDonatePerDay;
		}

		// What the whole guild may still take in donations today (the count restarts each day).
		public static int GetGuildAvailableDonation(BaseGuild guild)
		{
			int max = Constants().guildMaxCoinDonatePerDay;
			if (guild == null) return 0;
			long today = RotTime.GetCurrentTimeInSeconds() / SECONDS_PER_DAY;
			long donated = ParseLong(guild.lastTimeOfCoinDonationInSeconds) / SECONDS_PER_DAY == today ? ParseLong(guild.totalDonatedCoinOfDay) : 0;
			return (int)Math.Max(0, max - donated);
		}

		public static int GetLevelUpCoinRequire(int level)
		{
			return Service.Get<ConfigManager>().GetGuildConfig().GetCoinRequirement(level);
		}

		public static bool IsMaxGuildLevel(int level)
		{
			return level >= Service.Get<ConfigManager>().GetGuildConfig().MaxGuildLevel();
		}

		// Seconds left before the guild master may hand the guild on again.
		public static long GetCooldownPromoteMember(long lastPromotionTimeInSeconds)
		{
			long left = lastPromotionTimeInSeconds + Constants().guildMasterPromotionCooldown - RotTime.GetCurrentTimeInSeconds();
			return Math.Max(0, left);
		}

		// The localization key whose text the guild master types to confirm a promotion.
		public static string GuildPromoteMemberValidateKey()
		{
			return "GUILD_PROMOTE_VALIDATE_KEY";
		}

		public static string GetRecruitment(GuildPrivacy privacy)
		{
			return Localization.Get("GUILD_PRIVACY_" + privacy.ToString().ToUpper());
		}

		public static GuildFlagInfo GetGuildFlagInfo(int flagId)
		{
			GuildFlagInfo info = new GuildFlagInfo();
			info.id = flagId;
			info.name = flagId.ToString();
			return info;
		}

		// Shader values (hue shift, saturation, value) that tint the 3D flag in the guild's colour.
		public static void GetFlagColor(GuildFlagColorType color, out float hueShift, out float saturation, out float value)
		{
			saturation = 1f;
			value = 1f;
			switch (color)
			{
				case GuildFlagColorType.blue: hueShift = 0.6f; break;
				case GuildFlagColorType.orange: hueShift = 0.08f; break;
				case GuildFlagColorType.purple: hueShift = 0.78f; break;
				case GuildFlagColorType.green: hueShift = 0.33f; break;
				default: hueShift = 0f; break;
			}
		}

		public static GameObject SpawnFlag(GameObject parent, Vector3 scale)
		{
			GameObject flag = NGUITools.AddChild(parent, Resources.Load<GameObject>(GUILD_FLAG_PREFAB));
			flag.transform.localScale = scale;
			if (flag.GetComponent<GuildFlagView>() == null)
			{
				flag.AddComponent<GuildFlagView>();
			}
			return flag;
		}

		public static void SaveGuildHomeTown3dObjectContainer(GameObjectContainerType type, GameObject container)
		{
			homeTownObjects[type] = container;
		}

		public static GameObject GetGuildHomeTown3dObjectContainer(GameObjectContainerType type)
		{
			GameObject container;
			homeTownObjects.TryGetValue(type, out container);
			return container;
		}

		public static bool IsInGuildHomeTown()
		{
			return Service.Get<GameStaticData>().currentScene == SceneType.GUILD_HOME_TOWN;
		}

		public static bool IsInGuildScene()
		{
			return IsInGuildHomeTown() || Service.Get<GameStaticData>().currentScene == SceneType.GUILD_MAP;
		}

		public static bool IsInMainScreen()
		{
			return Service.Get<GameStaticData>().currentScene == SceneType.MAIN;
		}

		static long ParseLong(string value)
		{
			long result;
			return long.TryParse(value, out result) ? result : 0;
		}
	}
}
