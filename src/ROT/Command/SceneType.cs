// The scene the game is in (GameStaticData.currentScene, SceneController.scene): the popup notify queue and the
// tutorial pick what to show from it. DEFAULT until the first scene has loaded; GAME is any battle.
public enum SceneType
{
	DEFAULT,
	LOGIN,
	MAIN,
	MAIN_VISIT,
	WORLDMAP,
	GAME
}
