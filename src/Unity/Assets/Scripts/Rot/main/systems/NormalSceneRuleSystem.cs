/*
 * Runs the rules of a normal battle scene. A start countdown moves the scene from Begin or
 * ChangeWave to Processing. Deaths of enemies, bosses, chests and the entity tagged "l" go to
 * virtual hooks, several of them empty here, and a count of living enemies decides when the portal
 * activates. The countdown stays idle until the battle-ready signal sets its length, and the
 * subscriptions made in the constructor are removed in UnloadContent.
 */
using System.Collections;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Localize;
using rot.main.components;
using rot.main.datamanager;
using rot.main.uicontroller.hud;
using rot.utils;
using UnityEngine;

namespace rot.main.systems {
	public class NormalSceneRuleSystem : EntitySystemWithTime {
		
		private const float START_DURATION = 1f;
		private const float PRE_START_THRESHOLD = 0.6f;
		/// <summary>
		/// Processing frames to wait after the enemy count reaches zero before the portal
		/// activates.
		/// </summary>
		private const int DEFAULT_DELAY_ACTIVATE_COUNT = 30;

		/// <summary>
		/// Id of the blackboard's MainCharacter at construction; stays 0 if there is none.
		/// </summary>
		protected int leaderID;
		protected int numberOfEnemy;
		protected float duration;
		/// <summary>
		/// Counts Process calls made while in Processing, not seconds.
		/// </summary>
		protected int elapsedFrames;

		private float startDuration;
		private int delayActivateCount;

		public NormalSceneRuleSystem(bool subscribeSimTime)
			: base(subscribeSimTime) {
			Service.Get<GameModeData>().RuleSystem = this;
			Entity mainHero = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
			if (mainHero != null) {
				leaderID = mainHero.Id;
			}

			DamageCalculationSystem.On_EntityDie += OnEntityDie;
			SpawnMonsterSystem.On_EntitySpawn += OnEnemySpawn;

			Service.Get<GameStaticData>().gameCurState = GameSceneState.Begin;
			// int.MaxValue keeps the countdown from finishing until TriggerStart sets a real
			// length.
			startDuration = int.MaxValue;
			elapsedFrames = 0;
			// -1 means no portal countdown is running.
			delayActivateCount = -1;

			Service.Get<SignalManager>().onBattleReadySignal.AddListener(TriggerStart);
			Service.Get<SignalManager>().onSummonSubordinateMonsterSignal.AddListener(OnSummonSubordinate);
		}

		public ICallback SystemCallback { get; set; }

		/// <summary>
		/// The death and spawn events are static, so their handlers are removed here to stop an
		/// unloaded system from reacting.
		/// </summary>
		public override void UnloadContent() {
			base.UnloadContent();
			DamageCalculationSystem.On_EntityDie -= OnEntityDie;
			SpawnMonsterSystem.On_EntitySpawn -= OnEnemySpawn;

			Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(TriggerStart);
			Service.Get<SignalManager>().onSummonSubordinateMonsterSignal.RemoveListener(OnSummonSubordinate);
		}

