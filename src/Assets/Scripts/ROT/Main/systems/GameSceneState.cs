/*
 * Scene phases Begin, Processing, ChangeWave and End, valued 0 to 3.
 */
namespace rot.main.systems {
	public enum GameSceneState {
		Begin,
		Processing,
		ChangeWave,
		End
	}
}
