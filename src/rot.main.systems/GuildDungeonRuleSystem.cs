/*
 * Runs the guild boss battle. A countdown starting at the current dungeon's time ticks only while
 * the game state is Processing, and when it reaches zero the lose sequence starts. The system also
 * sums damage to entities tagged "b" from DamageCalculationSystem's static event and broadcasts
 * the running total as a positive number. The handler is attached in the constructor and detached
 * in UnloadContent. Both result coroutines set the state to End first, which stops the countdown
 * from ticking again.
 */
using System;
using Artemis.Manager;
using Artemis.System;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using System.Collections;
using rot.utils;
using System.Collections.Generic;
using Artemis;

namespace rot.main.systems
{
	public class GuildDungeonRuleSystem : NormalSceneRuleSystem{
		private float totalDamage;
		public GuildDungeonRuleSystem () : base( true ){
			int time = Service.Get<DungeonData>().CurrentDungeon.time;
			duration = time;
			totalDamage = 0;
			SoundManager.Get().playMusic(MusicScene.GUILD_BOSS_BATTLE);
			DamageCalculationSystem.On_EntityBeDealDamage += OnEntityBeDealDamage;
		}

		public override void UnloadContent ()
		{
			base.UnloadContent ();
			DamageCalculationSystem.On_EntityBeDealDamage -= OnEntityBeDealDamage;
		}

		public override void Process (float deltaTime)
		{
			base.Process (deltaTime);
			if( Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing ){
				ProcessBattle(deltaTime);
			}
		}

		public float GetTotalDamage(){
			return totalDamage;
		}
		
		protected override IEnumerator WinBattle(){
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			if( Service.Get<GameStaticData>().isShowCam ){
				Service.Get<SignalManager>().showCamVictoryLeaderSignal.Dispatch();
			}
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			yield return new WaitForSeconds(5);
			Service.Get<SignalManager>().finishGuildBattleSignal.Dispatch(true);
		}

		protected override IEnumerator LoseBattle(){
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch("e");
			Service.Get<SignalManager>().scaleGraySignal.Dispatch(true);
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);

			yield return new WaitForSeconds(3);
			Service.Get<SignalManager>().finishGuildBattleSignal.Dispatch(false);
		}

		void ProcessBattle(float deltaTime){
			duration = duration - deltaTime;
			if (duration <= 0 ) {
				RotCoroutiner.StartCoroutine(LoseBattle ());
				return;
			}
		}

		/// <summary>
		/// Only negative damage on entities tagged "b" is summed, so totalDamage grows more
		/// negative. For example, hits of -100 and -50 give -150, which is dispatched as 150. The
		/// signal is sent on every damage event, whether or not the damage was counted.
		/// </summary>
		void OnEntityBeDealDamage(int id, float damage){
			Entity monster = entityWorld.GetEntity(id);
			if(monster.Tag.Equals("b") && damage < 0){
				totalDamage += damage;
			}
			Service.Get<SignalManager>().onGuildDungeonUpdateDamageSignal.Dispatch(-totalDamage);
		}
	}
}
