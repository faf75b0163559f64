/*
 * Calls the routine's callback with null; on the first call it also becomes periodical and resets
 * Delay and countDown to 0.15 for the calls that follow.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class DeathSentenceEvent : ITimingEvent {
		public DeathSentenceEvent(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(null);
			if (!this.isPeriodical) {
				this.isPeriodical = true;
				this.Delay = 0.15f;
				this.countDown = this.Delay;
			}
		}
	}
}
