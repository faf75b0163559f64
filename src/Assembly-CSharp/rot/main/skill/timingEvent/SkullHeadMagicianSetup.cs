/*
 * A one-shot timing event whose Action passes the routine a KeyValuePair of the integer 3 and a
 * two-element effect path array kept in an instance field, so every call hands over that same
 * array.
 */
namespace rot.main.skill.timingEvent {
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class SkullHeadMagicianSetup : ITimingEvent {
		private string[] paths = new string[]{
			"Effect/CFXM_FlameB",
			"Effect/CFXM3_Hit_Fire_B_Air"
		};

		public SkullHeadMagicianSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(new KeyValuePair<int, string[]>(3, this.paths));
		}
	}
}
