using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.command
{
	// A team battle's scene (arena, mines, crusade): each hero of both teams stands on its formation cell, the player's
	// team around the map's hero spawn facing forward, the other team facing it around the enemy spawn (or across the
	// map's middle). A formation cell is a place on a 3x3 field: its column across, its row back from the front.
	// Each hero is an "Arena" entity: its template reads the hero, its team slot (MemberTemplateArgs) and its group.
	public class InitPvpBattleSceneCmd : strange.extensions.command.impl.Command
	{
		public const float FORMATION_SPACING = 2f;

		public override void Execute()
		{
			rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");

			Vector3 allyBase = Tools.CellPosToVector3(mapData.heroSpawnPos);
			Vector3 enemyBase = EnemyBase(mapData, allyBase);

			EntityWorld world = Service.Get<EntityWorld>();
			List<KeyValuePair<HeroData, object[]>> pending = new List<KeyValuePair<HeroData, object[]>>();
			AddTeam(pending, start.myTeamDataManager, EntityGroup.ALLY, allyBase, 1f);
			AddTeam(pending, start.enemyTeamDataManager, EntityGroup.ENEMY, enemyBase, -1f);

			int waiting = pending.Count;
			if (waiting == 0)
				return;
			Retain();
			for (int i = 0; i < pending.Count; i++)
			{
				HeroData hero = pending[i].Key;
				object[] args = pending[i].Value;
				System.Action create = () =>
				{
					world.CreateEntityFromTemplate("Arena", args);
					if (--waiting == 0)
						Release();
				};
				if (ObjectPool.IsPooled(hero.HeroModelData.assetName))
				{
					create();
					continue;
				}
				Utils.LoadInGameModel(hero, (asset, cookie) =>
				{
					if (!ObjectPool.IsPooled(hero.HeroModelData.assetName))
						ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as GameObject, 1);
					create();
				});
			}
		}

		private void AddTeam(List<KeyValuePair<HeroData, object[]>> pending, TeamWithFormationBuffDataManager team, string group, Vector3 origin, float facing)
		{
			if (team == null)
				return;
			List<HeroData> members = team.GetListMemberData();
			FormationInfo formation = Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetArenaTeamFormation(team.formationID);
			for (int i = 0; i < members.Count; i++)
			{
				if (members[i] == null)
					continue;
				int slot = i < team.arrayFormationSlot.Count ? team.arrayFormationSlot[i] : i;
				int cell = formation != null && formation.cells != null && slot >= 0 && slot < formation.cells.Count ? formation.cells[slot] : slot;
				Vector3 position = origin + new Vector3((cell % 3 - 1) * FORMATION_SPACING * facing, 0f, -(cell / 3) * FORMATION_SPACING * facing);
				MemberTemplateArgs args = new MemberTemplateArgs(members[i], team.GetMemberFullAbilities(i), position, null, HpBarType.SMALL, i);
				pending.Add(new KeyValuePair<HeroData, object[]>(members[i], new object[] { args, group }));
			}
		}

		private Vector3 EnemyBase(MapData mapData, Vector3 allyBase)
		{
			int firstWave = int.MaxValue;
			foreach (KeyValuePair<int, List<CellPos>> wave in mapData.enemySpawnPositions)
			{
				if (wave.Value.Count > 0 && wave.Key < firstWave)
					firstWave = wave.Key;
			}
			if (firstWave != int.MaxValue)
				return Tools.CellPosToVector3(mapData.enemySpawnPositions[firstWave][0]);

			Vector3 middle = new Vector3(mapData.lengthX * CellPos.SIZE * 0.5f, 0f, mapData.lengthZ * CellPos.SIZE * 0.5f);
			return new Vector3(allyBase.x, allyBase.y, 2f * middle.z - allyBase.z);
		}
	}
}
