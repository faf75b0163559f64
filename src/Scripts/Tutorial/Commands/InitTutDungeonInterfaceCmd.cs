using UnityEngine;
using rot.main.view.tutorial;

namespace rot.command.tutorial
{
	// The tutorial dungeon's interface: the dungeon's, with the TutorialDungeonStart that starts the tutorial.
	public class InitTutDungeonInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			GameObject panel = base.CreateInterfacePanel(root);
			GameObject start = new GameObject("TutorialDungeonStart");
			start.transform.parent = panel.transform;
			start.AddComponent<TutorialDungeonStart>();
			return panel;
		}
	}
}
