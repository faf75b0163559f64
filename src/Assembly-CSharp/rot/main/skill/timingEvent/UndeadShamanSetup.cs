/*
 * A one-shot timing event whose Action passes the routine a KeyValuePair pairing an effect path
 * string with the float 1.5.
 */
namespace rot.main.skill.timingEvent {
	using System;
	using System.Collections.Generic;

	public class UndeadShamanSetup : ITimingEvent {
		public UndeadShamanSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(new KeyValuePair<string, float>("Effect/CFX2_BloodPuddle_Multiply Green", 1.5f));
		}
	}
}
