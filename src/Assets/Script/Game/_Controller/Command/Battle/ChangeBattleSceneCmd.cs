using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;
using rot.utils;
using UnityEngine;

namespace rot.command
{
	// The battle moves into the scene just set up: the leader's team stands with the leader at the scene's spawn cell,
	// the camera is put on the leader, and the scene mask fades out.
	public class ChangeBattleSceneCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity leader = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");

			if (leader != null && mapData != null)
			{
				Vector3 position = Tools.CellPosToVector3(mapData.heroSpawnPos);
				Bag<Entity> allies = world.GroupManager.GetEntities(EntityGroup.ALLY);
				for (int i = 0; allies != null && i < allies.Count; i++)
				{
					Entity member = allies.Get(i);
					if (member == null || member == leader || !member.HasComponent<TransformComponent>())
						continue;
					member.GetComponent<TransformComponent>().UpdatePosition(position, Vector3.forward);
					if (member.HasComponent<AgentComponent>())
						member.GetComponent<AgentComponent>().SetAgentPos(position);
				}

				CameraSystem cameraSystem = world.SystemManager.GetSystem<CameraSystem>();
				if (cameraSystem != null)
					cameraSystem.ForceSetPosition(leader);
			}

			Service.Get<SignalManager>().fadeSceneSignal.Dispatch(false);
		}
	}
}
