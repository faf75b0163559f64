/*
 * A timing event marked periodical in its constructor, whose Action passes its own Delay value as
 * the callback data.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class HealingEvent : ITimingEvent {
		public HealingEvent(float delay) : base(delay) {
			this.isPeriodical = true;
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(this.Delay);
		}
	}
}
