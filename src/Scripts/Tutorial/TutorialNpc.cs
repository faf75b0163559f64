// The characters that speak in the tutorial and story dialogs (DialogInfo.uiName holds one as a number).
public enum TutorialNpc
{
	ASHE,
	YASUO,
	VAYNE,
	VI,
	JANNA,
	TUT_DUNGEON_MINION,
	TUT_DUNGEON_MINIBOSS,
	TOWER_BOSS_1
}
