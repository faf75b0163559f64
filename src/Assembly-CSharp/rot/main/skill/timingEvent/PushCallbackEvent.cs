/*
 * Keeps a push distance and duration from its constructor and, when Action runs, passes the
 * routine an object array of ActionType.MOVING_MOMENT_DATA, the distance, then the duration, in
 * that order.
 */
namespace rot.main.skill.timingEvent {
	using rot.utils;
	using System;

	public class PushCallbackEvent : ITimingEvent {
		private float pushDis;

		private float pushDur;

		public PushCallbackEvent(float delay, float pushDis, float pushDur) : base(delay) {
			this.pushDis = pushDis;
			this.pushDur = pushDur;
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(new object[]{
				ActionType.MOVING_MOMENT_DATA,
				this.pushDis,
				this.pushDur
			});
		}
	}
}
