using System;
using System.IO;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainBootstrapRunsTheStartSequenceToTheSignInScreen()
		{
			Engine.Reset();
			TextWriter console = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			try
			{
				GameScene.Place();
				Engine.Run(80);
			}
			finally
			{
				Console.SetOut(console);
			}

			Assert.Empty(Engine.Exceptions);
			Assert.NotNull(Service.Get<PopupManager>());
			Assert.NotNull(Service.Get<ConfigManager>());
			Assert.NotNull(Service.Get<LoginDataManager>());
			Assert.Contains("Game state: none -> Main", log.ToString());
			Assert.Contains("initOverridEffect", log.ToString());
			Assert.Contains("Load scene SigninScreen", log.ToString());
			GameScene.Clear();
		}
	}
}
