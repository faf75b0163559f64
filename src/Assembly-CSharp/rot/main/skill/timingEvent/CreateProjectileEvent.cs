/*
 * A timing event marked periodical in its constructor, whose Action calls the skill routine's
 * OnEventCallback with null data.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class CreateProjectileEvent : ITimingEvent {
		public CreateProjectileEvent(float delay) : base(delay) {
			this.isPeriodical = true;
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(null);
		}
	}
}
