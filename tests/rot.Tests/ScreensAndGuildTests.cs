using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// The game started from its bootstrap as the host does; screens, guild responses and chat go through MainContext's bindings.
	public class ScreensAndGuildTests : IDisposable
	{
		public ScreensAndGuildTests()
		{
			Engine.Reset();
			GameScene.Place();
			Engine.Run(60);
		}

		public void Dispose()
		{
			GameScene.Clear();
		}

		static IInjectionBinder Binder { get { return ((SignalContext)Context.firstContext).injectionBinder; } }
		static UserData User { get { return Service.Get<UserData>(); } }

		static GuildMemberData Member(string id, string exp, bool online)
		{
			return new GuildMemberData { userId = id, displayName = "name " + id, avatar = "1", exp = exp, isOnline = online };
		}

		// The player's guild: "gm" leads it; "b" is online, "a" offline with more experience.
		static Guild JoinGuild(string userId)
		{
			Service.Get<ConfigManager>().GetConstantConfig().guildMaxMember = 5;
			var guild = new Guild { id = 7, name = "Wolves", guildMasterUserId = "gm", coin = "1000", totalDonatedCoinOfDay = "0",
				lastTimeOfCoinDonationInSeconds = "0", coinDonors = new CoinDonor[0], primaryActionLogsContainer = new BaseActionLog[0] };
			guild.guildMembers = new[] { Member("a", "900", false), Member("gm", "5", true), Member("b", "10", true) };
			guild.guildJoiningRequests = new GuildJoiningRequestWithUserData[0];
			User.userId = userId;
			User.userGuildData.joinedGuild = guild;
			return guild;
		}

		GuildMemberListPopup ShowMemberList()
		{
			// The row prefab as the editor holds it: a row view with its widgets.
			const string row = "GUIPrefabs/Guild/GuildMemberListRow";
			Resources.Provide(row, Resources.Load<GuildMemberListPopupRowView>(row).gameObject);
			Service.Get<SignalManager>().showGuildMemberListPopupSignal.Dispatch();
			Engine.Frame();
			return Binder.GetInstance<GuildMemberListPopup>("GuildMemberListPopup");
		}

		static GuildMemberListPopupRowView[] ShownRows(GuildMemberListPopup popup)
		{
			return Array.FindAll(popup.grid.GetComponentsInChildren<GuildMemberListPopupRowView>(true), r => r.gameObject.activeSelf);
		}

		[Fact]
		public void MemberListFillsARowPerMemberLeaderFirstAndOffersKickOnlyToTheGuildMaster()
		{
			JoinGuild("gm");
			GuildMemberListPopup popup = ShowMemberList();

			GuildMemberListPopupRowView[] rows = ShownRows(popup);
			Assert.Equal(new[] { "name gm", "name b", "name a" }, Array.ConvertAll(rows, r => r.lb_name.text));
			Assert.True(rows[0].sp_leader.gameObject.activeSelf);
			Assert.False(rows[1].sp_leader.gameObject.activeSelf);
			Assert.Equal("icon_offline", rows[2].sp_online.spriteName);
			Assert.True(popup.btn_kick.activeSelf);

			popup.Hide();
			User.userId = "a";
			popup = ShowMemberList();
			Assert.False(popup.btn_kick.activeSelf);
		}

		[Fact]
		public void KickButtonTurnsTheListIntoKickModeThroughTheMediators()
		{
			JoinGuild("gm");
			GuildMemberListPopup popup = ShowMemberList();

			UICamera.Click(popup.btn_kick);

			GuildMemberListPopupRowView[] rows = ShownRows(popup);
			Assert.Equal(new[] { "name b", "name a" }, Array.ConvertAll(rows, r => r.lb_name.text));
			Assert.All(rows, r => Assert.Equal("button_kick", r.sp_button.spriteName));

			UICamera.Click(popup.btn_kick);
			Assert.Equal(3, ShownRows(popup).Length);
			Assert.Equal("home", ShownRows(popup)[0].sp_button.spriteName);
		}

		[Fact]
		public void KickNoticeRemovesTheMemberOrTakesThePlayerOutOfTheGuild()
		{
			Guild guild = JoinGuild("a");
			bool notified = false;
			Binder.GetInstance<MemberOnNotifyKickedGuildMemberSignal>().AddListener(() => notified = true);
			var notice = new SFSObject();
			notice.PutInt("guildId", 7);
			notice.PutUtfString("kickedMemberId", "b");
			notice.PutUtfString("kickedMemberDisplayName", "name b");

			Binder.GetInstance<OnNotifyKickedGuildMemberSignal>().Dispatch(notice);
			Assert.Null(guild.GetMemberData("b"));
			Assert.Equal(2, guild.guildMembers.Length);
			Assert.True(notified);
			Assert.Equal(Assets.Scripts.net.model.userdata.Action.Kick, guild.primaryActionLogsContainer[0].action);

			notice.PutUtfString("kickedMemberId", "a");
			Binder.GetInstance<OnNotifyKickedGuildMemberSignal>().Dispatch(notice);
			Assert.Null(User.userGuildData.joinedGuild);
		}

		[Fact]
		public void DonationNoticeAddsToTheGuildCoinTheDonorsShareAndTodaysTotal()
		{
			Guild guild = JoinGuild("a");
			Service.Get<ConfigManager>().GetConstantConfig().guildMaxCoinDonatePerDay = 1000;
			var notice = new SFSObject();
			notice.PutUtfString("guildMemberUserId", "b");
			notice.PutInt("amount", 300);
			notice.PutLong("currentGuildCoin", 1300L);

			Binder.GetInstance<OnNotifyNewlyDonatedGuildCoinSignal>().Dispatch(notice);
			Binder.GetInstance<OnNotifyNewlyDonatedGuildCoinSignal>().Dispatch(notice);

			Assert.Equal(1300L, guild.gc);
			Assert.Equal(600, guild.GetCoinDonate("b"));
			Assert.Equal(0, guild.GetCoinDonate("a"));
			Assert.Equal(400, GuildUtils.GetGuildAvailableDonation(guild));
		}

		static ISFSObject PublicMessage(string room, string text)
		{
			var message = new SFSObject();
			message.PutUtfString("message", text);
			message.PutUtfString("senderUserId", "b");
			message.PutUtfString("senderDisplayName", "name b");
			message.PutUtfString("roomName", room);
			return message;
		}

		[Fact]
		public void PublicMessageReachesTheGroupOfItsRoom()
		{
			var chat = Service.Get<ChatDataManager>();
			chat.Reset();
			var signal = Binder.GetInstance<OnPublicMessageSignal>();

			signal.Dispatch(PublicMessage("guild_7", "hello guild"));
			signal.Dispatch(PublicMessage("group.1", "hello world"));

			Assert.Equal(new[] { "hello guild" }, chat.GetChatData(ChatGroupType.GUILD).ConvertAll(m => m.message).ToArray());
			Assert.Equal(new[] { "hello world" }, chat.GetChatData(ChatGroupType.NORMAL).ConvertAll(m => m.message).ToArray());
		}

		[Fact]
		public void ChatGroupKeepsOnlyTheLatestFiftyMessages()
		{
			var chat = Service.Get<ChatDataManager>();
			chat.Reset();
			for (int i = 0; i < 52; i++)
			{
				Binder.GetInstance<OnPublicMessageSignal>().Dispatch(PublicMessage("group.1", "m" + i));
			}

			Assert.Equal(50, chat.GetChatData(ChatGroupType.NORMAL).Count);
			Assert.Equal("m2", chat.GetChatData(ChatGroupType.NORMAL)[0].message);
		}
	}
}
