/*
 * At event 0, gives the chosen target a shield passive for shieldDuration, sized as the caster's
 * max health times attackPowerMultiplier; for example, 1000 and 0.2 give 200. The passive chance
 * is checked and cast on the caster, not the target. Event 1 adds a disappear effect to the shield
 * if it is still active.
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
	public class Skill335_336_337 : TheNewActiveSkillRoutine
	{		
		public Skill335_336_337(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) 
			: base(self, abilities, skillEffectData, passiveSkill) {
			
			target = GetAutoTarget(-1, default (Vector3));
			if (target.Tag == "p") {
				target = GetAutoTarget(target.Id, default (Vector3));
			}
		
			AddCallbackEvent(0, CallbackCreate);
			AddCallbackEvent(1, CallbackPrepareTimeout);

			fxShield = SetEffect (0);
			fxDisappear = SetEffect (1);
		}

		[Skill("shieldDuration")]
		public float shieldDuration{get; set;}

		public override void SetInterestingTarget ()
		{
			SetInterestingTarget (Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
		}

		string fxShield;
		string fxDisappear;

		Skill335_336_337_Passive passive;

		Entity target;

		void CallbackCreate() {
			passive = new Skill335_336_337_Passive (self, target, self.GetComponent<HealthComponent>().MaxHealth*attackPowerMultiplier, shieldDuration);
			passive.AttachEffect (fxShield, StatusEffectLayer.Ground, false);

			if (PassiveSkillChanceCheck (new DamageInfo (self, this, -1, -1))) {
				CastPassiveSkill (self);
			}
		}

		void CallbackPrepareTimeout() {
			// passive is null if event 1 fires without event 0 having run first.
			if (passive != null && passive.IsActive) {
				passive.AttachEffect (fxDisappear, StatusEffectLayer.Ground, false);
			}
		}
	}
}
