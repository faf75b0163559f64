using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// Guild, friends, mail and chat from the game's start: a guest signs in with the run's player data (a new player's,
	// changed as each test says), the scenes' views and cameras are placed as the scenes hold them, buttons are pressed.
	// JSON here is written with ' for ".
	public class SocialTests : IDisposable
	{
		const string Me = "{'userId':'me','displayName':'Me','avatar':'1','exp':'15000','lastLoginTimeInSeconds':'0','isOnline':true}";
		const string Bo = "{'userId':'b','displayName':'Bo','avatar':'1','exp':'100','lastLoginTimeInSeconds':'0','isOnline':true}";

		readonly List<string> provided = new List<string>();
		readonly List<string> sent = new List<string>();
		string folder;

		public void Dispose()
		{
			foreach (string path in provided) Resources.Provide(path, null);
			GameScene.Clear();
			if (folder != null) Directory.Delete(folder, true);
		}

		static UserData User { get { return Service.Get<UserData>(); } }

		static T Popup<T>(string name)
		{
			return ((SignalContext)Context.firstContext).injectionBinder.GetInstance<T>(name);
		}

		static string Guild(string master, string coin, params string[] members)
		{
			return "{'id':7,'name':'Wolves','icon':1,'iconColor':0,'slogan':'','notice':'','levelRequirement':1,'privacy':0,'guildMasterUserId':'" + master
				+ "','guildMembersUserId':[],'level':1,'coin':'" + coin + "','totalDonatedCoinOfDay':'0','lastTimeOfCoinDonationInSeconds':'0','coinDonors':[],"
				+ "'checkInDays':[],'heroPapers':[],'primaryActionLogsContainer':[],'worlds':[],'conqueredBosses':[],'guildMembers':[" + string.Join(",", members)
				+ "],'guildJoiningRequests':[]}";
		}

		// The run's folder (the player's data, then file name and answer pairs),
		// the guest's sign-in, the cameras and the main screen.
		MainScreenView SignIn(string player, params string[] answers)
		{
			folder = Path.Combine(Path.GetTempPath(), "rot-social-" + Guid.NewGuid().ToString("N"));
			GameScene.WriteRunFolder(folder, player, answers);
			GameScene.SignIn(folder).OnSendRequestEvent += sent.Add;
			GameScene.Loading();
			PlaceCameras();
			return GameScene.MainScreen();
		}

		void Provide(string path, UnityEngine.Object asset)
		{
			Resources.Provide(path, asset);
			provided.Add(path);
		}

		// A prefab's layout, given where the view reads what the prefab holds (on a blank one, not one another test left).
		GameObject Prefab(string path)
		{
			Resources.Provide(path, null);
			GameObject prefab = Resources.Load<GameObject>(path);
			Provide(path, prefab);
			return prefab;
		}

		static T Place<T>(string path) where T : Component
		{
			return ((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(path))).GetComponent<T>();
		}

		// A scene's main camera and its UI root's top camera, which tooltips are placed by.
		static void PlaceCameras()
		{
			var main = new GameObject("Main Camera");
			main.tag = "MainCamera";
			main.AddComponent<Camera>();
			new GameObject("UI_4").AddComponent<Camera>().transform.parent = new GameObject("UI Root").transform;
		}

		static void Press(GameObject button)
		{
			UICamera.Click(button);
			Engine.Run(3);
		}

		static void Accept()
		{
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
		}

		// A member's guild button: the loading scene, then the home town scene (its map's flag has the two materials its
		// model has), each placed as the scene holds it.
		GuildHomeTownView HomeTown(MainScreenView main)
		{
			Prefab("MapModels/MapGuild/GuildHomeTown/Prefabs/guild_hometown").transform.Find("scene_1_1/Building/flag")
				.GetComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material() };
			UICamera.Click(main.btn_guild.gameObject);
			Engine.Frame();
			GameScene.Loading();
			PlaceCameras();
			GuildHomeTownView town = Place<GuildHomeTownView>("GuildHomeTown");
			Engine.Run(5);
			return town;
		}

		[Fact]
		public void AGuildIsCreatedOnceItsNameIsLongEnoughAndShowsInThePlayersDataWithItsMembers()
		{
			MainScreenView main = SignIn("{'userId':'me','displayName':'Me','exp':15000,'gold':200000}",
				"GUILD_NAME_CHECK.Pack.json", "{'existed':false}",
				"GUILD_NAME_CHECK.Wolves.json", "{'existed':false}", "GUILD_CREATE.Wolves.json", "{'currentGold':100000,'guild':" + Guild("me", "0", Me) + "}");
			Press(main.btn_guild.gameObject);
			GuildCreateUIView create = Popup<GuildPreparationPopup>("GuildPreparationPopup").guildCreateUiView;

			create.lb_name.value = "ab";
			Press(create.btn_check);
			Assert.Equal(string.Format(LocalizationText.GUILD_NAME_REQUIRE_LENGHT, 3, 16), Popup<TooltipAtPosition>("TooltipAtPosition").lb_text.text);
			Press(create.btn_create);
			Assert.Equal(LocalizationText.CREATE_GUILD_ERROR_GUILD_NAME_SHORT, Popup<ErrorPopup>("ErrorPopup").content.text);
			Assert.DoesNotContain("GUILD_CREATE", sent);

			Press(create.GetComponentInChildren<GuildFlagView>().gameObject);
			Assert.Equal(new[] { 1, 2, 3 }, Array.ConvertAll(UnityEngine.Object.FindObjectOfType<ChooseGuildFlagPopup>().table.GetComponentsInChildren<GuildFlagView>(), f => f.id));
			// a free name, the level field left blank: the request goes with level 0 (the server has no answer for it: turned down)
			create.lb_name.value = "Pack";
			Press(create.btn_check);
			Press(create.btn_create);
			Assert.Contains("GUILD_CREATE", sent);
			Assert.Equal(0, GameScene.Received["GUILD_CREATE"].GetInt("levelRequirement"));
			Assert.Null(User.userGuildData.joinedGuild);
			Assert.Empty(Engine.Exceptions);
			create.lb_name.value = "Wolves";
			create.lb_level.value = "1";
			Press(create.btn_check);
			Press(create.btn_create);
			Guild guild = User.userGuildData.joinedGuild;
			Assert.Equal("Wolves", guild.name);
			Assert.Equal(new[] { "Me" }, Array.ConvertAll(guild.guildMembers, m => m.displayName));
			Assert.Equal(100000, User.gold);
			Assert.False(Popup<GuildPreparationPopup>("GuildPreparationPopup").gameObject.activeSelf);
			Assert.Equal("guild.7", Service.Get<ChatDataManager>().currentRoom[ChatGroupType.GUILD]);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void AGuildIsJoinedFromTheSuggestionsGivenCoinUpToTheDailyCapAndLeft()
		{
			string wolves = Guild("gm", "600", Me.Replace("'me'", "'gm'"), Me);
			MainScreenView main = SignIn("{'userId':'me','displayName':'Me','exp':15000,'guildCoin':500}",
				"GUILD_SUGGEST.json", "{'guilds':[" + wolves + "]}", "JOIN_GUILD.json", "{'joinedGuild':" + wolves + "}",
				"DONATE_GUILD_COIN.json", "{'amount':100,'currentGuildCoin':700}", "LEAVE_GUILD.json", "{}");
			// the guild screen's join tab, a row of suggested guilds in its grid
			GameObject prefab = Prefab("GUIPrefabs/Guild/GuildPreparationPopup");
			prefab.GetComponent<GuildPreparationPopup>();
			prefab.transform.Find("Join").GetComponent<GuildJoinUIView>().grid.transform.Find("Row").GetComponent<GuildSuggestionRowView>();
			Press(main.btn_guild.gameObject);
			GuildSuggestionRowView row = Popup<GuildPreparationPopup>("GuildPreparationPopup").GetComponentInChildren<GuildSuggestionRowView>(true);
			Assert.Equal("Wolves", row.lb_name.text);
			Press(row.btn_join.gameObject);
			Assert.Equal("Wolves", User.userGuildData.joinedGuild.name);

			GuildHomeTownView town = HomeTown(main);
			Press(town.btn_donate);
			GuildDonationPopup donation = Popup<GuildDonationPopup>("GuildDonationPopup");
			Press(donation.btn_confirm);
			Assert.Equal(LocalizationText.DONATE_COIN_NEED_MORE_ZERO, Popup<ErrorPopup>("ErrorPopup").content.text);
			Press(donation.btn_plus);
			Press(donation.btn_plus);
			Assert.Equal("100", donation.lb_coinDonate.text);
			Press(donation.btn_confirm);
			Accept();
			Assert.Equal(700L, User.userGuildData.joinedGuild.gc);
			Assert.Equal(400, User.GetGuildCoin());

			Press(town.btn_leaveGuild);
			Accept();
			Assert.Null(User.userGuildData.joinedGuild);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheMasterKicksAMemberChecksInAndLevelsTheGuildUpOnlyOnceItHasTheCoin()
		{
			MainScreenView main = SignIn("{'userId':'me','displayName':'Me','exp':15000,'userGuildData':{'guildId':7,'joinedGuild':" + Guild("me", "100", Me, Bo) + "}}",
				"GET_GUILD_MEMBERS_DATA.json", "{'membersData':[" + Me + "," + Bo + "]}",
				"KICK_GUILD_MEMBER.b.json", "{'guildId':7,'kickedMemberId':'b','kickedMemberDisplayName':'Bo'}",
				"CHECK_IN_GUILD.json", "{'guildId':7,'userCheckIn':'me','rewardsAddedToUser':[],'checkInCoinAddedToGuild':10,'currentUserGuildCoin':10,"
					+ "'currentGuildCoin':600,'checkInDay':{'firstMomentOfDayInSeconds':'0','checkInOfDay':1,'checkedInUsers':['me']}}",
				"LEVEL_GUILD_UP.json", "{'guildId':7,'currentGuildLevel':2,'currentGuildCoin':100}");
			Prefab("GUIPrefabs/Guild/GuildMemberListRow").GetComponent<GuildMemberListPopupRowView>();
			GameObject levelUp = Prefab("GUIPrefabs/Guild/GuildLevelUpPopup");
			levelUp.GetComponent<GuildLevelUpPopup>();
			levelUp.transform.Find("Now").GetComponent<GuildLevelUpdatePopupBuildingAvailableView>();
			levelUp.transform.Find("Next").GetComponent<GuildLevelUpdatePopupBuildingAvailableView>();
			GuildHomeTownView town = HomeTown(main);
			Guild guild = User.userGuildData.joinedGuild;

			Press(town.btn_memberList);
			GuildMemberListPopup list = Popup<GuildMemberListPopup>("GuildMemberListPopup");
			Press(list.btn_kick);
			Press(Array.Find(list.grid.GetComponentsInChildren<GuildMemberListPopupRowView>(), r => r.lb_name.text == "Bo").sp_button.gameObject);
			Accept();
			Assert.Equal(new[] { "me" }, Array.ConvertAll(guild.guildMembers, m => m.userId));

			// 100 guild coin of the 500 that level 2 asks; the hall lists what the last level, 2, unlocks
			Press(town.btn_guildHall);
			Assert.Equal(LocalizationText.GUILD_HALL_POPUP_NEXT_LEVEL + " 2", Popup<GuildLevelUpPopup>("GuildLevelUpPopup").transform.Find("Next")
				.GetComponent<GuildLevelUpdatePopupBuildingAvailableView>().lb_level.text);
			Press(Popup<GuildLevelUpPopup>("GuildLevelUpPopup").btn_levelUp.gameObject);
			Assert.Equal(LocalizationText.NOT_ENOUGH_GUILD_COIN_TO_LEVELUP, Popup<TooltipAtPosition>("TooltipAtPosition").lb_text.text);
			Assert.DoesNotContain("LEVEL_GUILD_UP", sent);

			Press(town.btn_checkIn);
			Assert.Equal(1, User.userGuildData.checkInOfDay);
			Assert.Equal(600L, guild.gc);
			Press(town.btn_guildHall);
			Press(Popup<GuildLevelUpPopup>("GuildLevelUpPopup").btn_levelUp.gameObject);
			Accept();
			Assert.Equal(2, guild.level);
			Assert.True(GuildUtils.GetGuildHomeTown3dObjectContainer(GameObjectContainerType.GUILD_HALL_2).activeSelf);
			Assert.False(GuildUtils.GetGuildHomeTown3dObjectContainer(GameObjectContainerType.GUILD_HALL_1).activeSelf);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheMasterEditsTheSloganAndLetsAHeroForHireAtTheInn()
		{
			MainScreenView main = SignIn("{'userId':'me','displayName':'Me','exp':15000,'vipExp':3,'userGuildData':{'guildId':7,'joinedGuild':"
					+ Guild("me", "0", Me).Replace("'levelRequirement':1", "'levelRequirement':20") + "}}",
				"EDIT_GUILD_INFO.We howl.json", "{'levelRequirement':20,'icon':1,'privacy':0,'slogan':'We howl','iconColor':0}",
				"REGISTER_HERO_FOR_HIRE.json", "{'paper':{'id':'p1','ownerId':'me','registrationTimeInSeconds':'0','hiringCount':0,'hero':{'configId':102,'upgradeLevel':0,'level':1}}}");
			Prefab("GUIPrefabs/Guild/GuildInnPopup").GetComponent<GuildInnPopup>().rentContainer.container.transform.Find("Slot").GetComponent<GuildRentItemView>();
			GuildHomeTownView town = HomeTown(main);
			Guild guild = User.userGuildData.joinedGuild;

			Press(town.btn_manage);
			Press(Popup<GuildManagementPopup>("GuildManagementPopup").btn_changeInfo);
			GuildChangeInfoPopup info = Popup<GuildChangeInfoPopup>("GuildChangeInfoPopup");
			info.lb_slogan.value = "We howl";
			// the level field cleared: the guild's level requirement is kept
			info.lb_level.value = "";
			Press(info.btn_confirm);
			Assert.Equal(20, GameScene.Received["EDIT_GUILD_INFO"].GetInt("levelRequirement"));
			Assert.Equal("We howl", guild.slogan);

			Press(town.btn_inn);
			GuildRentItemView slot = Popup<GuildInnPopup>("GuildInnPopup").rentContainer.container.GetComponentInChildren<GuildRentItemView>(true);
			Press(slot.addBtn);
			Press(Popup<GuildInnSelectTargetHeroPopup>("GuildInnSelectTargetHeroPopup").btnSelect);
			Assert.Equal("me", Assert.Single(guild.heroPapers).ownerId);
			Assert.True(slot.callContainer.activeSelf);
			Assert.Equal("0/30", slot.lbCoin.text);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void AnAcceptedFriendIsListedWithItsLevelGetsACloverAndASearchListsPlayersButABlankOneIsNotSent()
		{
			MainScreenView main = SignIn("{'userId':'me','displayName':'Me','clover':100,'friendData':{'cloverSentUserIds':[],"
				+ "'requests':[{'fromUserId':'f2','fromDisplayName':'Bea','fromAvatar':'1','requestTimeInSeconds':'0'}],"
				+ "'friendDetails':[{'userId':'f1','displayName':'Al','avatar':'1','exp':'400','lastLoginTimeInSeconds':'0'}]}}",
				"RESPONSE_FRIEND_REQUEST.json", "{'userId':'f2','exp':'15000','lastLoginTimeInSeconds':'0','currentRank':3,'towerData':{}}",
				"SEND_CLOVER.json", "{'currentClover':100}",
				"SUGGEST_FRIEND.json", "{'suggestion':[{'userId':'me','displayName':'Me'},{'userId':'f1','displayName':'Al'},{'userId':'s1','displayName':'Sam'}]}",
				"SEARCH_USER.Sue.json", "{'result':[{'userId':'s2','displayName':'Sue'}]}");
			// the friend screen's tabs, and its friend and request rows
			FriendPopup layout = Prefab("GUIPrefabs/Popup/FriendPopup").GetComponent<FriendPopup>();
			layout.tab_friend.GetComponent<FriendListView>();
			layout.tab_new.GetComponent<NewFriendView>();
			Prefab("GUIPrefabs/Friend/GameFriend").GetComponent<GameFriendView>();
			Prefab("GUIPrefabs/Friend/FriendRequest").GetComponent<FriendRequestView>();
			Press(main.friendBtn.gameObject);
			FriendPopup popup = Popup<FriendPopup>("FriendPopup");

			Press(popup.btn_tabRequest);
			Press(popup.grid_request.GetComponentInChildren<FriendRequestView>().btn_accept);
			Press(popup.btn_tabFriend);
			GameFriendView[] friends = popup.tab_friend.GetComponentsInChildren<GameFriendView>();
			Assert.Equal(new[] { "Al " + LocalizationText.LV + " 3", "Bea " + LocalizationText.LV + " 10" }, Array.ConvertAll(friends, f => f.lb_name.text + " " + f.lb_level.text));

			// the clover box is full: the warning first
			Press(friends[1].send_friendPoint);
			Assert.Equal(LocalizationText.MAX_CLOVER_WARNING, Popup<ConfirmPopup>("ConfirmPopup").content.text);
			Accept();
			Assert.Equal(new[] { "f2" }, User.friendData.cloverSentUserIds);
			Assert.True(friends[1].sent_friendPoint.activeSelf);

			Press(popup.btn_tabNew);
			NewFriendView find = popup.tab_new.GetComponent<NewFriendView>();
			Func<string[]> shown = () => Array.ConvertAll(find.grid.GetComponentsInChildren<UILabel>(), l => l.text);
			Assert.Equal(new[] { "Sam" }, shown());
			find.input_search.value = "  ";
			Press(find.btn_search);
			Assert.DoesNotContain("SEARCH_USER", sent);
			find.input_search.value = "Sue";
			Press(find.btn_search);
			Assert.Equal(new[] { "Sue" }, shown());
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void AMailsGoldIsClaimedIntoThePlayersDataAndTheMailGoes()
		{
			SignIn("{'gold':5000,'messages':{'messages':[{'id':7,'title':'Gift','sender':'GM','receiveTimeInSeconds':'1','gifts':[{'type':'Gold','configId':'0','quantity':500}]}]}}",
				"READ_MESSAGE.json", "{'gold':5500,'gem':100,'gp':0,'clover':0,'raidTicket':5,'scenarioKey':{'bonusKey':0,'fullyRecoveredTime':'0','interval':300,'maxKey':60},"
					+ "'giftResult':[{'type':'Gold','configId':'0','quantity':500}]}");
			Prefab("GUIPrefabs/Popup/MessagePopup").GetComponent<MessagePopup>().wrapContent.transform.Find("Row").GetComponent<MessageItemView>();
			Press(Place<UserResourcesView>("GUIPrefabs/Popup/UserResourcesPanel").GetComponentInChildren<ExtendPanelView>().btn_message);
			MessageItemView row = Popup<MessagePopup>("MessagePopup").GetComponentInChildren<MessageItemView>();
			Assert.Equal(string.Format(LocalizationText.MESSAGE_GOLD, "500"), row.content.text);

			Press(row.gameObject);
			Assert.Equal(5500, User.gold);
			Assert.Empty(User.messages.messages);
			Assert.False(row.gameObject.activeSelf);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheChatJoinsAChannelAndTheGuildsRoomSendsALineButNotABlankOneAndShowsAnotherPlayersLine()
		{
			SignIn("{'userId':'me','displayName':'Me','userGuildData':{'guildId':7,'joinedGuild':" + Guild("me", "0", Me) + "}}",
				"ROOM_LIST.json", "{'roomList':[{'groupId':'group','name':'group.1','capacity':50,'userCount':50},{'groupId':'group','name':'group.2','capacity':50,'userCount':3}]}",
				"uservariables.bea.json", "{'UserData':{'userId':'f2','displayName':'Bea'}}");
			Press(Place<UserResourcesView>("GUIPrefabs/Popup/UserResourcesPanel").GetComponentInChildren<ExtendPanelView>().btn_chat);
			ChatPopup chat = Popup<ChatPopup>("ChatPopup");
			Func<string[]> lines = () => Array.ConvertAll(chat.table.GetComponentsInChildren<UILabel>(), l => l.text);
			Assert.Equal("group.2", chat.lb_room.text);

			Press(chat.tab_guild);
			Assert.Equal("guild.7", chat.lb_room.text);
			chat.input.value = " ";
			Press(chat.btn_send);
			Assert.DoesNotContain("PUBLIC_MESSAGE", sent);
			chat.input.value = "hello";
			Press(chat.btn_send);
			Assert.Equal(new[] { "[FEF077]Me:[-] hello" }, lines());

			// another player, on a client of their own, in the guild's room
			var bea = new SmartFox();
			bea.Connect("localhost", 9933);
			bea.Send(new LoginRequest("bea"));
			foreach (string request in new[] { "JOIN_ROOM:{'roomToJoin':'guild.7'}", "PUBLIC_MESSAGE:{'roomName':'guild.7','message':'hi all'}" })
			{
				string[] part = request.Split(new[] { ':' }, 2);
				bea.Send(new ExtensionRequest(part[0], SFSObject.NewFromJsonData(part[1].Replace('\'', '"'))));
			}
			Engine.Run(2);
			Assert.Equal(new[] { "[FEF077]Me:[-] hello", "[FEF077]Bea:[-] hi all" }, lines());
			Assert.Empty(Engine.Exceptions);
		}
	}
}
