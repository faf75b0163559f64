using System.Collections;
using Artemis;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;

namespace rot.command.tutorial
{
	// The tower part of the tutorial dungeon: the tower's boss (the scene's first wave) is spawned, the camera starts on
	// it, and once the boss stands in the world FinishSetupTowerTutorialSignal tells the tutorial to go on.
	public class SetupTowerTutorialCamCmd : SetupCamStartBattleCmd
	{
		[Inject]
		public FinishSetupTowerTutorialSignal finishSetupTowerTutorialSignal { get; set; }

		public override void Execute()
		{
			disableFollowSignal.Dispatch(true, 0);
			Service.Get<EntityWorld>().SystemManager.GetSystem<rot.main.systems.MapCellTriggerSystem>().ForceSpawnWave(1);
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
