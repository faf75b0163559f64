/*
 * Counts down the active time of every entity with a SwapperComponent and dispatches the swap-hero
 * signal with false when that time runs out.
 */
using Artemis;
using Artemis.Attributes;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.components;

namespace rot.main.systems {
	[RequireUpdate]
	public class SwapperSystem : EntityProcessingSystemWithTime {
		public SwapperSystem(bool subscribeSimTime) : base(Aspect.All(typeof(SwapperComponent)), subscribeSimTime) {
		}

		public override void Process(Entity entity, float deltaTime) {
			SwapperComponent swapperComponent = entity.GetComponent<SwapperComponent>();
			// The positive-duration check means the signal fires once: after the frame that
			// crosses zero, duration is no longer positive, so the countdown stops unless
			// something refills it.
			if (swapperComponent != null && swapperComponent.isActivated && swapperComponent.duration > 0) {
				swapperComponent.duration -= deltaTime;
				if (swapperComponent.duration <= 0) {
					Service.Get<SignalManager>().swapHeroSignal.Dispatch(false);
				}
			}
		}
	}
}
