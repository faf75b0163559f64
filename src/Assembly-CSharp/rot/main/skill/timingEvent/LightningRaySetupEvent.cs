/*
 * A one-shot timing event whose Action passes the skill routine a new two-element string array of
 * effect resource paths through OnEventCallback, with no other work.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class LightningRaySetupEvent : ITimingEvent {
		public LightningRaySetupEvent(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			string[] paths = new string[]{
				"Effect/ElecRay",
				"Effect/CFXM3_Hit_Electric_A_Air"
			};

			skillRoutine.OnEventCallback(paths);
		}
	}
}
