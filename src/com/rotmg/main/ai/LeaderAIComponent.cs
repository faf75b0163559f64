using System.Collections.Generic;
using Artemis;
using Artemis.System;
using UnityEngine;
using rot.utils;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.ai
{
	// The leader's auto play: fights the target in range, casts its skill when ready, and otherwise walks
	// the map's trigger cells wave by wave and then to the hero destination.
	public class LeaderAIComponent : AbstractAIComponent
	{
		private const float SKILL_CHECK_INTERVAL = 0.5f;

		public int teamSlot;
		public int curSkillId;
		public Vector3 nextTargetPoint;
		public EventDelegate OnChange;

		private bool isEnable;
		private float skillCheckCountdown;
		private readonly HashSet<int> reachedWaves = new HashSet<int>();

		public LeaderAIComponent(Entity entity, double atkRange) : base(entity)
		{
			this.atkRange = (float)atkRange;
			teamSlot = 0;
			curSkillId = -1;
			isEnable = Service.Get<GameStaticData>() != null && Service.Get<GameStaticData>().IsAutoController;
		}

		public bool IsEnable
		{
			get { return isEnable; }
			set
			{
				if (isEnable == value) return;
				isEnable = value;
				if (OnChange != null) OnChange.Execute();
			}
		}

		public override bool IsEnableProcess()
		{
			return isEnable && base.IsEnableProcess();
		}

		public void SkillTimeCalculation(float deltaTime)
		{
			if (skillCheckCountdown > 0f) skillCheckCountdown -= deltaTime;
		}

		public bool UseSkill()
		{
			if (skillCheckCountdown > 0f) return false;
			GameStaticData data = Service.Get<GameStaticData>();
			if (SkillReady(entity.Group, teamSlot, data == null || data.IsAutoSkill))
			{
				curSkillId = 0;
				skillCheckCountdown = SKILL_CHECK_INTERVAL;
				return true;
			}
			curSkillId = -1;
			return false;
		}

		public Vector3 FindNextTargetPoint(ref bool isFinish, Vector3 curPos)
		{
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			isFinish = false;
			if (mapData == null)
			{
				isFinish = true;
				return curPos;
			}
			if (mapData.triggerPositions != null)
			{
				List<int> waves = new List<int>(mapData.triggerPositions.Keys);
				waves.Sort();
				for (int i = 0; i < waves.Count; i++)
				{
					List<CellPos> cells = mapData.triggerPositions[waves[i]];
					if (reachedWaves.Contains(waves[i]) || cells == null || cells.Count == 0) continue;
					Vector3 p = Tools.CellPosToVector3(cells[0]);
					if (Vector3.Distance(new Vector3(p.x, curPos.y, p.z), curPos) <= 1f)
					{
						reachedWaves.Add(waves[i]);
						continue;
					}
					return p;
				}
			}
			if (mapData.heroDestination == null)
			{
				isFinish = true;
				return curPos;
			}
			Vector3 dest = Tools.CellPosToVector3(mapData.heroDestination);
			if (Vector3.Distance(new Vector3(dest.x, curPos.y, dest.z), curPos) <= 1f)
			{
				isFinish = true;
			}
			return dest;
		}
	}
}
