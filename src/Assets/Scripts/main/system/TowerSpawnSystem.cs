/*
 * Limits how many tower enemies are alive at once by sitting between the timed spawn lookup and
 * the shared spawn queue. A request is let through only while the count is below the dungeon's
 * maxMob and no living enemy stands on its cell; any other request is held in a cache. The cache
 * is retried once no request has been enqueued or cached for delayBoss seconds. Enemy deaths
 * during Processing lower the count, and a maxMob of zero switches the limit off.
 */
using System.Collections.Generic;
using Artemis;
using Artemis.Attributes;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;
using rot.main.components;
using rot.utils;
using rot.utils.config;
using System.Linq;

namespace rot.main.systems {
	[RequireUpdate]
	public class TowerSpawnSystem : TimingSpawnSystem {
		/// <summary>
		/// Requests that were refused, kept without duplicates by SpawnQueueData equality.
		/// </summary>
		private List<SpawnQueueData> cacheSpawnQueue = new List<SpawnQueueData>();
		private int maxMob;
		/// <summary>
		/// Enemies let through and not yet counted as dead; it goes up per admitted request and
		/// down per enemy death during Processing.
		/// </summary>
		private int curMob;
		private float delayReleaseCache;
		/// <summary>
		/// Countdown length before a cache retry; the constructor replaces it with the dungeon's
		/// delayBoss.
		/// </summary>
		private float DELAY_RELEASE_CACHE = 1;

		public TowerSpawnSystem() {
			maxMob = Service.Get<DungeonData>().CurrentDungeon.maxMob;
			curMob = 0;
			DELAY_RELEASE_CACHE = Service.Get<DungeonData>().CurrentDungeon.delayBoss;
			if (maxMob > 0) {
				// The death handler is hooked only when a limit exists, and UnloadContent unhooks
				// it under the same condition.
				DamageCalculationSystem.On_EntityDie += OnEntityDie;
			}
		}

		public override void UnloadContent() {
			base.UnloadContent();
			if (maxMob > 0) {
				DamageCalculationSystem.On_EntityDie -= OnEntityDie;
			}
		}

		/// <summary>
		/// Runs one spawn pass with a fixed time value, directly and outside the Processing check.
		/// </summary>
		public void ForceStart() {
			ProcessSpawn(777, 0.02f);
		}
		
		protected override void ProcessSpawn(float time, float deltaTime = 0.0f) {
			// The base lookup calls the overridden AddSpawnQueue, so new requests go through the
			// limit first; the countdown below uses the frame delta passed in from Process.
			base.ProcessSpawn(time, 0.02f);
			if (cacheSpawnQueue.Count > 0) {
				delayReleaseCache -= deltaTime;
				if (delayReleaseCache <= 0) {
					// A copy is needed because AddSpawnQueue takes admitted items out of the cache
					// while it is being walked.
					List<SpawnQueueData> pending = new List<SpawnQueueData>(cacheSpawnQueue);
					for (int i = 0; i < pending.Count; i++) {
						AddSpawnQueue(pending[i]);
					}
				}
			}
		}
		
		protected override void AddSpawnQueue(SpawnQueueData data) {
			if (maxMob == 0) {
				base.AddSpawnQueue(data);
				return;
			}

			// Every request passing through, cached retries included, restarts the release
			// countdown, so a retry that fails waits the full delay again.
			delayReleaseCache = DELAY_RELEASE_CACHE;
			if (curMob < maxMob && IsSpawnPositionAvailable(data.pos)) {
				curMob++;
				cacheSpawnQueue.Remove(data);
				base.AddSpawnQueue(data);
			} else {
				if (!cacheSpawnQueue.Contains(data)) {
					cacheSpawnQueue.Add(data);
				}
			}
		}

		protected virtual void OnEntityDie(Entity e) {
			if (Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing) {
				return;
			}
			// Only entities in group "e" reduce the count.
			if (e.Group.Equals("e")) {
				curMob--;
			}
		}

		/// <summary>
		/// Returns false when any living enemy in group "e" that has a transform already occupies
		/// the cell.
		/// </summary>
		private bool IsSpawnPositionAvailable(CellPos pos) {
			Artemis.Utils.Bag<Entity> enemies = entityWorld.GroupManager.GetEntities("e");
			for (int i = 0; i < enemies.Count; i++) {
				Entity e = enemies[i];
				HealthComponent health = e.GetComponent<HealthComponent>();
				TransformComponent trans = e.GetComponent<TransformComponent>();
				if (health != null && health.IsAlive() && trans != null) {
					if (CellPos.Equals(trans.pos, pos)) {
						return false;
					}
				}
			}

			return true;
		}
	}
}
