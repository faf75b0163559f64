using UnityEngine;

namespace rot.command
{
	// The arena's interface: the PvP panel (both teams fight on their own, so no member cards) and the PvP result panel.
	public class InitPvpInterfaceCmd : InitInterfaceCmd
	{
		protected override GameObject CreateInterfacePanel(GameObject root)
		{
			return NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/PvPInterface") as GameObject);
		}

		protected override void CreateMenuPanel(GameObject root)
		{
			NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Result/PvPResult") as GameObject);
		}

		protected override void CreateMemberInfoContainer(GameObject root)
		{
		}
	}
}
