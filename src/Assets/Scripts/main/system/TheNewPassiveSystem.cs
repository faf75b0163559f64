/*
 * Builds the passive of each entity that has a transform, health, attack and
 * TheNewPassiveComponent, exactly once, on the first frame in which the component is enabled.
 */
using System;
using Artemis;
using Artemis.Attributes;
using Artemis.System;
using UnityEngine;
using rot.main.components;
using rot.utils;
using rot.main.ai;

namespace rot.main.systems {
	[RequireUpdate]
	public class TheNewPassiveSystem : EntityProcessingSystemWithTime {
		public TheNewPassiveSystem (bool subscribeSimTime) : base (Aspect.All (new Type[] {
		typeof (TransformComponent),
		typeof (HealthComponent),
		typeof (AttackComponent),
		typeof (TheNewPassiveComponent)
	}), subscribeSimTime) {
		}

		public override void Process (Entity entity, float deltaTime) {
			TheNewPassiveComponent raid_passiveComp = entity.GetComponent<TheNewPassiveComponent> ();
			// This check comes before the flag, so a component that starts disabled still gets its
			// passive created once it becomes enabled.
			if (!raid_passiveComp.isEnabled) {
				return;
			}			
			// The flag is set before CreatePassive runs, so later frames never create the passive
			// a second time.
			if (!raid_passiveComp.flag) {
				raid_passiveComp.flag = true;
				raid_passiveComp.CreatePassive();
			}
		}			
	}    
}
