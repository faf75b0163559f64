/*
 * Summons mob 9008 at level 700006 near the caster on each frame event. Each mob appears at a
 * random spot 1 to 2.8 units away in a random horizontal direction.
 */
using Artemis;
using UnityEngine;
using Tools = rot.utils.Tools;
using System;

using rot.main.skill;
using rot.main.components;
using rot.main.datamanager;
using drataTo.utils;
using drataTo.Utils.Core;

namespace rot.main.thenewskill
{
	public class SkillPassive9010 : TheNewActiveSkillRoutine
    {
		public int mobId;
        public int mobLvl;

		private MonsterData monsterData;
		private EntityAbilities monsterAbilities;

		public SkillPassive9010(Entity self,
						EntityAbilities abilities,
						rot.effectEditor.SkillEffectData3 skillEffectData,
						PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			DLog.Log("0000 cast skill");
			mobId = 9008;
			mobLvl = 700006;

			for (int i = 0; i < skillEffectData.frameEventCallback.Count; ++i)
			{
				AddCallbackEvent(i, CallbackSpawn);
			}
		}

		public void SpawnMonster(Vector3 dis)
		{
			// Monster data is fetched on the first summon and cached, so changing the public mobId
			// or mobLvl afterwards has no effect on later summons.
			if (monsterData == null)
			{
				monsterData = Tools.GetMonsterData(mobId, mobLvl);
				monsterAbilities = monsterData.GetBasicAbilities();
			}
			
			Service.Get<SignalManager>().summonSubordinateMob.Dispatch(monsterData, monsterAbilities, selfTransform.absolutePos + dis);
		}


		public void CallbackSpawn()
		{
			Vector2 circle = UnityEngine.Random.insideUnitCircle;
			Vector3 random = new Vector3(circle.x, 0, circle.y);
			// A unit-circle point is scaled by 1.8 and its unit direction is added, so a point at
			// distance 0.5 ends up 1.9 units out.
			random = random * 1.8f + random.normalized;
			SpawnMonster(random);
		}
	}
}
