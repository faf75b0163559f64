/*
 * Holds one character's animation state machine, its state objects, and the flags and counters
 * other code sets to request changes. The constructor registers the legal transitions and enters
 * IdleState. SetState only goes through for a caller passing
 * CharacterStateMachineSystem.SystemKey. The attack, die, revive, force-break and victory triggers
 * are public fields that this class never reads. Stun, freeze and knockback are counted per type
 * in animLock and in total in stunLock. currentAnimLock names the lock to show, with freeze ranked
 * above knockback and knockback above stun. updateAnimLockTrigger is raised when an Add or a
 * release fallback changes it.
 */
using System;

using drataTo.Utils.Core;
using drataTo.Utils.State;

using Action = System.Action;

using Artemis.Interface;
using UnityEngine;

using rot.main.skill;
using rot.main.characterstate.state;
using rot.main.systems;

namespace rot.main.components
{
	public class CharacterStateMachineComponent : IComponent
	{
		//==============================================================================================================
		// STATE VARIABLES
		//==============================================================================================================

		public IdleState idleState;
		public MovingState movingState;
		public AttackState attackState;
		public AttackEndingState attackEndingState;
		public DieState dieState;
		public StunState stunState;
		public VictoryState victoryState;
		
		/// <summary>
		/// Reached from outside only through CurrentState, SetState and
		/// IsLegalTransitionIgnoreCondition.
		/// </summary>
		private StateMachine stateMachine;

		//==============================================================================================================
		// ATTACKING VARIABLES
		//==============================================================================================================
		public Boolean attackTrigger;
		public int attackID { get; set; }
		public SkillRoutine attackSkill;
		public float attackTimeout;
		/// <summary>
		/// Falls back to 1 when no skill is assigned, otherwise the skill's own value.
		/// </summary>
		public float attackSpeed { get { return attackSkill == null ? 1f : attackSkill.GetAttackSpeed(); } }
		//==============================================================================================================
		// MOVING VARIABLES
		//==============================================================================================================
		public Boolean movingFlag { get; private set; }
		/// <summary>
		/// How long one TurnOnMovingFlag call keeps movingFlag true, in the same units as the
		/// deltaTime given to UpdateMovingFlag.
		/// </summary>
		private float movingFlagOnDefaultDuration = 0.06f;
		public float movingFlagOnCountdown;

		//==============================================================================================================
		// DIE VARIABLES
		//==============================================================================================================
		public Boolean dieTrigger;

		//==============================================================================================================
		// REVIVE VARIABLES
		//==============================================================================================================
		public Boolean reviveTrigger;

		//==============================================================================================================
		// FORCE BREAK ATTACK VARIABLES
		//==============================================================================================================
		public bool forceBreakAttackTrigger;

		//==============================================================================================================
		// VICTORY VARIABLES
		//==============================================================================================================
		public bool victoryTrigger;
		public float victoryTimeout;
		public float victoryCountdown;

		//==============================================================================================================
		// ANIM LOCKING MANAGEMENT
		//==============================================================================================================
		public int stunLock { get; set; }
		/// <summary>
		/// One counter per lock type, indexed by casting stunIDCode; the constructor sizes it to 4.
		/// </summary>
		public int[] animLock;

		/// <summary>
		/// Written only when a knockback becomes the shown lock, so a knockback added during a
		/// freeze keeps the previous duration.
		/// </summary>
		public float knockbackDuration;
		public stunIDCode currentAnimLock;

		public bool updateAnimLockTrigger;

		//==============================================================================================================
		// RUN ANIM BEHIT ONLY
		//==============================================================================================================

		public bool runAnimBehitOnly;
		public float runAnimBehitOnlyDuration;

