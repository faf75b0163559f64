/*
 * In-battle pause popup. Awake sets the map button's icon and label by game mode. Show opens the
 * panel only while the battle is processing, and sends pause signals. The map and home buttons
 * each ask for confirmation; confirming exits the battle and then routes to the mode's destination
 * or the main scene, with extra arena-quit signals in PVP. Every exit path first requires the
 * basic tutorial to be complete.
 */
using System;
using UnityEngine;
using drataTo.Utils;
using rot.main.datamanager;
using rot.main.systems;
using rot.main.view;

public class PausePanelView : BasePopup
{
	private const string SPRITE_DUNGEON = "btn-map";
	private const string SPRITE_TOWER = "btn-tower";
	private const string SPRITE_PVP = "btn-exit";

	public ButtonView continueBtn;
	public ButtonView settingBtn;
	public ButtonView mapBtn;
	public ButtonView homeBtn;

    protected override void Awake()
    {
		base.Awake();
		UISprite mapBtnIcon = mapBtn.GetComponent<UISprite>();
		UILabel mapBtnLb = mapBtn.transform.GetChild(0).GetComponent<UILabel>();

		// Modes not listed keep the prefab's icon and label; PVP, offline and crusade share the
		// exit look with daily and defense.
		switch(Core.Service.Get<GameModeData>().CurrentMode)
		{
			case GameMode.DUNGEON:
				{
					mapBtnIcon.spriteName = SPRITE_DUNGEON;
					mapBtnLb.text = LocalizationText.WORLD_MAP;
				}
				break;
			case GameMode.GUILD:
				{
					mapBtnIcon.spriteName = SPRITE_DUNGEON;
					mapBtnLb.text = LocalizationText.GUILD_MAP;
				}
				break;
			case GameMode.DAILY:
			case GameMode.DEFENSE:
			{
					mapBtnIcon.spriteName = SPRITE_PVP;
					mapBtnLb.text = LocalizationText.EXIT_BATTLE;
				}
				break;
			case GameMode.TOWER:
				{
					mapBtnIcon.spriteName = SPRITE_TOWER;
					mapBtnLb.text = LocalizationText.TOWER_OF_DEVILS;
				}
				break;
			case GameMode.PVP:
			case GameMode.OFFLINEMODE:
			case GameMode.CRUSADE:
				{
					mapBtnIcon.spriteName = SPRITE_PVP;
					mapBtnLb.text = LocalizationText.EXIT_BATTLE;
				}
				break;
		}

		// Resizes the widget so the button takes the size of whichever sprite was chosen.
		mapBtnIcon.MakePixelPerfect();
    }

	public void Show()
	{
		// Outside the processing state the panel is hidden and no pause signals are sent.
		if (Core.Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing)
		{
			NGUITools.SetActive(gameObject, false);
			return;
		}
		NGUITools.SetActive(gameObject, true);

		// Both button sprites are reset to white each time the panel opens.
		Color c = Color.white;
		mapBtn.GetComponent<UISprite>().color = c;
		homeBtn.GetComponent<UISprite>().color = c;

		SendSignal();
	}

	/// <summary>
	/// Pauses both the battle and game time; ExitBattle later unpauses game time only.
	/// </summary>
	private void SendSignal()
	{
		Core.Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
		Core.Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(true);
	}

