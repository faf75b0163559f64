using UnityEngine;
using rot.main.view;

// The main screen's battle menu: one button for each place to fight (the campaign's world map, the arena, the tower of
// devils, the daily boss, defense mode, the crusade and the mines); a place still locked says so when tapped.
public class BattleMenuPopup : BasePopup
{
	public ButtonView campaignBtn;
	public ButtonView arenaBtn;
	public ButtonView towerBtn;
	public ButtonView dailyBossBtn;
	public ButtonView defenseBtn;
	public ButtonView crusadeBtn;
	public ButtonView mineBtn;
	public ButtonView closeBtn;

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}
}
