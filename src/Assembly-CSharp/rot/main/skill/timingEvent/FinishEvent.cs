/*
 * A one-shot timing event whose Action marks the skill routine inactive by setting IsActive to
 * false, sending no callback.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class FinishEvent : ITimingEvent {
		public FinishEvent(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.IsActive = false;
		}
	}
}
