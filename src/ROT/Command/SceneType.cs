// The scene the game is in (GameStaticData.currentScene, SceneController.scene): the popup notify queue and the
// tutorial pick what to show from it. DEFAULT until the first scene has loaded; GAME is any battle;
// GUILD_HOME_TOWN and GUILD_MAP are the guild's two scenes (GuildUtils asks for them).
public enum SceneType
{
	DEFAULT,
	LOGIN,
	MAIN,
	MAIN_VISIT,
	WORLDMAP,
	GAME,
	GUILD_HOME_TOWN,
	GUILD_MAP
}