		//==============================================================================================================
		// SETUP
		//==============================================================================================================
		public CharacterStateMachineComponent()
		{
			stateMachine = new StateMachine();

			// States
			idleState = new IdleState();
			movingState = new MovingState();
			attackState = new AttackState();
			attackEndingState = new AttackEndingState();
			dieState = new DieState();
			stunState = new StunState();
			victoryState = new VictoryState();

			// Transitions
			stateMachine.SetLegalTransition<IdleState>();

			// Idle and Moving can start an attack or die directly.
			stateMachine.SetLegalTransition<IdleState, MovingState>();
			stateMachine.SetLegalTransition<IdleState, AttackState>();
			stateMachine.SetLegalTransition<IdleState, DieState>();

			stateMachine.SetLegalTransition<MovingState, IdleState>();
			stateMachine.SetLegalTransition<MovingState, AttackState>();
			stateMachine.SetLegalTransition<MovingState, DieState>();

			// Attack can only go to AttackEnding, Die or Stun, so leaving an attack for Idle or
			// Moving needs AttackEnding or Stun in between.
			stateMachine.SetLegalTransition<AttackState, AttackEndingState>();
			stateMachine.SetLegalTransition<AttackState, DieState>();

			// AttackEnding can chain straight back into AttackState for the next attack.
			stateMachine.SetLegalTransition<AttackEndingState, AttackState>();
			stateMachine.SetLegalTransition<AttackEndingState, IdleState>();
			stateMachine.SetLegalTransition<AttackEndingState, MovingState>();
			stateMachine.SetLegalTransition<AttackEndingState, DieState>();

			//####################################################################
			// STUNNED
			//####################################################################
			stateMachine.SetLegalTransition<IdleState, StunState>();
			stateMachine.SetLegalTransition<MovingState, StunState>();
			stateMachine.SetLegalTransition<AttackState, StunState>();
			stateMachine.SetLegalTransition<AttackEndingState, StunState>();

			// Stun exits only to Idle or Die, so a stunned character passes through Idle before
			// moving or attacking again.
			stateMachine.SetLegalTransition<StunState, IdleState>();
			stateMachine.SetLegalTransition<StunState, DieState>();

			//####################################################################
			// VICTORY
			//####################################################################
			// we can exit victory state to idle state as a safety net
			stateMachine.SetLegalTransition<IdleState, VictoryState>();
			// Victory is entered only from Idle or Moving; Attack, AttackEnding and Stun have no
			// registered edge into it.
			stateMachine.SetLegalTransition<MovingState, VictoryState>();
						
			stateMachine.SetLegalTransition<VictoryState, IdleState>();
			stateMachine.SetLegalTransition<VictoryState, MovingState>();
			stateMachine.SetLegalTransition<VictoryState, AttackState>();
			stateMachine.SetLegalTransition<VictoryState, DieState>();
			stateMachine.SetLegalTransition<VictoryState, StunState>();

			//####################################################################
			// RESET / REVIVE
			//####################################################################
			stateMachine.SetLegalTransition<DieState, IdleState>();
			

			// INIT IDLE STATE
			stateMachine.SetState(idleState);
			attackTrigger = false;
			movingFlag = false;
			attackTimeout = 0f;
			dieTrigger = false;
			stunLock = 0;
			// Four slots, one per lock type listed in the comment above IsImmobileStatus.
			animLock = new int[4];
			updateAnimLockTrigger = false;
		}

		public void TurnOnMovingFlag()
		{
			movingFlag = true;
			// Each call renews the countdown, so the flag stays on only while this is called again
			// within 0.06 of the last call.
			movingFlagOnCountdown = movingFlagOnDefaultDuration;
		}
		
		public void UpdateMovingFlag(float deltaTime)
		{
			if(movingFlagOnCountdown > 0)
			{
				// Example at deltaTime 0.0167: 0.06 drops to 0.0433, 0.0267, 0.01 and then
				// -0.0067, so without a renewal the flag turns off on the fourth update.
				movingFlagOnCountdown -= deltaTime;
			
				if(movingFlagOnCountdown <= 0)
				{
					movingFlag = false;
				}
			}
		}
		
		public Boolean IsLegalTransitionIgnoreCondition(IState state)
		{
			// Asks only whether the edge from the current state is registered; nothing changes and
			// no key is needed.
			return stateMachine.IsLegalTransition(state);
		}

		public IState CurrentState
		{
			get { return stateMachine.CurrentState; }
		}

		//only system level can call this function atm
		public Boolean SetState(IState state, int systemKey = 0 )
		{
			// A missing or wrong key returns false without touching the machine; otherwise the
			// result is whatever StateMachine.SetState reports.
			if (systemKey != CharacterStateMachineSystem.SystemKey) return false;
			return stateMachine.SetState(state);
		}
		
