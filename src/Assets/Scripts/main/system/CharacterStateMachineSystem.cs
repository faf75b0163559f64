using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.characterstate.state;

namespace rot.main.systems
{
	// Moves each character's state machine on from the triggers and flags that the battle systems set on
	// CharacterStateMachineComponent (die, revive, victory, stun/freeze/knockback locks, attack, moving),
	// and plays the matching animation through the character's mediator.
	public class CharacterStateMachineSystem : EntityProcessingSystemWithTime
	{
		// only this system may change a character's state (CharacterStateMachineComponent.SetState checks it)
		public const int SystemKey = 6;

		public CharacterStateMachineSystem(bool subscribeSimTime)
			: base(Aspect.All(typeof(CharacterStateMachineComponent)), subscribeSimTime)
		{
		}

		public override void Process(Entity entity, float deltaTime)
		{
			CharacterStateMachineComponent smc = entity.GetComponent<CharacterStateMachineComponent>();
			CharacterMediatorComponent mediator = entity.GetComponent<CharacterMediatorComponent>();

			if (smc.dieTrigger)
			{
				smc.dieTrigger = false;
				smc.attackTrigger = false;
				if (Set(smc, smc.dieState) && mediator != null) mediator.SetDieAnim();
				return;
			}
			if (smc.CurrentState is DieState)
			{
				if (smc.reviveTrigger)
				{
					smc.reviveTrigger = false;
					if (Set(smc, smc.idleState) && mediator != null) mediator.ForceIdleAnim();
				}
				return;
			}
			smc.reviveTrigger = false;

			if (smc.victoryTrigger)
			{
				smc.victoryTrigger = false;
				if (Set(smc, smc.victoryState))
				{
					smc.victoryCountdown = smc.victoryTimeout;
					if (mediator != null) mediator.SetVictoryAnim();
				}
			}

			if (smc.runAnimBehitOnly)
			{
				smc.runAnimBehitOnly = false;
				if (mediator != null) mediator.SetHitAnim(smc.runAnimBehitOnlyDuration);
			}

			// stun, freeze, knockback
			if (smc.stunLock > 0)
			{
				if (!(smc.CurrentState is StunState))
				{
					if (Set(smc, smc.stunState)) smc.updateAnimLockTrigger = true;
				}
				if (smc.updateAnimLockTrigger && smc.CurrentState is StunState)
				{
					smc.updateAnimLockTrigger = false;
					if (mediator != null)
					{
						switch (smc.currentAnimLock)
						{
							case stunIDCode.freeze: mediator.SetFreezeAnim(); break;
							case stunIDCode.knock: mediator.SetHitAnim(smc.knockbackDuration); break;
							default: mediator.SetStunAnim(); break;
						}
					}
				}
				if (smc.CurrentState is StunState)
				{
					return;
				}
			}
			else if (smc.CurrentState is StunState)
			{
				smc.updateAnimLockTrigger = false;
				ToIdle(smc, mediator);
			}

			if (smc.forceBreakAttackTrigger)
			{
				smc.forceBreakAttackTrigger = false;
				smc.attackTrigger = false;
				if (smc.CurrentState is AttackState)
				{
					Set(smc, smc.attackEndingState);
				}
			}

			if (smc.attackTrigger && Set(smc, smc.attackState))
			{
				smc.attackTrigger = false;
				if (mediator != null)
				{
					mediator.SetAttackSpeed(smc.attackSpeed);
					mediator.SetAttackAnim(smc.attackID);
				}
				return;
			}

			if (smc.CurrentState is AttackState)
			{
				smc.attackTimeout -= deltaTime;
				bool skillRunning = smc.attackSkill != null && smc.attackSkill.IsActive;
				if (smc.attackTimeout <= 0f && !skillRunning)
				{
					Set(smc, smc.attackEndingState);
				}
				return;
			}

			if (smc.CurrentState is AttackEndingState)
			{
				smc.attackSkill = null;
				if (smc.movingFlag)
				{
					if (Set(smc, smc.movingState) && mediator != null) mediator.SetMovingAnim();
				}
				else
				{
					ToIdle(smc, mediator);
				}
				return;
			}

			if (smc.CurrentState is VictoryState)
			{
				if (smc.victoryCountdown > 0f)
				{
					smc.victoryCountdown -= deltaTime;
					return;
				}
			}

			if (smc.movingFlag)
			{
				if (!(smc.CurrentState is MovingState) && Set(smc, smc.movingState) && mediator != null)
				{
					mediator.SetMovingAnim();
				}
			}
			else if (smc.CurrentState is MovingState || smc.CurrentState is VictoryState)
			{
				ToIdle(smc, mediator);
			}
		}

		private static bool Set(CharacterStateMachineComponent smc, drataTo.Utils.State.IState state)
		{
			return smc.SetState(state, SystemKey);
		}

		private static void ToIdle(CharacterStateMachineComponent smc, CharacterMediatorComponent mediator)
		{
			if (Set(smc, smc.idleState) && mediator != null)
			{
				mediator.SetIdleAnim();
			}
		}
	}
}
