/*
 * Records each fallen hero while the battle runs, then writes every hero's remaining health back
 * to the gold cave plunder data when the battle ends. It extends the PvP rule system: the base
 * class still counts deaths and picks win or loss, and this class only swaps the music, keeps its
 * own death lists and changes what the end-of-battle coroutines save and signal.
 */
using System.Collections;
using System.Collections.Generic;
using Artemis;
using Artemis.Utils;
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.dataManager.offlineMode;

namespace rot.main.systems
{
	public class CaveBattleSceneRuleSystem : PvpSceneRuleSystem 
	{
		/// <summary>
		/// Collect IDs of allied heroes that died, filled in OnEntityDie and written as zero health
		/// in SaveHp.
		/// </summary>
		private List<int>			myTeamDied = new List<int>();
		/// <summary>
		/// AI indexes of dead opponents, used the same way for the enemy mine data.
		/// </summary>
		private List<int>			enemyTeamDied = new List<int>();

		public CaveBattleSceneRuleSystem() : base()
		{
		}

		public override void Init()
		{
			// Base Init registers the teams and plays the arena track first, then the plunder
			// track is started here.
			base.Init() ;
			SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.
			                             GetMusicPath(MusicScene.ARENA_PLUNDER));
		}

		protected override void OnEntityDie(Entity e)
		{
			if (e.Group == EntityGroup.ALLY)
			{
				CharacterMediatorComponent	medi = e.GetComponent<CharacterMediatorComponent>() ;
				myTeamDied.Add(medi.heroData.collectID) ;
			}
			else
			{
				// Any entity whose group is not ALLY is recorded by its AI index, which is the key
				// the enemy mine data uses.
				ArenaAIComponent	ai = e.GetComponent<ArenaAIComponent>() ;
				enemyTeamDied.Add(ai.index) ;
			}
			// The death is recorded before the base call, which may start WinBattle or LoseBattle.
			base.OnEntityDie(e);
		}

		protected override IEnumerator LoseBattle()
		{
			// Health is saved before the state switches to End; a loss only dispatches the
			// finish-cave signal with false and the coroutine ends after one frame.
			SaveHp() ;
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("Cave Battle Lose");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().finishCaveBattleSignal.Dispatch(false) ;
			SaveHpPercent();
			yield return null ;
		}
		
		protected override IEnumerator WinBattle()
		{
			SaveHp() ;
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("Cave Battle  Win");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().sendMineEndAttackSignal.Dispatch(true) ;
			SaveHpPercent();
			yield return null ;
		}

		private void SaveHp()
		{
			// Uses the first cave entry and its first mine; the cast results are used without a
			// null check.
			GoldCavePlunder	caveInfo = Service.Get<OfflineModeDataManager>().GetCaveInfo(0) as GoldCavePlunder ;
			EnemyMineData	enemyMineData = caveInfo.mines[0] as EnemyMineData ;
			Bag<Entity>	allyGroup = entityWorld.GroupManager.GetEntities(EntityGroup.ALLY);
			Bag<Entity>	enemyGroup = entityWorld.GroupManager.GetEntities(EntityGroup.ENEMY);

			DLog.Log("team: "+ allyGroup.Count) ;
			for (int i = 0; i < allyGroup.Count; i++)
			{
				HealthComponent			health = allyGroup[i].GetComponent<HealthComponent>() ;
				CharacterMediatorComponent	medi = allyGroup[i].GetComponent<CharacterMediatorComponent>() ;
				caveInfo.SaveHeroHp(medi.heroData.collectID, health.CurHealth / health.MaxHealth) ;
			}
			// Dead heroes are written after the living ones, so zero is the last value written for
			// any hero still present in the group.
			for (int i = 0; i < myTeamDied.Count; i++)
			{
				caveInfo.SaveHeroHp(myTeamDied[i], 0) ;
			}

			for (int i = 0; i < enemyGroup.Count; i++)
			{
				HealthComponent			health = enemyGroup[i].GetComponent<HealthComponent>() ;
				ArenaAIComponent		ai = enemyGroup[i].GetComponent<ArenaAIComponent>() ;
				enemyMineData.SaveHeroHp(ai.index, health.CurHealth / health.MaxHealth) ;
			}
			for (int i = 0; i < enemyTeamDied.Count; i++)
			{
				enemyMineData.SaveHeroHp(enemyTeamDied[i], 0) ;
			}
		}
	}
}
