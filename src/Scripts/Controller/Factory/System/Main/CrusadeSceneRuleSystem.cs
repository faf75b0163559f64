/*
 * Runs crusade battles on top of the PvP rules, adding a different music track and a different
 * end-of-battle report. Win and loss each stop the AI, show their animation or popup, wait, store
 * final health percentages, and then build a SendEndCrusade message. GetDeadHeros and
 * GetOppHeroStatus read the percentages that SaveHpPercent has just written into PvpDamageManager,
 * so that call must come first. The message is only sent when a battle ID is present.
 */
using System.Collections;
using System.Collections.Generic;
using Artemis;
using rot.main.datamanager;
using rot.main.components;
using rot.main.ai;
using rot.net.model.send;
using rot.net.model;
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.systems
{
	public class CrusadeSceneRuleSystem : PvpSceneRuleSystem 
	{
		public CrusadeSceneRuleSystem() : base()
		{
		}

		public override void Init()
		{
			base.Init() ;
			SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.
			                             GetMusicPath(MusicScene.CRUSADE_BATTLE));
		}
		
		protected override IEnumerator LoseBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("PvP Lose");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch(EntityGroup.ENEMY);
			// The three-second wait lets the enemy victory animation play before health is sampled
			// and the result is sent.
			yield return new WaitForSeconds(3f);
			SaveHpPercent();
			
			int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
			
			// With an empty or null battle ID nothing is sent, though the state is already End and
			// AI is off.
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID))
			{
				Service.Get<SignalManager>().sendEndCrusadeSignal.Dispatch(
					new SendEndCrusade(Service.Get<GameStaticData>().battleID,
				             false, GetDeadHeros(), GetOppHeroStatus(), elapsedFrames)) ;
			}
		}
		
		protected override IEnumerator WinBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("PvP Win");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			// A win waits four seconds, one more than a loss, while the congratulations popup
			// shows.
			yield return new WaitForSeconds(4f);
			SaveHpPercent();
			
			int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
			
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID))
			{
				Service.Get<SignalManager>().sendEndCrusadeSignal.Dispatch(
					new SendEndCrusade(Service.Get<GameStaticData>().battleID,
				             true, GetDeadHeros(), GetOppHeroStatus(), elapsedFrames)) ;
			}
		}

		/// <summary>
		/// The list position i is passed as the member index, so it must match the index
		/// PvpDamageManager was given in Init. A hero at 0 percent or below is reported by its
		/// collect ID.
		/// </summary>
		private int[]		GetDeadHeros()
		{
			TeamWithFormationBuffDataManager	teamMgr = Service.Get<GameStaticData>().startPvPParameter.myTeamDataManager ;
			List<int>	deadHeros = new List<int>() ;
			List<HeroData>	heroList = teamMgr.GetListMemberData() ;
			for (int i = 0; i < heroList.Count; i++)
			{
				float	hpPercent = Service.Get<PvpDamageManager>().GetHpPercent(heroList[i].heroID, i, true) ;
				if (hpPercent <= 0)
				{
					deadHeros.Add(heroList[i].collectID) ;
				}
			}
			return deadHeros.ToArray() ;
		}

		private OpponentHeroStatus[]		GetOppHeroStatus()
		{
			TeamWithFormationBuffDataManager	teamMgr = Service.Get<GameStaticData>().startPvPParameter.enemyTeamDataManager ;
			List<OpponentHeroStatus>	heroStatus = new List<OpponentHeroStatus>() ;
			List<HeroData>	heroList = teamMgr.GetListMemberData() ;
			for (int i = 0; i < heroList.Count; i++)
			{
				float	hpPercent = Service.Get<PvpDamageManager>().GetHpPercent(heroList[i].heroID, i, false) ;
				// The cast truncates, e.g. maxHp 1000 at 0.4567 becomes 456, and any hero at zero
				// percent is reported with 0.
				int currentHp = (int)(teamMgr.GetMemberFullAbilities(i).maxHp * hpPercent);
				heroStatus.Add(new OpponentHeroStatus(heroList[i].heroID, currentHp)) ;
			}
			return heroStatus.ToArray() ;
		}
	}
}
