/*
 * A one-shot timing event whose Action passes the skill routine a new two-element string array of
 * effect resource paths through OnEventCallback, with no other work.
 */
namespace rot.main.skill.timingEvent {
	using System;

	public class IceMagicianGrollSetup : ITimingEvent {
		public IceMagicianGrollSetup(float delay) : base(delay) {
		}

		public override void Action(Artemis.Entity e, SkillRoutine skillRoutine, Artemis.Utils.Bag<Artemis.Entity> interestingTargets) {
			string[] paths = new string[]{
				"Effect/CFXM3_IceBall_A",
				"Effect/CFXM3_Hit_Ice_B_Ground"
			};

			skillRoutine.OnEventCallback(paths);
		}
	}
}
