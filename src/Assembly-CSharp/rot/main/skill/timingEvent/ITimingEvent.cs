/*
 * Abstract base for timed skill events: it holds a Delay, a countDown that starts equal to it, and
 * an isPeriodical flag; Action does nothing unless overridden.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public abstract class ITimingEvent {
		public bool isPeriodical
		{
			get;
			set;
		}

		public float Delay
		{
			get;
			set;
		}

		public float countDown
		{
			get;
			set;
		}

		public ITimingEvent(float delay) {
			this.Delay = delay;
			this.countDown = delay;
		}

		public virtual void Action(Artemis.Entity self, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
		}
	}
}
