/*
 * A one-shot timing event whose Action passes the integer 4 to the skill routine's OnEventCallback
 * and does nothing else.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class GreatHunterWarpSetup : ITimingEvent {
		public GreatHunterWarpSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(4);
		}
	}
}
