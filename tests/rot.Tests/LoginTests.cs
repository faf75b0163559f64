using System;
using System.Collections.Generic;
using System.IO;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.net;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class LoginTests
	{
		[Fact]
		public void WithNoRunFolderANewPlayerLogsInAndTheLoginCompletesOnTheShippedConfigs()
		{
			try
			{
				GameScene.SignIn();

				Assert.Empty(Engine.Exceptions);
				Assert.True(Service.Get<GameStaticData>().hasLoginCompleted);
				Assert.Equal("Newcomer", Service.Get<UserData>().displayName);
				Assert.Equal(new List<int> { 1, 2 }, Service.Get<UserTeam>().data[Purpose.SCENARIO_1].team);
			}
			finally
			{
				GameScene.Clear();
			}
		}

		[Fact]
		public void GuestLogsInToTheServerStandInReadsItsUserDataAndTheRoomListRequestGetsTheRunsResponse()
		{
			string folder = Path.Combine(Path.GetTempPath(), "rot-server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "ROOM_LIST.json"),
				"{\"roomList\":[{\"groupId\":\"group\",\"name\":\"group.1\",\"capacity\":50,\"userCount\":3}]}");
			File.WriteAllText(Path.Combine(folder, "uservariables.json"),
				"{\"UserData\":{\"userId\":\"u1\",\"displayName\":\"Tester\",\"tutorialData\":{\"progress\":[]},\"mainQuestData\":{\"questsStatuses\":[]},"
				+ "\"teamData\":{\"teams\":[]},\"inventoryData\":{\"heroCollectItems\":[],\"equipmentCollectItems\":[]}}}");
			try
			{
				ROTConnector connector = GameScene.SignIn(folder);

				Assert.Empty(Engine.Exceptions);
				Assert.True(connector.IsConnected());
				ChatRoom room = Assert.Single(Service.Get<ChatDataManager>().roomList);
				Assert.Equal("group.1", room.name);
				Assert.Equal(3, room.userCount);
				Assert.Equal("Tester", Service.Get<UserData>().displayName);
				Assert.True(Service.Get<GameStaticData>().hasLoginCompleted);
				Assert.False(Service.Get<GameStaticData>().finishGetUserData);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}
	}
}
