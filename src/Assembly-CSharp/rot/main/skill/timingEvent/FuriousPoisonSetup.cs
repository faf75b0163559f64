/*
 * A one-shot timing event whose Action hands the skill routine a fixed three-float array (6, 2,
 * 2.1) through OnEventCallback.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class FuriousPoisonSetup : ITimingEvent {
		public FuriousPoisonSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			float[] data = new float[]{
				6f,
				2f,
				2.1f
			};

			skillRoutine.OnEventCallback(data);
		}
	}
}
