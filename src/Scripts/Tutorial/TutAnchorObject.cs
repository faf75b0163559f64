// The buttons and panels a tutorial pointer can point at; each is marked in its screen by a TutAnchorView.
public enum TutAnchorObject
{
	BTN_JOYSTICK,
	BTN_ATTACK,
	BTN_SKILL1,
	BTN_SM_MEMBER_1,
	BTN_GOHOME_INDUNGEON,
	BTN_CAMPAIGN,
	BTN_BATTLE,
	BTN_BATTLE_ARENA,
	BATTLE_MENU_TOWER,
	BTN_TOWER_START,
	FRIEND_POPUP_BTN_SEND_CLOVER
}
