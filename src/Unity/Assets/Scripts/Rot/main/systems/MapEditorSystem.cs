/*
 * Edits a grid map in response to UI callbacks. Cell clicks are applied according to the last
 * non-click action chosen, while reset, save, load, model and play actions act on the whole map.
 * Each edit updates both the blackboard's map data and the visual objects, through the map
 * mediator. Enemy spawn cells get a per-wave index, and a per-wave set of used indexes makes new
 * spawns take the lowest free one. Loading dispatches a signal, then a coroutine waits for a PLAY
 * callback before rebuilding the visuals from the map data.
 */
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core.Localize;
using rot.main.uicontroller.hud;

namespace rot.main.systems {
	public class MapEditorSystem : EntitySystem, ICallback {
		private MapMediatorComponent mapMediator;
		private MapData mapData;
		private EditorToolMediatorComponent editorToolMediator;

		/// <summary>
		/// Set only by the PLAY callback and cleared at the start of GenerateMapByData, which waits
		/// on it.
		/// </summary>
		private bool isLoadCompleted = false;
		/// <summary>
		/// Maps each wave number to the spawn indexes in use; it lives only in this system and is
		/// rebuilt on load and on dimension reset.
		/// </summary>
		private Dictionary<int, HashSet<int>> cellIndexes = new Dictionary<int, HashSet<int>>();

		/// <summary>
		/// Registers itself as the callback of both mediators, so MapData, MapMediatorComponent and
		/// EditorToolMediator must already be on the blackboard.
		/// </summary>
		public MapEditorSystem() {
			mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			mapMediator = BlackBoard.GetEntry<MapMediatorComponent>("MapMediatorComponent");
			mapMediator.systemCallback = this;
			editorToolMediator = BlackBoard.GetEntry<EditorToolMediatorComponent>("EditorToolMediator");
			editorToolMediator.SystemCallback = this;
		}

		public override void UnloadContent() {
			base.UnloadContent();
			mapData = null;
			mapMediator = null;
			editorToolMediator = null;
		}

		public void Callback(ActionType action, params object[] cookie) {
			if (action == ActionType.CELL_CLICKED) {
				// cookie[0] is the clicked cell as a Vector2 whose x and y are truncated to grid x
				// and z.
				int x = (int)((Vector2)cookie[0]).x;
				int z = (int)((Vector2)cookie[0]).y;
				// Clicks act only when the current action is one of these tools; after SAVE or
				// LOAD, for example, clicks do nothing until a tool is chosen.
				switch (mapData.CurrentAction) {
					case ActionType.ADD_ENEMY_SPAWN:
						AddEnemySpawnPosition(x, z, editorToolMediator.GetTriggerWave());
						break;
					case ActionType.ADD_HERO_SPAWN:
						AddHeroSpawnPosition(x, z);
						break;
					case ActionType.ADD_OBSTACLE:
						AddMapObstacle(x, z);
						break;
					case ActionType.ADD_HERO_DES:
						AddHeroDestination(x, z);
						break;
					case ActionType.ADD_TRIGGER_ENEMY:
						AddTriggerEnemySpawn(x, z, editorToolMediator.GetTriggerWave());
						break;
					case ActionType.ADD_MYSTIC_CHEST_SPAWN:
						AddMysticChestSpawn(x, z, editorToolMediator.GetRotation());
						break;
					case ActionType.CLEAR_CELL:
						ClearCell(x, z);
						break;
				}
			} else if (action == ActionType.RESET_MAP_DIMENSION) {
				// The Vector4 components go in the same order to MapData and to the mediator, the
				// order of lengthX, lengthZ, offsetX, offsetZ in GenerateMapByData; index tracking
				// starts over for the new board.
				mapData.Initialization((int)((Vector4)cookie[0]).x, (int)((Vector4)cookie[0]).y, (int)((Vector4)cookie[0]).z, (int)((Vector4)cookie[0]).w);
				mapData.mapModelAddress = (string)cookie[1];
				mapMediator.Clear();
				mapMediator.Initialization((int)((Vector4)cookie[0]).x, (int)((Vector4)cookie[0]).y, (int)((Vector4)cookie[0]).z, (int)((Vector4)cookie[0]).w);
				mapMediator.LoadMapModel(mapData.mapModelAddress);
				cellIndexes = new Dictionary<int, HashSet<int>>();
			} else if (action == ActionType.SAVE) {
				mapData.mapName = (string)cookie[0];
				// Only the map name is set here; the save itself is left to listeners of
				// saveMapSignal.
				Service.Get<SignalManager>().saveMapSignal.Dispatch();
			} else if (action == ActionType.LOAD) {
				mapData.mapName = (string)cookie[0];
				Service.Get<SignalManager>().loadMapSignal.Dispatch();
				// The coroutine starts right after the signal and waits for a PLAY callback before
				// it reads any cells.
				RotCoroutiner.StartCoroutine(GenerateMapByData());
			} else if (action == ActionType.LOAD_MODEL) {
				mapData.mapModelAddress = (string)cookie[0];
				mapMediator.LoadMapModel((string)cookie[0]);
			} else if (action == ActionType.PLAY) {
				isLoadCompleted = true;
			}
			// Every non-click action, SAVE and LOAD included, becomes the action that later clicks
			// are read against.
			if (action != ActionType.CELL_CLICKED) {
				mapData.CurrentAction = action;
			}
		}

