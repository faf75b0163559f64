/*
 * Fires tower traps on a fixed interval while the scene is in the Processing state. The trap cells
 * are every TRIGGER cell of the map, turned into world positions once in the constructor. The trap
 * stats are looked up by elapsed time and refreshed whenever that time passes the current stats'
 * threshold. Each firing picks a random count from the stats and triggers that many distinct
 * random cells, each dealing a share of the leader's current health.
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
using rot.main.skill.targeter;
using rot.main.timeline;
using rot.main.skill;
using Artemis.System;
using Artemis.Manager;

namespace rot.main.systems {
	[RequireUpdate]
	public class TowerTrapSpawnSystem : EntitySystemWithTime {
		/// <summary>
		/// Seconds between trap firings, read from the tower's trap config.
		/// </summary>
		private readonly int DELAY_SPAWN_TRAP;
		private TrapInfo trapStats;
		private TowerTrapInfo towerTrap;
		private float maxLeaderHp;
		private HealthComponent leaderHealth;
		private List<Vector3> listTrapPos = new List<Vector3>();
		private float spawnDelay;
		/// <summary>
		/// Seconds spent in Processing, used to pick the trap stats.
		/// </summary>
		private float duration;

		public TowerTrapSpawnSystem(int towerId) : base(true) {
			towerTrap = Service.Get<ConfigManager>().GetTowerTrapConfig().GetTowerTrap(towerId);
			DELAY_SPAWN_TRAP = towerTrap.delay;
			leaderHealth = BlackBoard.GetEntry<Entity>("MainCharacter").GetComponent<HealthComponent>();
			maxLeaderHp = leaderHealth.MaxHealth;
			// The countdown starts full, so the first traps fire only after one whole delay.
			ResetSpawnDelay();
			GenerateTrapSpawnPos();
			// Stats are loaded at a time of zero, so the first ProcessTime call has a threshold to
			// compare against.
			GetTrapStats();
		}

		public override void Process(float deltaTime) {
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing) {
				ProcessTime(deltaTime);
				ProcessTrap(deltaTime);
			}
		}

		private void ProcessTime(float deltaTime) {
			duration += deltaTime;
			// Once the time passes the threshold, the stats are looked up again for that time.
			if (duration > trapStats.threshold) {
				GetTrapStats();
			}
		}

		private void ProcessTrap(float deltaTime) {
			spawnDelay -= deltaTime;
			if (spawnDelay <= 0) {
				ResetSpawnDelay();
				int amount = trapStats.amount[UnityEngine.Random.Range(0, trapStats.amount.Length)];
				// Positions are drawn from a copy and removed once used, so within one firing no
				// cell is hit twice and the master list stays whole.
				List<Vector3> randomList = new List<Vector3>(listTrapPos);
				for (int i = 0; i < amount; ++i) {
					int rndIndex = UnityEngine.Random.Range(0, randomList.Count);
					TriggerTrap(randomList[rndIndex]);
					randomList.RemoveAt(rndIndex);
				}
			}
		}

		/// <summary>
		/// Damage is a percentage of the leader's current health at the moment of firing, cut down
		/// to an int: 800 HP at 25 gives 200.
		/// </summary>
		private void TriggerTrap(Vector3 pos) {
			Service.Get<SignalManager>().trapSignal.Dispatch(new TrapData("TrapSkill/" + towerTrap.effect,
				pos, trapStats.range, (int)(leaderHealth.CurHealth * trapStats.damage / 100f)));
		}

		private void ResetSpawnDelay() {
			spawnDelay = DELAY_SPAWN_TRAP;
		}

		/// <summary>
		/// Goes through every x and z of the map grid and keeps the world position of each TRIGGER
		/// cell.
		/// </summary>
		private void GenerateTrapSpawnPos(){
			MapData mapData = BlackBoard.GetEntry<MapData>("MapData");
			for(int x = 0; x<mapData.lengthX; x++){
				for(int z = 0; z<mapData.lengthZ; z++){
					MapCellData cellData = mapData.GetCellByXZ(x, z);
					if(cellData.Type == MapCellType.TRIGGER){
						listTrapPos.Add(Tools.CellPosToVector3(new CellPos(cellData.X, cellData.Z)));
					}
				}
			}
		}

		private void GetTrapStats() {
			trapStats = Service.Get<ConfigManager>().GetTowerTrapConfig().GetTrapByTime(duration);
		}
	}
}
