using System.Reflection;
using rot.main;
using rot.net;
using UnityEngine;

namespace rot.Tests
{
	// The game's scene as the host places it: the server connector, the settings controller (its assets blank) and
	// the bootstrap that starts MainContext.
	internal static class GameScene
	{
		internal static ROTConnector Place()
		{
			ROTConnector connector = new GameObject("Connector").AddComponent<ROTConnector>();
			((GameObject)Object.Instantiate(Resources.Load<GameObject>("ScriptableObjectController"))).GetComponent<ScriptableObjectController>();
			new GameObject("MainBootstrap").AddComponent<MainBootstrap>();
			return connector;
		}

		// The scene goes, and the settings assets the start handed to ScriptableObjectData with it.
		internal static void Clear()
		{
			Engine.Reset();
			foreach (FieldInfo f in typeof(ScriptableObjectData).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, null);
		}
	}
}