		/***********************************************************************/
		/*  Anim Locking system. Contain 4 type of lock
		 *  type0 : NoLockCount - This is generic count not used at anywhere yet
		 *  type1 : FreezedLockCount - Lock the action stop anything include CD of the skill
		 *  type2 : KnockbackLockCount - Similar to freeze instead that no forcebreak of attack pattern.
		 *  type3 : StunnedLockCount - Stop the action movement etc. Attack remains uninterupted
		 */
		public bool IsImmobileStatus()
		{
			// Knockback counts do not make the character immobile here; only stun or freeze counts
			// above zero do.
			return animLock[(int) stunIDCode.stun] > 0 ||	//count type 3
					animLock[(int) stunIDCode.freeze] > 0;	//count type 1
		}

		public void AddStunStatus()
		{
			// stunLock totals every stun, freeze and knockback entry, while animLock counts each
			// type separately.
			stunLock++;
			animLock[(int) stunIDCode.stun]++;

			// A stun becomes the shown lock only when no freeze or knockback is shown; a stun
			// added during a freeze leaves currentAnimLock at freeze.
			if (currentAnimLock != stunIDCode.freeze && currentAnimLock != stunIDCode.knock)
			{
				currentAnimLock = stunIDCode.stun;
				updateAnimLockTrigger = true;
			}
		}
		
		public void AddFreezeStatus()
		{
			stunLock++;
			animLock[(int) stunIDCode.freeze]++;
			
			// Freeze outranks every other lock, so it always takes over and raises the update
			// trigger.
			currentAnimLock = stunIDCode.freeze;
			updateAnimLockTrigger = true;
		}

		public void AddKnockbackStatus(float duration)
		{
			stunLock++;
			animLock[(int) stunIDCode.knock]++;
			// A knockback replaces a shown stun or none, but never a shown freeze.
			if (currentAnimLock != stunIDCode.freeze)
			{
				currentAnimLock = stunIDCode.knock;
				updateAnimLockTrigger = true;
				knockbackDuration = duration;
			}
		}

		public void AddKnockbackStatusWithNoStateChange(float duration)
		{
			// Sets only the hit-reaction flags; no counter or currentAnimLock changes.
			runAnimBehitOnly = true;
			runAnimBehitOnlyDuration = duration;
		}

		public void ReleaseStunStatus()
		{
			stunLock--;
			animLock[(int) stunIDCode.stun]--;
			// The shown lock resets only when no entries of any type remain; otherwise it is left
			// as it is.
			if (stunLock <= 0 )
				currentAnimLock = stunIDCode.none;
		}

		public void ReleaseFreezeStatus()
		{
			stunLock--;
			animLock[(int) stunIDCode.freeze]--;
			// Falls back from freeze to stun only when the last freeze is gone and stuns remain.
			// Example: one freeze and one stun give stunLock 2. Releasing the freeze leaves
			// stunLock 1 with stun 1, so currentAnimLock becomes stun.
			if (currentAnimLock == stunIDCode.freeze && animLock[(int) stunIDCode.freeze] <= 0 && animLock[(int) stunIDCode.stun] > 0)
			{
				currentAnimLock = stunIDCode.stun;
				updateAnimLockTrigger = true;
			}
			// Checked after the fallback, so when nothing is left at all the lock ends as none.
			if (stunLock <= 0)
				currentAnimLock = stunIDCode.none;
		}

		public void ReleaseKnockbackStatus()
		{
			stunLock--;
			animLock[(int) stunIDCode.knock]--;
			// Checked first, so when nothing remains the knockback fallback below is skipped.
			if (stunLock <= 0)
				currentAnimLock = stunIDCode.none;
			// A shown knockback falls back to freeze before stun. Example: a stun and then a
			// knockback give stunLock 2 with knock shown. Releasing the knockback leaves stunLock
			// 1 and stun 1, so stun is shown again.
			if (currentAnimLock == stunIDCode.knock)
			{
				if (animLock[(int) stunIDCode.freeze] > 0)
				{
					currentAnimLock = stunIDCode.freeze;
					updateAnimLockTrigger = true;
				}
				else if (animLock[(int) stunIDCode.stun] > 0)
				{
					currentAnimLock = stunIDCode.stun;
					updateAnimLockTrigger = true;
				}
			}
		}
	}
}
