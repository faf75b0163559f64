/*
 * Adds up the time spent in the Processing state and, every frame, asks DungeonData for the mob
 * spawn entry that matches that total. For a matching entry, each candidate spawn cell whose map
 * index appears in the entry's cell ids is added as a request to the shared "SpawnQueue"
 * blackboard list, which the monster spawner drains. The spawn, timer, cell-list and enqueue steps
 * are virtual so subclasses can change them.
 */
using System.Collections.Generic;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using Artemis.System;
using rot.main.components;
using Artemis;
using Artemis.Attributes;

namespace rot.main.systems {
	[RequireUpdate]
	public class TimingSpawnSystem : EntitySystemWithTime {
		protected MapData mapData;
		/// <summary>
		/// Seconds accumulated only while in the Processing state; ResetTime sets it back to zero.
		/// </summary>
		protected float totalTime;
		private List<SpawnQueueData> spawnQueue;
		
		public TimingSpawnSystem() : base(true) {
			mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			spawnQueue = EntitySystem.BlackBoard.GetEntry<List<SpawnQueueData>>("SpawnQueue");
		}
		
		public override void Process(float deltaTime) {
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing) {
				ProcessTimer(deltaTime);
				// The timer is advanced before the lookup, so each lookup uses the time that
				// includes the current frame.
				ProcessSpawn(totalTime, deltaTime);
			}
		}

		protected virtual void ProcessSpawn(float time, float deltaTime = 0.02f) {
			MobSpawnInfo mobSpawnInfo = Service.Get<DungeonData>().GetMobSpawnInfoByTime(time);
			if (mobSpawnInfo != null) {
				List<CellPos> spawnList = GetSpawnList(mobSpawnInfo.wave);
				for (int i = 0; i < spawnList.Count; i++) {
					int index = mapData.GetIndex(spawnList[i]);
					// Only cells listed in the entry's cell ids receive a request, and each
					// request records its cell, its wave and that index.
					if (mobSpawnInfo.cellIds.Contains(index)) {
						AddSpawnQueue(new SpawnQueueData(spawnList[i], mobSpawnInfo.wave, index));
					}
				}
			}
		}
		
		protected virtual void ProcessTimer(float deltaTime) {
			totalTime += deltaTime;
		}
		
		/// <summary>
		/// The base version always returns the position list stored under key 1 and ignores the
		/// wave.
		/// </summary>
		protected virtual List<CellPos> GetSpawnList(int wave) {
			return mapData.enemySpawnPositions[1];
		}

		protected virtual void AddSpawnQueue(SpawnQueueData data) {
			spawnQueue.Add(data);
		}
		
		public void ResetTime() {
			totalTime = 0;
		}
	}
}
