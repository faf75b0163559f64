using UnityEngine;

namespace rot.command
{
	// The guild boss battle's interface: the dungeon's, with the guild dungeon panel (damage dealt, time left, the guild's
	// members' damage) and the guild boss's bar.
	public class InitGuildDungeonInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			GameObject panel = base.CreateInterfacePanel(root);
			NGUITools.AddChild(panel, Resources.Load("GUIPrefabs/Ingame/GuildDungeonInterface") as GameObject);
			return panel;
		}
	}
}
