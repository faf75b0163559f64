/*
 * Summons helper monsters in front of the caster, one per frame event, and plays a spawn effect at
 * each spot. Monster data for mobId and mobLvl is loaded on the first summon and then reused.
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
	public class Skill9016 : TheNewActiveSkillRoutine
    {
		private MonsterData monsterData;
		private EntityAbilities monsterAbilities;

		private string spawnEffect;

		public Skill9016(Entity self,
						EntityAbilities abilities,
						rot.effectEditor.SkillEffectData3 skillEffectData,
						PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			spawnEffect = SetEffect(4);

			for (int i = 0; i < skillEffectData.frameEventCallback.Count; ++i)
			{
				AddCallbackEvent(i, CallbackSpawn);
			}
		}

		[SkillAttribute("mob Id")] public int mobId { get; set; }
        [SkillAttribute("mob level")] public int mobLvl { get; set; }


		public void SpawnMonster(Vector3 dis)
		{
			ObjectPool.SpawnEffect(spawnEffect, selfTransform.absolutePosWorldView + dis);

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
			// Adds the random vector's unit direction to 1.8 times the vector, so the mob lands 1
			// to 2.8 units out in that direction before the 2.5-unit forward shift. For example,
			// (0.5, 0) gives 1.9 sideways.
			random = random * 1.8f + random.normalized + selfTransform.forward * 2.5f;
			SpawnMonster(random);
		}

	}
}