		public override void Process(float deltaTime) {
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Begin || Service.Get<GameStaticData>().gameCurState == GameSceneState.ChangeWave) {
				ProcessStart(deltaTime);
			}

			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing) {
				elapsedFrames++;

				// After the count hits zero this waits 30 Processing frames. An enemy appearing
				// meanwhile cancels it, and the portal activates only on reaching 0 with no
				// enemies.
				if (delayActivateCount > 0) {
					delayActivateCount--;
					if (numberOfEnemy > 0) {
						delayActivateCount = -1;
					}
					if (delayActivateCount == 0 && numberOfEnemy == 0) {
						ActivatePortal();
						DLog.Log("Clear scene");
					}
				}
			}
		}

		public float GetDuration() {
			return duration;
		}

		public int GetElapsedFrames(bool isCapMaxFrames = false) {
			if (isCapMaxFrames) {
				int maxElapsedFrames = GetMaxFrames();
				return elapsedFrames > maxElapsedFrames ? maxElapsedFrames : elapsedFrames;
			}
			return elapsedFrames;
		}

		public int GetMaxFrames() {
			// Dungeon time divided by the default frame delta, truncated; e.g. 120 / 0.02 gives
			// 6000 frames.
			return (int)(Service.Get<DungeonData>().CurrentDungeon.time / Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime);
		}

		public virtual bool IsChangeWaveEnableInput() {
			return false;
		}

		protected virtual void OnEntityDie(Entity e) {
			// Deaths outside Processing are ignored, including during the start countdown.
			if (Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing) {
				return;
			}

			if (e.Group.Equals("e")) {
				// A boss death (tag "b") leaves numberOfEnemy unchanged, and so does a chest,
				// which is handled on its own.
				if ((e.Tag != null) && (e.Tag == "b")) {
					OnEnemyDie(e, true);
				} else {
					if (e.HasComponent<ChestComponent>()) {
						OnDestroyChest(e);
						return;
					}

					OnEnemyDie(e, false);

					numberOfEnemy--;	
					if (numberOfEnemy == 0) {
						delayActivateCount = DEFAULT_DELAY_ACTIVATE_COUNT;
					}
				}
			} else if ((e.Tag != null) && (e.Tag == "l")) {
				RotCoroutiner.StartCoroutine(LoseBattle());
			}
		}

		protected virtual void OnEnemySpawn() { }

		/// <summary>
		/// SystemCallback must be set before a boss dies, since it is called here directly.
		/// </summary>
		protected virtual void OnEnemyDie(Entity e, bool isBoss) {
			if (isBoss) {
				SystemCallback.Callback(ActionType.END_BATTLE, null);
				Service.Get<SignalManager>().decayBossCorpseSignal.Dispatch();
				Service.Get<SignalManager>().killAllEnemySignal.Dispatch();
				RotCoroutiner.StartCoroutine(WinBattle());
			}
		}

		/// <summary>
		/// Summons are the only thing that raises numberOfEnemy here; OnEnemySpawn is empty unless
		/// overridden.
		/// </summary>
		protected virtual void OnSummonSubordinate(Entity e) {
			numberOfEnemy++;
		}

		protected virtual void OnDestroyChest(Entity e) {
			if (e.HasComponent<ChestComponent>()) {
				Vector3 chestPos = e.GetComponent<TransformComponent>().absolutePosWorldView;
				ChestComponent chest = e.GetComponent<ChestComponent>();
				Service.Get<SignalManager>().dropItemSignal.Dispatch(chestPos, chest.item);
				Service.Get<TemporaryCollectedRewardData>().AddChest(chest.id);
			}
		}

		protected virtual void ActivatePortal() { }

		protected virtual void DeactivatePortal() { }

		protected virtual IEnumerator WinBattle() {
			yield return null;
		}

		protected virtual IEnumerator LoseBattle() {
			yield return null;
		}

		protected virtual void ProcessStart(float deltaTime) {
			if (startDuration > 0) {
				startDuration -= deltaTime;
				// The start effect fires on the frame the countdown crosses 0.6. From 1.0 with
				// deltaTime 0.5 it drops to 0.5 and fires; on the next frame it reaches 0,
				// Processing begins and disableAISignal is dispatched with false.
				if (startDuration <= PRE_START_THRESHOLD && startDuration + deltaTime > PRE_START_THRESHOLD) {
					Service.Get<SignalManager>().uiTriggerStartEffectSignal.Dispatch();
				}
				if (startDuration <= 0) {
					Service.Get<GameStaticData>().gameCurState = GameSceneState.Processing;
					Service.Get<SignalManager>().disableAISignal.Dispatch(false);
				}
			}
		}

		private void TriggerStart() {
			// Begin gets the full 1 s countdown and ChangeWave gets 0.75 s; any other state leaves
			// startDuration unchanged.
			switch (Service.Get<GameStaticData>().gameCurState) {
				case GameSceneState.Begin:
					startDuration = START_DURATION;
					break;
				case GameSceneState.ChangeWave:
					startDuration = START_DURATION * 0.75f;
					break;
			}
		}
	}
}
