/*
 * Takes queued spawn requests one at a time from the "SpawnQueue" list shared on the blackboard
 * and turns each into a spawn-enemy signal. The spawn-timing systems fill that list, and this
 * system drains it from the front. It runs only while the scene is in the Processing state, or at
 * any time after ForceStart. A countdown spaces spawns apart, and two optional caps, one from
 * editor AI tools and one from an override parameter held in GameStaticData, can halt spawning
 * while leaving the queue untouched.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;
using Artemis.System;
using rot.main.ai;
using rot.main.components;
using Artemis;
using Artemis.Attributes;

namespace rot.main.systems {
	[RequireUpdate]
	public class SpawnMonsterSystem : EntitySystemWithTime {
		public delegate void OnEntitySpawn();
		public delegate void OnEntitySpawnFail();
		public static event OnEntitySpawn On_EntitySpawn;
		public static event OnEntitySpawnFail On_EntitySpawnFail;

		/// <summary>
		/// Gap in seconds placed between consecutive spawns while more requests are waiting.
		/// </summary>
		private float TIME_SPAWN_DELAY;
		private List<SpawnQueueData> spawnQueue;
		private float spawnDelay;
		private bool isForceStart;

		public SpawnMonsterSystem(float delay) : base(true) {
			TIME_SPAWN_DELAY = delay;
			// The same list object that other systems append to through the blackboard, so items
			// added elsewhere show up here.
			spawnQueue = EntitySystem.BlackBoard.GetEntry<List<SpawnQueueData>>("SpawnQueue");
			spawnDelay = 0;

			// Subscribing here means the static events are not null when ProcessSpawn raises them.
			On_EntitySpawn += OnMobSpawn;
			On_EntitySpawnFail += OnMobSpawn;
		}


		/// <summary>
		/// Sets both the gap used from now on and the countdown already running, so the new delay
		/// takes effect at once.
		/// </summary>
		public void OverrideSpawnDelay(float delay) {
			TIME_SPAWN_DELAY = delay;
			spawnDelay = delay;
		}

		public override void Process(float deltaTime) {
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing || isForceStart) {
				ProcessSpawn(deltaTime);
			}
		}

		private void ProcessSpawn(float deltaTime) {
			// While counting down, nothing spawns; the spawn happens on the first frame after the
			// count reaches zero or below. With a delay of 0.5 and frames of 0.2: 0.3, 0.1, -0.1,
			// then a spawn on the next frame.
			if (spawnDelay > 0) {
				spawnDelay -= deltaTime;
				return;
			}

			if (spawnQueue.Count > 0) {
				if (ScriptableObjectData.aiEditorTools.overrideMonsterSpawn) {
					if (AITools.spawnCount >= ScriptableObjectData.aiEditorTools.maxSpawn) {
						return;
					}
				}
				if (Service.Get<GameStaticData>().overrideMobSpawnParameter != null) {
					OverrideMobSpawnParameter overrideMobSpawnParameter = Service.Get<GameStaticData>().overrideMobSpawnParameter;
					// A budget of zero or less stops spawning completely, with the queue kept;
					// otherwise one unit is used up per spawn attempt, including an attempt that
					// fails.
					if (overrideMobSpawnParameter.count <= 0) {
						return;
					} else {
						overrideMobSpawnParameter.count--;
					}
				}

				SpawnQueueData sqd = spawnQueue[0];
				MobSpawnInfo mobSpawnInfo = Service.Get<DungeonData>().GetMobSpawnInfo(sqd.wave, sqd.index);
				// A request is spawned only when its wave and index resolve to info with a
				// positive id; in every other case the fail event fires instead.
				if (mobSpawnInfo != null && mobSpawnInfo.id > 0) {
					Service.Get<SignalManager>().spawnEnemySignal.Dispatch(sqd.pos, mobSpawnInfo);
					On_EntitySpawn();
				} else {
					On_EntitySpawnFail();
				}

				// The front request is removed whether it spawned or not, so a bad entry cannot
				// block the queue.
				spawnQueue.RemoveAt(0);
				if (spawnQueue.Count > 0) {
					// When the info lookup returned null, the next request is tried on the very
					// next frame; info that exists, even with an id of zero, still waits the full
					// gap.
					spawnDelay = (mobSpawnInfo != null) ? TIME_SPAWN_DELAY : 0;
				}
			}
		}

		private void OnMobSpawn() {
		}

		public override void UnloadContent() {
			base.UnloadContent();
			On_EntitySpawn = null;
			On_EntitySpawnFail -= OnMobSpawn;
		}
	
		/// <summary>
		/// Lets ProcessSpawn run even when the scene is not in the Processing state.
		/// </summary>
		public void ForceStart() {
			isForceStart = true;
		}
	}
}
