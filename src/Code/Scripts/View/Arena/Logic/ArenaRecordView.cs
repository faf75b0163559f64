/*
 * Row of the arena battle record list. OnShow fills it from a SecondArenaRecordData: win/lose flag
 * and text, time elapsed since the battle, defender avatar, name and level, and the attacker's
 * arena points with a coloured gain or loss. The visit button opens a confirm popup with the
 * defender's name and id.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
public class ArenaRecordView : WrapContentItemView
{
	public  UISprite sp_flag;
	public	UITexture sp_avatar;
	public  UILabel lb_winlose;
	public  UILabel lb_arenaPoint;
	public  UILabel lb_arenaPointAdjustment;
	public  UILabel lb_defenderlevel;
	public  UILabel lb_name;
	public  UILabel lb_time;
	public  GameObject btn_visit;


	rot.dataManager.SecondArenaRecordData battleLog;

	void Awake ()
	{

		UIEventListener.Get (btn_visit).onClick += Visit;
	}

	static Color32 YELLOW = new Color32 (254, 240, 119, 255);
	static Color32 WHITE = new Color32 (255, 255, 255, 255);
	protected override void OnShow (WrapContentData data)
	{
		base.OnShow (data);
		// The cast yields null for any other WrapContentData type, and every line below reads
		// battleLog.
		battleLog = data as rot.dataManager.SecondArenaRecordData;

		sp_flag.spriteName = battleLog.win ? "win" : "lose";

		// Elapsed seconds are the current Unix time minus timeInSeconds, parsed as a long. For
		// example, now 1000 and battle 400 passes 600 to LongTimeToString. " ago" is appended only
		// when that call returns a non-empty string.
		lb_time.text = Utils.LongTimeToString ((long)(RotTime.GetCurrentTime () - new DateTime (1970, 1, 1)).TotalSeconds - long.Parse(battleLog.timeInSeconds), 2, 0, false);
				if (lb_time.text != string.Empty)
			lb_time.text += " ago";
		Utils.GetAvatar (battleLog.defenderAvatar, sp_avatar);
		lb_winlose.text = battleLog.win ? Localization.Get ("WIN").ToUpper (): Localization.Get ("LOSE").ToUpper ();
		lb_arenaPoint.text = battleLog.attackerPostBattleArenaPoint.ToString ();
		lb_defenderlevel.text = battleLog.defenderLevelAtBattleTime.ToString ();
		// The adjustment value is printed without a sign. The win flag alone picks green with a
		// plus or red with a minus, using NGUI colour tags closed by [-].
		lb_arenaPointAdjustment.text = battleLog.win ? "[00FF01] (+" + battleLog.attackerArenaPointAdjustment.ToString() + ")[-]" :"[FF0000] (-" + battleLog.attackerArenaPointAdjustment.ToString() +")[-]";
		lb_name.text = battleLog.defenderDisplayName;
	}
		
	void Visit (GameObject o)
	{
		string[] strings = new string[]{ battleLog.defenderDisplayName, battleLog.defenderId };
		// If the user confirms, they are routed to the arena place through GoToTakenPlaceManager.
		EventDelegate aim = new EventDelegate(() =>
			{
				Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA, null);
			});
		Service.Get<rot.main.datamanager.SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, strings, aim);
	}
	void GoHome (GameObject o)
	{

	}
}
