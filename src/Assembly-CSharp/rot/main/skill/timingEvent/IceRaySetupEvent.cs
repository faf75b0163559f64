/*
 * A one-shot timing event whose Action passes the skill routine a new two-element string array of
 * effect resource paths through OnEventCallback.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class IceRaySetupEvent : ITimingEvent {
		public IceRaySetupEvent(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			string[] paths = new string[]{
				"Effect/IceRay",
				"Effect/CFXM3_Hit_Ice_B_Air"
			};

			skillRoutine.OnEventCallback(paths);
		}
	}
}
