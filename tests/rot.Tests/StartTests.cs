using System;
using System.IO;
using System.Reflection;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.net;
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
				// the scene's objects, as the host places them
				new GameObject("Connector").AddComponent<ROTConnector>();
				((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ScriptableObjectController"))).GetComponent<ScriptableObjectController>();
				new GameObject("MainBootstrap").AddComponent<MainBootstrap>();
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
			Engine.Reset();
			foreach (FieldInfo f in typeof(ScriptableObjectData).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, null);
		}
	}
}
