/*
 * A parameterless signal whose explicit constructor adds nothing to the base class.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX {
	public class UpdateHopscotchXRollChanceViewSignal : Signal {
		public UpdateHopscotchXRollChanceViewSignal() {
		}
	}
}
