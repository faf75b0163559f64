/*
 * Two interface states: ChangeWave is 0, and Processing is 1.
 */
namespace rot.main.view {
	public enum InterfaceState {
		ChangeWave,
		Processing
	}
}
