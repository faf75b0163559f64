/*
 * Runs the standard PvP battle: it counts living allies and enemies, forwards damage,
 * crowd-control and skill events to PvpDamageManager, and ends the battle when one side is wiped
 * out or the timer runs out. The constructor subscribes to static events on
 * DamageCalculationSystem and AttackManagerSystem, and UnloadContent removes those subscriptions.
 * Init must run after both teams' entities exist, because it takes their counts and registers each
 * hero with PvpDamageManager. LoseBattle and WinBattle are virtual coroutines that subclasses
 * replace to change the ending. Each one sets the state to End at once, and that stops the timer
 * and any further death handling.
 */
using System.Collections.Generic;
using System.Collections ;
using UnityEngine ;
using Artemis;
using rot.utils ;
using rot.main.datamanager;
using rot.main.components;
using rot.main.characterstate ;
using rot.main.graphic;
using rot.main.ai;
using rot.main.characterstate.state;
using Artemis.System ;
using Artemis.Utils;
using drataTo.Utils.Core;

namespace rot.main.systems
{
	public class PvpSceneRuleSystem : EntitySystemWithTime
	{
	    public const float DEFAULT_DURATION = 60;
        /// <summary>
        /// Counts down in Process. Whatever is left when the battle ends is passed to SaveDuration.
        /// </summary>
        protected float battleDuration;

		private	int	numberOfAlly ;
		private	int	numberOfEnemy ;

		public 	PvpSceneRuleSystem() : base(true)
		{
		    int bd = Service.Get<ConfigManager>().GetConstantConfig().pvpBattleDuration;
		    // A configured value of zero or less falls back to 60 seconds.
		    battleDuration = bd > 0 ? bd : DEFAULT_DURATION;
            Service.Get<PvpDamageManager>().SaveInitDuration(battleDuration);
			DamageCalculationSystem.On_EntityDie += OnEntityDie ;
			DamageCalculationSystem.On_EntityDealDamage += OnEntityDealDamage ;
			DamageCalculationSystem.On_EntityTriggerCC += OnEntityTriggerCC ;
			AttackManagerSystem.On_EntityCastSkilll += OnEntityCastSkill ;
		}

		public virtual void		Init()
		{
			Bag<Entity>	allies = entityWorld.GroupManager.GetEntities(EntityGroup.ALLY);
			Bag<Entity>	enemies = entityWorld.GroupManager.GetEntities(EntityGroup.ENEMY);
			numberOfAlly = allies.Count ;
			numberOfEnemy = enemies.Count ;

			for (int i = 0; i < allies.Count; i++) 
			{	
				ArenaAIComponent arenaAIComponent = allies[i].GetComponent<ArenaAIComponent> ();
				// Each hero is looked up by its AI index in the team data, and that index is what
				// later ties entity IDs to team members in PvpDamageManager.
				HeroData		heroData = Service.Get<GameStaticData>().startPvPParameter.myTeamDataManager.GetMemberData(arenaAIComponent.index) ;
				Service.Get<PvpDamageManager>().Init(heroData.heroID, arenaAIComponent.index, allies[i].Id, true) ;
			}

			for (int i = 0; i < enemies.Count; i++) 
			{	
				ArenaAIComponent arenaAIComponent = enemies[i].GetComponent<ArenaAIComponent> ();
				HeroData		heroData = Service.Get<GameStaticData>().startPvPParameter.enemyTeamDataManager.GetMemberData(arenaAIComponent.index) ;
				Service.Get<PvpDamageManager>().Init(heroData.heroID, arenaAIComponent.index, enemies[i].Id, false) ;
			}
			SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.
			                             GetMusicPath(MusicScene.ARENA));
			// Both sides get a one-second delay before skills come off cooldown.
			Service.Get<SkillCooldownManager>().AddDelayCooldown(EntityGroup.ALLY, 1.0f) ;
			Service.Get<SkillCooldownManager>().AddDelayCooldown(EntityGroup.ENEMY, 1.0f) ;
		}

