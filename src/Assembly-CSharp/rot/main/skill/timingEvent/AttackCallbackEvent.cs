/*
 * A non-periodical timing event whose Action passes the skill routine a one-element object array
 * holding ActionType.ATK_MOMENT_DATA as callback data.
 */
namespace rot.main.skill.timingEvent {
	using rot.utils;
	using System;

	public class AttackCallbackEvent : ITimingEvent {
		public AttackCallbackEvent(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			skillRoutine.OnEventCallback(new object[]{
				ActionType.ATK_MOMENT_DATA
			});
		}
	}
}
