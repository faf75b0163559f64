using System.Collections;
using Artemis;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;

namespace rot.command.tutorial
{
	// The tower part of the tutorial dungeon: the camera starts on the tower's boss, and once the boss stands in the
	// world FinishSetupTowerTutorialSignal tells the tutorial to go on.
	public class SetupTowerTutorialCamCmd : SetupCamStartBattleCmd
	{
		[Inject]
		public FinishSetupTowerTutorialSignal finishSetupTowerTutorialSignal { get; set; }

		public override void Execute()
		{
			disableFollowSignal.Dispatch(true, 0);
			SetupStartCam();
			RotCoroutiner.StartCoroutine(WaitBoss());
		}

		IEnumerator WaitBoss()
		{
			EntityWorld entityWorld = Service.Get<EntityWorld>();
			while (entityWorld.TagManager.GetEntity(GetStartTargetTag()) == null)
			{
				yield return null;
			}
			yield return null;
			finishSetupTowerTutorialSignal.Dispatch();
		}

		protected override string GetStartCamPath()
		{
			return "Effect/Effect_Camera/Path/TowerBossStartCam";
		}

		protected override string GetStartTargetTag()
		{
			return "b";
		}
	}
}