		protected void		SaveHpPercent()
		{
			Bag<Entity>	allies = entityWorld.GroupManager.GetEntities(EntityGroup.ALLY);
			// Enemies are appended so a single loop covers both teams.
			allies.AddRange(entityWorld.GroupManager.GetEntities(EntityGroup.ENEMY));
			for (int i = 0; i < allies.Count; i++)
			{
				HealthComponent	healthComp = allies[i].GetComponent<HealthComponent>() ;
				if (healthComp != null)
				{
					Service.Get<PvpDamageManager>().UpdateHpPercent(allies[i].Id, healthComp.CurHealth/healthComp.MaxHealth) ;
				}
				else
				{
					// An entity without a health component is recorded at 0 percent.
					Service.Get<PvpDamageManager>().UpdateHpPercent(allies[i].Id, 0) ;
				}
			}
		}
		
		public	override void UnloadContent()
		{
			base.UnloadContent();
			// These handlers are on static events, so they must be removed here or they stay
			// subscribed after the scene unloads.
			DamageCalculationSystem.On_EntityDie -= OnEntityDie ;
			DamageCalculationSystem.On_EntityDealDamage -= OnEntityDealDamage ;
			DamageCalculationSystem.On_EntityTriggerCC -= OnEntityTriggerCC ;
			AttackManagerSystem.On_EntityCastSkilll -= OnEntityCastSkill ;
		}

		public override void 	Process(float deltaTime)
		{
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing)
			{
				// The check against zero means the timeout fires once: after it goes to zero or
				// below, this block no longer runs.
				if (battleDuration>0) 
				{	
					battleDuration -= deltaTime;
					if (battleDuration <= 0)
					{
						// Running out of time counts as a loss for the player's side.
						RotCoroutiner.StartCoroutine(LoseBattle()) ;
					}
				}
			}
		}

		public float GetDuration() {
			return this.battleDuration;
		}

		protected	virtual	void	OnEntityDie(Entity e)
		{
			// Deaths after the state leaves Processing are ignored, so if both last heroes die at
			// once, whichever event comes first decides the result.
			if (Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing)
			{
				return ;
			}
			Service.Get<PvpDamageManager>().UpdateHpPercent(e.Id, 0) ;
			switch (e.Group)
			{
			case EntityGroup.ALLY :
			{
				numberOfAlly -- ;
				// Counts come from Init, so an entity that joins a group later is not counted
				// here.
				if (numberOfAlly == 0)
				{
					RotCoroutiner.StartCoroutine(LoseBattle()) ;
					// Lose battle
				}
			}
			break ;
				
			case EntityGroup.ENEMY :
			{
				numberOfEnemy -- ;
				if (numberOfEnemy == 0)
				{
					RotCoroutiner.StartCoroutine(WinBattle()) ;
					// win battle
				}
			}
			break ;
			}
		}

		private	void	OnEntityDealDamage(int id, float damage)
		{
			Service.Get<PvpDamageManager>().AddDamage(id, damage);
		}

		private	void	OnEntityTriggerCC(int id)
		{
			Service.Get<PvpDamageManager>().AddCC(id);
		}

		private	void	OnEntityCastSkill(int id)
		{
			Service.Get<PvpDamageManager>().AddSkill(id) ;
		}

		protected virtual	IEnumerator LoseBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("PvP Lose");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(10, 1)) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch(EntityGroup.ENEMY);
			// The enemy victory animation plays for three seconds before health is saved and the
			// result is sent.
			yield return new WaitForSeconds(3f);
			SaveHpPercent();
			
			int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);

			// When a session ID is present the second-arena end signal is sent instead, and
			// elapsedFrames is not included.
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().sessionId))
			{
				Service.Get<SignalManager>().sendEndSecondArenaBattleSignal.Dispatch(Service.Get<GameStaticData>().sessionId, false);
			}
			else
			{
				Service.Get<SignalManager>().sendPvpEndSignal.Dispatch(false, Service.Get<GameStaticData>().battleID, elapsedFrames);
			}
		}

		protected virtual	IEnumerator WinBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End ;
			DLog.Log("PvP Win");
			Service.Get<PvpDamageManager>().SaveDuration(battleDuration) ;
			Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(9, 1)) ;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true) ;
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			// A win waits four seconds while the congratulations popup shows.
			yield return new WaitForSeconds(4f);
			SaveHpPercent();

			int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
			
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().sessionId))
			{
				Service.Get<SignalManager>().sendEndSecondArenaBattleSignal.Dispatch(Service.Get<GameStaticData>().sessionId, true);
			}
			else
			{
				Service.Get<SignalManager>().sendPvpEndSignal.Dispatch(true, Service.Get<GameStaticData>().battleID, elapsedFrames);
			}
		}
	}
}
