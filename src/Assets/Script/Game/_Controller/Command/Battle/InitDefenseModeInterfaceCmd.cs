using UnityEngine;

namespace rot.command.defense
{
	// Defense mode's interface: the dungeon's, with the defense panel (waves, defense points and the portals' skills).
	public class InitDefenseModeInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			GameObject panel = base.CreateInterfacePanel(root);
			NGUITools.AddChild(panel, Resources.Load("GUIPrefabs/Ingame/DefenseInterface") as GameObject);
			return panel;
		}
	}
}
