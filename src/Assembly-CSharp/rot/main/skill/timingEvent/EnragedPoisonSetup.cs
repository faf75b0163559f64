/*
 * A one-shot timing event whose Action hands the skill routine a fixed three-float array (5, 1.9,
 * 1.8) through OnEventCallback.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class EnragedPoisonSetup : ITimingEvent {
		public EnragedPoisonSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			float[] data = new float[]{
				5f,
				1.9f,
				1.8f
			};

			skillRoutine.OnEventCallback(data);
		}
	}
}
