using UnityEngine;

namespace rot.command
{
	// A tower floor's interface: the dungeon's, with the tower panel (floor, waves and time) and the tower's result panel.
	public class InitTowerInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			GameObject panel = base.CreateInterfacePanel(root);
			NGUITools.AddChild(panel, Resources.Load("GUIPrefabs/Ingame/TowerInterface") as GameObject);
			return panel;
		}

		protected override void CreateMenuPanel(GameObject root)
		{
			NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Result/TowerResult") as GameObject);
		}
	}
}
