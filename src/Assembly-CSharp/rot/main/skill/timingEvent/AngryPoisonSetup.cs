/*
 * A one-shot timing event whose Action hands the skill routine a fixed three-float array (3, 1.6,
 * 1.6) through OnEventCallback.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class AngryPoisonSetup : ITimingEvent {
		public AngryPoisonSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			float[] data = new float[]{
				3f,
				1.6f,
				1.6f
			};

			skillRoutine.OnEventCallback(data);
		}
	}
}
