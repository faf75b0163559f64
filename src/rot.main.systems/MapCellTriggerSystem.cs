/*
 * Fires map cell triggers around the main character. Whenever the leader enters a new cell, every
 * in-bounds cell within five cells on each axis is checked. An enemy-spawn trigger pushes one
 * SpawnQueueData per stored position of its wave into the blackboard spawn queue and then deletes
 * that wave, so each wave is queued once. A destination trigger plays a sound and, when it is
 * close, starts a coroutine that clears the trigger, sets the ChangeWave state and, after a
 * one-second fade, signals a scene change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;

namespace rot.main.systems
{
	public class MapCellTriggerSystem : EntitySystem {

		int leaderID;
		int mainCharPrevX;
		int mainCharPrevZ;

		MapData mapData;
		List<SpawnQueueData> spawnQueue;

		public MapCellTriggerSystem() : base()	{
			mapData = (MapData)BlackBoard.GetEntry<MapData>("MapData");
			leaderID = BlackBoard.GetEntry<Entity>("MainCharacter").Id;
			// Starting at -1 makes the scan run on the first frame unless the leader stands at
			// (-1,-1).
			mainCharPrevX = -1;
			mainCharPrevZ = -1;
			spawnQueue = BlackBoard.GetEntry<List<SpawnQueueData>>("SpawnQueue");
		}

		public ICallback SystemCallback{
		    get;set;
		}

		public override void Process (){
			if(IsEnabled){
				ProcessTrigger();
			}
		}

		void ProcessTrigger(){

			Entity mainChar = entityWorld.GetEntity(leaderID);
			TransformComponent transformComponent;
			if(mainChar != null){
				transformComponent = mainChar.GetComponent<TransformComponent>();
				if(transformComponent == null)
					return;
			}else{
				return;
			}

			if (mainCharPrevX != transformComponent.pos.X || mainCharPrevZ != transformComponent.pos.Z){
				mainCharPrevX = transformComponent.pos.X;
				mainCharPrevZ = transformComponent.pos.Z;

				// Scans a window of 11 by 11 cells. For example, a leader at (2,7) scans x from -3
				// to 7, and the bounds test below leaves x from 0 to 7.
				for (int x=mainCharPrevX-5; x<=mainCharPrevX+5; ++x){
					for (int z=mainCharPrevZ-5; z<=mainCharPrevZ+5; ++z){
						if(x>= 0 && z>=0 && x<mapData.lengthX && z<mapData.lengthZ){
							CheckTrigger(mapData.GetCellByXZ(x,z));
						}
					}
				}
			}
		}

		public override void UnloadContent(){
			base.UnloadContent();
			mapData = null;
			mainCharPrevX = -1;
			mainCharPrevZ = -1;
		}

		/// <summary>
		/// Queues the same entries as an ENEMYSPAWN trigger without needing the leader nearby. A
		/// wave that is unknown or already queued does nothing.
		/// </summary>
		public void ForceSpawnWave(int wave){

			if(mapData.enemySpawnPositions != null && mapData.enemySpawnPositions.ContainsKey(wave)){
				List<CellPos> spawnPositions = mapData.enemySpawnPositions[wave];
				for(int i=0;i<spawnPositions.Count;++i){
					CellPos cellPos = spawnPositions[i];
					spawnQueue.Add(new SpawnQueueData(cellPos, wave, mapData.GetCell(cellPos).CellIndex ));
				}

				mapData.enemySpawnPositions.Remove(wave);
			}
		}

		public void ForceChangeScene(){
			SoundManager.Get().PlaySfx (UISfx.DUNGEON_ENTER_PORTAL);
			CellPos cellPos = mapData.heroDestination;
			RotCoroutiner.StartCoroutine(ReachDestination(cellPos.X,cellPos.Z));
		}

		void CheckTrigger(MapCellData cell ){
			if(cell.Type == MapCellType.TRIGGER){
				switch(cell.TriggerType){
				case CellTriggerType.ENEMYSPAWN:
					int wave = cell.TriggerWave;
					if(mapData.enemySpawnPositions != null && mapData.enemySpawnPositions.ContainsKey(wave)){
						List<CellPos> spawnPositions = mapData.enemySpawnPositions[wave];
						for(int i=0;i<spawnPositions.Count;++i){
							CellPos cellPos = spawnPositions[i];
							spawnQueue.Add(new SpawnQueueData(cellPos, wave, mapData.GetCell(cellPos).CellIndex ));
						}

						mapData.enemySpawnPositions.Remove(wave);
					}
					break;
				case CellTriggerType.DESTINATION:
					SoundManager.Get().PlaySfx (UISfx.DUNGEON_ENTER_PORTAL);
					// The sound plays for any destination cell in the scan window, but the
					// transition starts only when that cell is within two cells on both axes.
					if(Tools.Abs(cell.X - mainCharPrevX) < 3 && Tools.Abs(cell.Z - mainCharPrevZ) < 3){
						RotCoroutiner.StartCoroutine(ReachDestination(cell.X,cell.Z));
					}
					break;
				}
			}
		}

		IEnumerator ReachDestination(int x, int z){
			// Clearing the trigger keeps later scans from treating this cell as a destination
			// again.
			mapData.GetCellByXZ(x,z).SetTrigger(CellTriggerType.NONE, 0,0);
			Service.Get<GameStaticData>().gameCurState = GameSceneState.ChangeWave;
			Service.Get<SignalManager>().fadeSceneSignal.Dispatch(true);
			Service.Get<SignalManager>().disableAISignal.Dispatch(true);
			yield return new UnityEngine.WaitForSeconds(1f);
			Service.Get<SignalManager>().changeBattleSceneSignal.Dispatch();
		}
	}
}