		/// <summary>
		/// Only one destination exists: clearing the old cell first also nulls heroDestination
		/// before the new one is stored.
		/// </summary>
		public void AddHeroDestination(int x, int z) {
			if (mapData.heroDestination != null) {
				ClearCell(mapData.heroDestination.X, mapData.heroDestination.Z);
			}
			mapData.heroDestination = new CellPos(x, z);
			mapData.mapBoard[x, z].SetCellType(MapCellType.TRIGGER);
			mapData.mapBoard[x, z].SetTrigger(CellTriggerType.DESTINATION, 0, 0);
			mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), Service.Get<EffectPathManager>().PortalPath);
		}
		/// <summary>
		/// The hero spawn follows the same single-instance rule; it is kept in heroSpawnPos and not
		/// marked on the board.
		/// </summary>
		public void AddHeroSpawnPosition(int x, int z) {
			if (mapData.heroSpawnPos != null) {
				ClearCell(mapData.heroSpawnPos.X, mapData.heroSpawnPos.Z);
			}
			mapData.heroSpawnPos = new CellPos(x, z);
			mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "HeroSpawnPoint");
		}
		/// <summary>
		/// Waves start at 1, so a wave of 0 or less is ignored. The label shows wave and index,
		/// e.g. "2 - 3".
		/// </summary>
		public void AddEnemySpawnPosition(int x, int z, int wave) {
			if (wave > 0) {
				AddWave(wave);
				int cellIdx = GetCellIndex(wave);
				mapData.enemySpawnPositions[wave].Add(new CellPos(x, z));
				mapData.mapBoard[x, z].SetCellType(MapCellType.ENEMYSPAWN);
				mapData.mapBoard[x, z].SetTrigger(CellTriggerType.NONE, wave, cellIdx);
				mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "EnemySpawnPoint", wave + " - " + cellIdx);
			}
		}
		/// <summary>
		/// A trigger cell carries the wave with index 0, so it takes no slot in cellIndexes.
		/// </summary>
		public void AddTriggerEnemySpawn(int x, int z, int wave) {
			if (wave > 0) {
				AddWave(wave);
				mapData.mapBoard[x, z].SetCellType(MapCellType.TRIGGER);
				mapData.mapBoard[x, z].SetTrigger(CellTriggerType.ENEMYSPAWN, wave, 0);
				mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "TriggerEnemySpawn", wave.ToString());
			}
		}
		public void AddMapObstacle(int x, int z) {
			mapData.mapBoard[x, z].SetCellType(MapCellType.OBSTACLE);
			mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "Obstacle");
		}
		/// <summary>
		/// angleY is stored on the cell and also shown as the object's label.
		/// </summary>
		public void AddMysticChestSpawn(int x, int z, int angleY) {
			mapData.mapBoard[x, z].SetCellType(MapCellType.TRIGGER);
			mapData.mapBoard[x, z].SetTrigger(CellTriggerType.MYSTIC_CHEST, 0, 0);
			mapData.mapBoard[x, z].SetCellAngle(angleY);
			mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "TriggerMysticChestSpawn", angleY.ToString());
		}

		/// <summary>
		/// Removes whatever the cell holds in turn: hero spawn, destination, enemy spawn index and
		/// position, then the board data and the visuals.
		/// </summary>
		public void ClearCell(int x, int z) {
			// Reset hero position
			if (mapData.heroSpawnPos != null && mapData.heroSpawnPos.X == x && mapData.heroSpawnPos.Z == z) {
				mapData.heroSpawnPos = null;
			}
			if (mapData.heroDestination != null && mapData.heroDestination.X == x && mapData.heroDestination.Z == z) {
				mapData.heroDestination = null;
			}
			// Reset enemy spawn
			if (mapData.GetIndexByXZ(x, z) > 0) {
				ClearCellIndex(mapData.GetWaveByXZ(x, z), mapData.GetIndexByXZ(x, z));
				mapData.enemySpawnPositions[mapData.GetWaveByXZ(x, z)].RemoveAll(p => p.X == x && p.Z == z);
			}
			// Reset cell data
			mapData.mapBoard[x, z].Reset();

			mapMediator.ClearMapCell(new Vector3(x, 0.0f, z));
		}


		/**
		 * Helper methods
		 */

		private IEnumerator GenerateMapByData() {
			isLoadCompleted = false;
			mapMediator.Clear();
			mapMediator.Initialization(mapData.lengthX, mapData.lengthZ, mapData.offsetX, mapData.offsetZ);
			mapMediator.LoadMapModel(mapData.mapModelAddress);
			while (!isLoadCompleted) {
				yield return null;
			}
			// Rebuilt from the indexes stored on the cells, so new spawns do not collide with
			// loaded ones.
			cellIndexes = new Dictionary<int, HashSet<int>>();
			if (mapData.heroSpawnPos != null) {
				mapMediator.AddMapObject(new Vector3(mapData.heroSpawnPos.X, mapData.HeightByCell(mapData.heroSpawnPos), mapData.heroSpawnPos.Z), "HeroSpawnPoint");
			}
			if (mapData.heroDestination != null) {
				mapMediator.AddMapObject(new Vector3(mapData.heroDestination.X, mapData.HeightByCell(mapData.heroDestination), mapData.heroDestination.Z), Service.Get<EffectPathManager>().PortalPath);
			}

			for (int x = 0; x < mapData.lengthX; x++) {
				for (int z = 0; z < mapData.lengthZ; z++) {
					// Stacks rock cubes every 0.5 up to the cell height; height 1.5 gives cubes at
					// 0.5, 1.0 and 1.5, and a height below 0.5 gives none.
					for (float y = 0.5f; y <= mapData.Height(x,z); y+=0.5f) {
						mapMediator.AddMapObject(new Vector3(x, y, z), "RockCube");
					}
					switch (mapData.GetTypeByXZ(x, z)) {
						case MapCellType.ENEMYSPAWN:
							AddWaveAndIndex(mapData.GetWaveByXZ(x, z), mapData.GetIndexByXZ(x, z));
							mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "EnemySpawnPoint", mapData.GetCellByXZ(x, z).TriggerWave + " - " + mapData.GetCellByXZ(x, z).CellIndex);
							break;
						case MapCellType.OBSTACLE:
							mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "Obstacle");
							break;
						case MapCellType.TRIGGER:
							MapCellData mcd = mapData.GetCellByXZ(x, z);
							// Trigger cells register their wave and index as well; destination and
							// chest cells placed by this editor have 0 and 0.
							AddWaveAndIndex(mcd.TriggerWave, mcd.CellIndex);
							if (mcd.TriggerType == CellTriggerType.ENEMYSPAWN) {
								mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "TriggerEnemySpawn", mapData.GetCellByXZ(x, z).TriggerWave.ToString());
							} else if (mcd.TriggerType == CellTriggerType.MYSTIC_CHEST) {
								mapMediator.AddMapObject(new Vector3(x, mapData.Height(x, z), z), "TriggerMysticChestSpawn", mcd.AngleY.ToString());
							}
							break;
					}
				}
			}

		}

		/// <summary>
		/// Adds both the position list and the index set for a wave when enemySpawnPositions lacks
		/// that wave.
		/// </summary>
		private void AddWave(int wave) {
			if (!mapData.enemySpawnPositions.ContainsKey(wave)) {
				mapData.enemySpawnPositions.Add(wave, new List<CellPos>());
				cellIndexes.Add(wave, new HashSet<int>());
			}
		}

		private void AddWaveAndIndex(int wave, int index) {
			if (!cellIndexes.ContainsKey(wave)) {
				cellIndexes.Add(wave, new HashSet<int>());
			}
			cellIndexes[wave].Add(index);
		}

		/// <summary>
		/// Returns the lowest free index from 1 up and marks it taken, e.g. {1, 2, 4} yields 3 and
		/// becomes {1, 2, 3, 4}; AddWave must already have run for the wave.
		/// </summary>
		private int GetCellIndex(int wave) {
			HashSet<int> set = cellIndexes[wave];
			int idx = 1;
			while (set.Contains(idx)) {
				idx++;
			}
			set.Add(idx);
			return idx;
		}

		private void ClearCellIndex(int wave, int index) {
			cellIndexes[wave].Remove(index);
		}
	}
}
