/*
 * At callback event 0, raises the attack power of an automatically chosen target from the
 * "a"-perspective group for atkPwrUpDuration. It then shows the stored effect on that target's
 * game object and may cast the passive skill on it.
 */
using UnityEngine;
using rot.effectEditor;
using rot.main.components;
using Artemis;
using nFury.Utils.Core;
using rot.main.systems;
using rot.utils;
using rot.main.datamanager;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill311_310_309 : TheNewActiveSkillRoutine
	{		
		public Skill311_310_309(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			// Stores the effect path once, for reuse in CallbackSpdUp.
			effect = SetEffect (0);

			AddCallbackEvent(0, CallbackSpdUp);

			DLog.Log ("99999 chance " + passiveSkillCreator.chance);
		}

		[Skill("atkPwrUpDuration")]
		public float atkPwrUpDuration { get; set; }

		[Skill("atkPwrUpPower_scale1")]
		public float atkPwrUpPower_scale1 { get; set; }

		public override void SetInterestingTarget ()
		{
			SetInterestingTarget (Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
		}

		string effect;

		public void CallbackSpdUp() {
			Entity enemy = GetAutoTarget(-1, default(Vector3));

			// Uses atkPwrUpPower_scale1 as the amount.
			new AttackPowerUpSkill(self, enemy, atkPwrUpPower_scale1, atkPwrUpDuration);

			ObjectPool.SpawnEffect (effect, enemy.GetComponent<CharacterMediatorComponent> ().GetGameObject ().transform);

			// The chance check gets a DamageInfo built with -1 for both numeric arguments.
			if (PassiveSkillChanceCheck (new DamageInfo (enemy, this, -1, -1))) {
				DLog.Log ("88888 add passive");
				CastPassiveSkill (enemy);
			}
		}
	}
}