	public void GoToMap()
	{
		// Runs only when the player confirms: the battle is exited first, then the mode picks the
		// destination.
		EventDelegate confirmDel = new EventDelegate(() =>
			{
				ExitBattle();

				switch(Core.Service.Get<GameModeData>().CurrentMode)
				{
					case GameMode.TOWER:
					Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.TOWER);
					break;
					
					case GameMode.DUNGEON:
						WorldMapTools.BackToWorldMap();
						break;
					case GameMode.DAILY:
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.DAILY_BOSS);
						break;
					case GameMode.DEFENSE:
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.DEFENSE_MODE);
						break;
					case GameMode.GUILD:
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.GUILD_MAP);
						break;
					case GameMode.PVP:
						// In PVP the quit is marked and the arena battle end is reported before
						// moving to the arena.
						ExitPvp();
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA);
					break;
					case GameMode.CRUSADE:
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.CRUSADE);
						break;
					case GameMode.OFFLINEMODE:
						Core.Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.OFFLINE_MODE);
						break;
				}
			});

		
		Action action = () => 
		{
			Core.Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
				new ConfirmPopupParameter(string.Empty 
					, GetQuitConfirmMessage() 
					, null
					, confirmDel
					, LocalizationText.CANCEL_UPCASE
					, LocalizationText.CONFIRM_UPCASE
				));
		};
		
		// The confirmation popup itself is only shown when the tutorial check passes.
		CheckTutorial(action);

	}

	public void GoToHome()
	{
		EventDelegate confirmDel = new EventDelegate(() => 
			{
				ExitBattle();
				GameMode mode = Core.Service.Get<GameModeData>().CurrentMode;
				if(mode == GameMode.PVP)
				{
					ExitPvp();
				}

				// Every mode lands on the main scene; only PVP also sends the arena quit.
				Core.Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
			});

		Action action = () =>
		{
			Core.Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
				new ConfirmPopupParameter(string.Empty
					, GetQuitConfirmMessage() 
					, null
					, confirmDel
					, LocalizationText.CANCEL_UPCASE
					, LocalizationText.CONFIRM_UPCASE
				));
		};
		
		CheckTutorial(action);
	}

	private void ExitPvp()
	{
		// The quit flag is set before the end signal with false is dispatched.
		Core.Service.Get<GameStaticData>().IsUserQuitPvp = true;
		Core.Service.Get<SignalManager>().sendEndSecondArenaBattleSignal.Dispatch(Core.Service.Get<GameStaticData>().sessionId, false);
	}

	private void ExitBattle()
	{
		Action exitBattle = () => 
		{
			// The end report, with false and the elapsed frames, is sent only while processing and
			// when a battle id is set; game time is unpaused and the scene exit is dispatched
			// either way.
			int elapsedFrames = GetElapsedFrames();
			if(Core.Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing
				&& !string.IsNullOrEmpty(Core.Service.Get<GameStaticData>().battleID))
			{
				Core.Service.Get<SignalManager>().sendPvpEndSignal.Dispatch(false, Core.Service.Get<GameStaticData>().battleID, elapsedFrames);
			}
			Core.Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
			Core.Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
		};

		// The same tutorial check is applied again, so the exit runs only when the basic tutorial
		// is complete.
		CheckTutorial(exitBattle);
	}

	/// <summary>
	/// Runs the action only when the basic tutorial is complete; otherwise it shows an error popup
	/// with the tutorial message and skips the action.
	/// </summary>
	private void CheckTutorial(Action completeTutorial)
	{
		if (Core.Service.Get<TutorialManager>().IsCompleteBasicTut())
		{
			completeTutorial.Invoke();
		}
		else
		{
			Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
				new ErrorPopupParameter(
					LocalizationText.CANT_EXIT_SCENARIO_IN_TUTORIAL
					, LocalizationText.OK
					, null
					, ErrorPopupPriority.DEFAULT
				));
		}
	}

	/// <summary>
	/// PVP, tower and offline quits use the lose warning; every other mode uses the no-progress
	/// message.
	/// </summary>
	private string GetQuitConfirmMessage()
	{
		switch(Core.Service.Get<GameModeData>().CurrentMode)
		{
			case GameMode.PVP:
			case GameMode.TOWER:
			case GameMode.OFFLINEMODE:
				return LocalizationText.COFIRM_QUIT_BATTLE_LOSE;
			default:
				return LocalizationText.COFIRM_QUIT_BATTLE_NO_PROGRESS;
		}
	}

	private int GetElapsedFrames()
	{
		return Core.Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
	}
}
