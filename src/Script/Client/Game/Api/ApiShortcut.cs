/*
 * A debug view that turns inspector fields into server requests. Public fields, grouped by Header
 * attributes, hold the arguments for each call. OnGUI0 draws a two-column grid of 200 by 25 pixel
 * buttons. Each button reads its fields when it is clicked and passes them to the injected
 * ROTConnector, or in one case to a method of the AnalyticsWrapper chosen by name. Several buttons
 * read the same field, so changing one field changes what more than one button sends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using strange.extensions.mediation.impl;
using Sfs2X.Entities.Data;

using rot.net;
using rot.net.model;
using rot.net.model.send;
using Skill = rot.net.model.send.Skill;
using Assets.Scripts.net.model.userdata;

public class ApiShortcut : View
{
	/////////////////////////////////////////////////////////////////////////
	/// achievement
	/////////////////////////////////////////////////////////////////////////
	public int count = 1;
	/// <summary>
	/// In the Unity inspector a Header draws a heading only above the field it is attached to; the
	/// fields without one that follow are shown under the last heading drawn.
	/// </summary>
	[Header("Achievement")]
	public int metricId;
	/// <summary>
	/// Read by the "Claim achievement" button; metricId and count together make up the metric
	/// update.
	/// </summary>
	public int achievementId;

	/////////////////////////////////////////////////////////////////////////
	/// mining
	/////////////////////////////////////////////////////////////////////////
	public int miningMineId;
	public int miningDurationConfigId;
	/// <summary>
	/// The mining team number is cast to the Purpose enum when the mining start request is built,
	/// so the stored value must match a defined Purpose member.
	/// </summary>
	[Header("Mining start")]
	public int miningTeamId = 4;
	public int[] teamMembers;

	[Header("Claim mining reward")]
	public int mineId;

	[Header("Change team member")]
	public int collectedHeroId;
	public int positionToAdd;
	public int teamToAdd;

	/// <summary>
	/// This group is separate from the mining start fields so the update-team request can target
	/// another mine and member list.
	/// </summary>
	[Header("Finish update mining team")]
	public int mineId2;
	public int[] teamMembers2;

	[Header("Read defense record")]
	public int recordId;
	public bool streak;

	/////////////////////////////////////////////////////////////////////////
	/// item
	/////////////////////////////////////////////////////////////////////////
	[Header("Buy item")]
	public int itemId = 2053;
	/// <summary>
	/// Read by both the single buy and the repeating bulk buy, together with itemId.
	/// </summary>
	public string bundle = string.Empty;

	/////////////////////////////////////////////////////////////////////////
	/// tutorial
	/////////////////////////////////////////////////////////////////////////
	[Header("Tutorial")]
	public int leader;
	public int progress;
	public int prepareStep;

	/////////////////////////////////////////////////////////////////////////
	/// friend
	/////////////////////////////////////////////////////////////////////////
	[Header("Friend")]
	public string toUserId = string.Empty;
	public string fromUserId = string.Empty;
	public bool accept;
	public string userIdToUnfriend = string.Empty;
	public string friendToSendClover = string.Empty;
	public string displayNameToSearch = string.Empty;
	public string userIdToReadDetail = string.Empty;

	/////////////////////////////////////////////////////////////////////////
	/// event
	/////////////////////////////////////////////////////////////////////////
	[Header("Event")]
	public int giftId = -1;

	/////////////////////////////////////////////////////////////////////////
	/// scenario
	/////////////////////////////////////////////////////////////////////////
	[Header("Use raid ticket")]
	public int useRaidScenarioId;
	public int useCount;
	/// <summary>
	/// Passed with the scenario id in both raid ticket requests; the multiple-ticket request also
	/// takes useCount.
	/// </summary>
	public string srcCmd = "SCENARIO_START_BATTLE";

	/// <summary>
	/// The fields from here down to the next Header appear under this heading in the inspector,
	/// including those unrelated to database tests.
	/// </summary>
	[Header("Db performance test")]
	public int insertCount;
	public int from;
	public int to;
	public int updateMode;

	public int targetCollectEquipmentId;
	public int[] materialHeroCollectIds;
	public int collectHeroId;
	public int collectEquipmentId;

	public int equipItemCollectHeroId;
	public int equipItemCollectEquipmentId;
	public EquipmentSlot slot;

	public int formationConfigId;

	public int heroAddCollectedHeroId;
	public int heroAddPositionToAdd;
	public int heroAddTeamToAdd;

	public int heroDismissCollectedHeroId;
	public int heroDismissTeamToDismiss;

	public int[] heroUpdateTeamCollectedHeroIds;
	public int heroUpdateTeamTeamToUpdate;

	public int pm;

	public int[] collectIdsOfHeroes;

	public int nodeId;
	public string crusadeBattleId;
	public bool crusadeResult;
	public int[] deadHeroes;
	public OpponentHeroStatus[] opponentHeroesStatus;

	public int questMetricId;
	public int questMetricValue;
	public int[] questMetricCookies;

	public int questId;
	public int questSerialId;

	[Header("Scenario")]
	public string battleId = string.Empty;

	public int formationId;
	public Purpose teamPurpose;

	public int collectIdOfHeroToEnchant;
	public int[] enchantMaterial;

	public string giftCode;

	public int messageId;

	public string sku;
	public string orderId;
	public string developerPayload;
	public string iapToken;
	public string storeName;

	public int dailyBossDungeonId;
	public int dailyBossTeamId;
	public string dailyBossFriendId;
	public string dailyBossSessionId;
	public bool dailyBossWin;
	public int dailyBossElapsedFrames;
	public int dailyBossGold;

	public int defenseModeDungeonId;
	public int defenseModeTeamId;
	public string defenseModeSessionId;
	public int defenseModeOrderOfClearedWave;
	public int[] defenseModeOpenedChestIds;
	public int defenseModeElapsedFrames;
	public Monster[] defenseModeDeadMonsters;
	public Skill[] defenseModeUsedSkills;
	public int defenseModeMonsterLevel;

	public int scrollSummoningScrollCollectedId;

	public int scenarioStarChestConfigId;

	public int scenarioId;
	public string scenarioSelectedFriendId;
	public int scenarioSelectedTeamId;
	public string scenarioBattleId;
	public bool scenarioWin;
	public int scenarioClearEventRewardId;

	public int gemAccumulationConfigId;

	/////////////////////////////////////////////////////////////////////////
	/// display name
	/////////////////////////////////////////////////////////////////////////
	[Header("Display name")]
	public string displayName = string.Empty;

	/////////////////////////////////////////////////////////////////////////
	/// public message
	/////////////////////////////////////////////////////////////////////////
	[Header("Public message")]
	public string message = string.Empty;

	/// <summary>
	/// roomToLeave is read by two buttons: "Send leave room" and, as its second argument, "Send
	/// join room".
	/// </summary>
	public string roomToSendMessage = string.Empty;
	public string roomToJoin = string.Empty;
	public string roomToLeave = string.Empty;

	public string guildName;
	public int guildIcon;
	public int guildIconColor;
	public string guildSlogan;
	public int guildLevelRequirement;
	public GuildPrivacy guildPrivacy;
	public string guildKeyword;

	public int guildId;
	public string guildRequestId;
	public bool guildAccepted;

	public string guildMemberIdToKick;
	public string guildNotice;
	public string guildMemberIdToPromote;

	public int guildCoinToDonate;

	public int guildHeroForHireCollectedId;

	public string guildHeroPaperId;

	public int guildBossConfigId;

	public string guildScenarioGuildSessionId;
	public int guildDealtDamage;
	public int guildElapsedFrames;

	public int guildWorldId;

	public int disassembleHeroCollectedHeroId;

	public string secondArenaSessionId;
	public bool secondArenaWin;
	public SeasonId secondArenaSeasonId;

	public int sellScrollCollectedId;
	public int sellScrollAmount;

	public int couponId;
	public int couponSamplingCount;

	public string userName;
	public string password;
	public string token;
	public string socialNetwork;
	public string loginMode;
	public string userDataSource;
	public bool userDataSourceSelected;
	public string bindSocialToken;
	public string bindSocialNetwork;

	public int socketGemEquipCollectedId;
	public int socketGemCollectedId;
	public int socketIndex;

	public int[] socketGemCollectedIds;

	public int gaPackId;

	public string simplifiedUserName;
	public SocialNetwork simplifiedSocialNetwork;
	public LoginMode simplifiedLoginMode;
	public string simplifiedUserDataToken;
	public int lockHeroCollectedId;
	public int twoOfAKindCardId;

	public int enhanceHeroSkillMaterialHeroCollectedId;
	public int enhanceHeroSkillTargetHeroCollectedId;

	[Header("UA")]
	public string methodName = string.Empty;
	/// <summary>
	/// The single argument passed to the method named in methodName; it is boxed into a one-element
	/// array for reflection.
	/// </summary>
	public int param = -1;

	[Header("Pvp")]
	public string opponentId = string.Empty;
	#region API

	/////////////////////////////////////////////////////////////////////////
	/// API
	/////////////////////////////////////////////////////////////////////////
	[Inject]
	public ROTConnector connector { get; set; }

	/// <summary>
	/// The target of the reflection call made by the "Send UA" button.
	/// </summary>
	[Inject]
	public AnalyticsWrapper aw { get; set; }

	/////////////////////////////////////////////////////////////////////////
	/// Methods
	/////////////////////////////////////////////////////////////////////////

	// Use this for initialization
	void Start()
	{
	}

	#endregion

	/// <summary>
	/// GUI.Button returns true only for the GUI pass in which a click happens, so each click sends
	/// one request. The layout uses x 0 or 200 for the two columns and steps y by 25, so each row
	/// holds up to two buttons.
	/// </summary>
	void OnGUI0()
	{
		if (GUI.Button(new Rect(0, 0, 200, 25), "Send metric"))
		{
			connector.SendAchievementUpdateMetricRequest(metricId, count);
		}

		if (GUI.Button(new Rect(200, 0, 200, 25), "Claim achievement"))
		{
			connector.SendAchievementClaimRequest(achievementId);
		}

		if (GUI.Button(new Rect(0, 25, 200, 25), "Send mining start"))
		{
			// Builds the mining start request from the team, mine, duration config and member ids.
			connector.SendMiningStartRequest(new SendMiningStart((Purpose)miningTeamId, miningMineId, miningDurationConfigId, teamMembers));
		}

		if (GUI.Button(new Rect(200, 25, 200, 25), "Send claim mining"))
		{
			connector.SendMiningClaimRewardRequest(mineId);
		}

		if (GUI.Button(new Rect(0, 50, 200, 25), "Send mining update team"))
		{
			connector.SendMiningFinishUpdateTeamMemberRequest(mineId2, teamMembers2);
		}

		if (GUI.Button(new Rect(200, 50, 200, 25), "Send add hero"))
		{
			connector.SendHeroAddRequest(collectedHeroId, positionToAdd, teamToAdd);
		}

		if (GUI.Button(new Rect(0, 75, 200, 25), "Send read defense record"))
		{
			connector.SendMiningReadDefenseRecordRequest(recordId);
		}
		if (GUI.Button(new Rect(200, 75, 200, 25), "Send search mine"))
		{
			connector.SendSearchTargetMineRequest();
		}

		if (GUI.Button(new Rect(0, 100, 200, 25), "Send buy item"))
		{
			// Sends a single purchase of itemId with the bundle text and leaves itemId unchanged.
			connector.SendBuyItemRequest(new SendBuyItem(itemId, bundle));
		}
		if (GUI.Button(new Rect(200, 100, 200, 25), "Send buy item bulk"))
		{
			// Starts the repeating routine, which raises itemId after each send; each further
			// click starts another independent chain.
			StartCoroutine(buyItemRoutine());
		}

		if (GUI.Button(new Rect(0, 125, 200, 25), "Send tut select leader"))
		{
			connector.SendTutorialSelectLeaderRequest(leader);
		}

		if (GUI.Button(new Rect(200, 125, 200, 25), "Send tut update progress"))
		{
			connector.SendTutorialUpdateProgressRequest(progress);
		}

		if (GUI.Button(new Rect(0, 150, 200, 25), "Send tut prepare"))
		{
			connector.SendTutorialPrepareDataRequest(prepareStep);
		}

		if (GUI.Button(new Rect(200, 150, 200, 25), "Send friend request"))
		{
			connector.SendFriendRequest(toUserId);
		}

		if (GUI.Button(new Rect(0, 175, 200, 25), "Send response friend request"))
		{
			// The accept flag comes first: true answers the request from fromUserId with an
			// acceptance.
			connector.SendResponseFriendRequest(accept, fromUserId);
		}

		if (GUI.Button(new Rect(200, 175, 200, 25), "Send unfriend"))
		{
			connector.SendUnfriendRequest(userIdToUnfriend);
		}

		if (GUI.Button(new Rect(0, 200, 200, 25), "Send clover"))
		{
			connector.SendCloverTo(friendToSendClover);
		}

		if (GUI.Button(new Rect(200, 200, 200, 25), "Send suggest friend"))
		{
			connector.SendSuggestFriendRequest();
		}

		if (GUI.Button(new Rect(0, 225, 200, 25), "Send search user"))
		{
			connector.SendSearchUserRequest(displayNameToSearch);
		}

		if (GUI.Button(new Rect(200, 225, 200, 25), "Send read user detail"))
		{
			connector.SendReadUserDetailInfoRequest(userIdToReadDetail);
		}

		if (GUI.Button(new Rect(0, 250, 200, 25), "Send claim level up gift event"))
		{
			connector.SendClaimLevelUpGiftEventRequest(giftId);
		}

		if (GUI.Button(new Rect(200, 250, 200, 25), "Send claim newbie gift event"))
		{
			connector.SendClaimNewbieGiftRequest(giftId);
		}

		if (GUI.Button(new Rect(0, 275, 200, 25), "Send claim check in gift event"))
		{
			connector.SendClaimCheckInGiftRequest(giftId);
		}

		if (GUI.Button(new Rect(200, 275, 200, 25), "Send claim free key event"))
		{
			connector.SendClaimFreeKeyRequest();
		}

		if (GUI.Button(new Rect(0, 300, 200, 25), "Send use raid ticket"))
		{
			// Both raid ticket requests share useRaidScenarioId and srcCmd; only the multiple
			// version adds useCount.
			connector.SendUsingRaidTicketRequest(new SendUsingRaidTicketObject(useRaidScenarioId, srcCmd));
		}
		if (GUI.Button(new Rect(200, 300, 200, 25), "Send use multiple raid ticket"))
		{
			connector.SendUsingMultipleRaidTicketRequest(new SendUsingMultipleRaidTicketObject(useRaidScenarioId, srcCmd, useCount));
		}
		if (GUI.Button(new Rect(0, 325, 200, 25), "Send revive"))
		{
			connector.SendScenarioRevive(battleId);
		}

		if (GUI.Button(new Rect(0, 350, 200, 25), "Send change display name"))
		{
			connector.SendChangeDisplayNameRequest(displayName);
		}

		if (GUI.Button(new Rect(200, 375, 200, 25), "Send public message"))
		{
			// The message is sent to roomToSendMessage with an empty SFSObject as its extra
			// parameters.
			connector.SendPublicMessageRequest(new SendPublicMessage(roomToSendMessage, message, new SFSObject()));
		}

		if (GUI.Button(new Rect(0, 400, 200, 25), "Send join room"))
		{
			// The room to leave goes with the join request, so one call can join one room and
			// leave another.
			connector.SendJoinRoomRequest(roomToJoin, roomToLeave);
		}

		if (GUI.Button(new Rect(200, 400, 200, 25), "Send leave room"))
		{
			connector.SendLeaveRoomRequest(roomToLeave);
		}

		if (GUI.Button(new Rect(0, 425, 200, 25), "Send room list"))
		{
			connector.SendRoomListRequest();
		}

		if (GUI.Button(new Rect(0, 450, 200, 25), "Send UA"))
		{
			// Looks up a public method on the wrapper's runtime type by methodName and calls it
			// with param. If no public method has that name, GetMethod returns null and the Invoke
			// call throws NullReferenceException. If the name has several overloads, GetMethod
			// throws AmbiguousMatchException. The method must accept a single int argument.
			aw.GetType().GetMethod(methodName).Invoke(aw, new object[] {param});
		}

		if (GUI.Button(new Rect(200, 450, 200, 25), "Send pvp start"))
		{
			connector.SendPvpStartRequest(opponentId);
		}
	}

	/// <summary>
	/// Each run sends one purchase, waits one second, increments itemId and then starts a fresh
	/// copy of itself. Starting at 2053, it sends 2053, then 2054 a second later, and so on, for as
	/// long as Unity keeps the component's coroutines running. Since itemId is the inspector field,
	/// the single-buy button afterwards uses the advanced value.
	/// </summary>
	IEnumerator buyItemRoutine()
	{
		connector.SendBuyItemRequest(new SendBuyItem(itemId, bundle));	

		yield return new WaitForSeconds(1f);

		++itemId;
		StartCoroutine(buyItemRoutine());
	}
}
