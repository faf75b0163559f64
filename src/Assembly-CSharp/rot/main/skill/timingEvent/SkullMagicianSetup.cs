/*
 * A one-shot timing event whose Action passes the routine a KeyValuePair of the integer 1 and a
 * two-element effect path array kept in an instance field, so every call hands over that same
 * array.
 */
namespace rot.main.skill.timingEvent {
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class SkullMagicianSetup : ITimingEvent {
		private string[] paths = new string[]{
			"Effect/CFXM_DarkFlameLarge",
			"Effect/CFXM3_Hit_Dark_B_Air"
		};

		public SkullMagicianSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(new KeyValuePair<int, string[]>(1, this.paths));
		}
	}
}
