/*
 * Keeps moving agents on walkable ground. Each frame, an entity whose agent has a positive max
 * speed and whose cell is off the map or not walkable is sent back to the hero spawn point, and
 * its transform, movement target and agent position are all reset. The walkable grid and spawn
 * point are read once from the MapData blackboard entry.
 */
using Artemis;
using Artemis.System;
using RVO;
using rot.main.components;
using UnityEngine;
using rot.utils;
using rot.main.datamanager;


namespace rot.main.systems
{
	public class GreatWallSystem : EntityProcessingSystem
	{
		private bool[,] walkableAreaFlags;
		private int lengthX;
		private int lengthZ;
		private Vector3 position;

		public GreatWallSystem () : base( Aspect.All(typeof(CharacterMediatorComponent), typeof(TransformComponent), typeof(AgentComponent)))
		{
			MapData mapData = (MapData)BlackBoard.GetEntry<MapData>("MapData");
			walkableAreaFlags = Simulator.Instance.FindWalkableArea(mapData);
			lengthX = mapData.lengthX;
			lengthZ = mapData.lengthZ;

			position = Tools.CellPosToVector3(mapData.heroSpawnPos);
		}

		public override void Process (Entity entity)
		{
			AgentComponent agentComponent = entity.GetComponent<AgentComponent>();
			if(agentComponent.agent != null && agentComponent.agent.maxSpeed_ > 0){
				TransformComponent transComponent = entity.GetComponent<TransformComponent>();
				CellPos pos = transComponent.pos;
				// The bounds are checked before indexing walkableAreaFlags, so an off-map cell
				// such as X = -1 is caught without an index exception.
				if (pos.X < 0 || pos.X >= lengthX || pos.Z < 0 || pos.Z >= lengthZ || !walkableAreaFlags[pos.X, pos.Z] ) {
					transComponent.UpdatePosition(position, Vector3.forward);
					entity.GetComponent<CharacterMediatorComponent>().SetMovingTo(entity.GetComponent<TransformComponent>().absolutePosWorldView);
					agentComponent.SetAgentPos(position);
				}
			}
		}
	}
}
