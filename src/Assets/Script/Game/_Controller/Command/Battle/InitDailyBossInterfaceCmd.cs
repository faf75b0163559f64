using UnityEngine;

namespace rot.command.dailyboss
{
	// The daily boss battle's interface: the dungeon's, with the daily boss panel (the fight's time).
	public class InitDailyBossInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			GameObject panel = base.CreateInterfacePanel(root);
			NGUITools.AddChild(panel, Resources.Load("GUIPrefabs/Ingame/DailyBossInterface") as GameObject);
			return panel;
		}
	}
}
