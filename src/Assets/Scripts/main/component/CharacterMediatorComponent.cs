/*
 * Mediates between game code and a CharacterView for one character, holding its HeroData and an
 * optional pooled running-trail effect. Both constructors build the view through Initialization.
 * One takes position and facing from a TransformComponent and passes that component along; the
 * other takes them directly and passes null. Nearly every method casts the inherited view to
 * CharacterView and forwards the call, so those casts throw if view holds another View type.
 * DestroyGameObject detaches the aura and the trail before the base class destroys the view.
 */
using System;
using UnityEngine;

namespace rot.main.components
{
	public class CharacterMediatorComponent : ObjectMediatorComponent
	{
		public HeroData heroData;
		public GameObject runningTrailEffect;
		
		public CharacterMediatorComponent(HeroData heroData, GameObject prefab, TransformComponent trans)
		{
			Initialization(heroData, prefab, trans.absolutePosWorldView, trans.forward, trans);
		}

		public CharacterMediatorComponent(HeroData heroData, GameObject prefab, Vector3 absPosWorldView, Vector3 dir)
		{
			Initialization(heroData, prefab, absPosWorldView, dir, null);
		}

		private void Initialization(HeroData heroData, GameObject prefab, Vector3 pos, Vector3 dir, TransformComponent trans)
		{
			this.heroData = heroData;
			this.view = new CharacterView(heroData, prefab, pos, dir, trans);
		}

		public GameObject GetGameObject()
		{
			return view.GetGameObject();
		}
		
		public bool HasInitModel()
		{
			// Uses an is-check, so it returns false instead of throwing when view is not a
			// CharacterView.
			return view is CharacterView && (view as CharacterView).HasInitModel();
		}

		public override void DestroyGameObject()
		{
			// Cleanup runs before base.DestroyGameObject, so the trail goes back to ObjectPool
			// while the view's object it was spawned under still exists.
			DetachCharacterAura();
			DetachRunningTrail();
			base.DestroyGameObject();
		}
		
		public Boolean isCharacterLoaded()
		{
			return ((CharacterView)this.view).isCharacterLoaded;
		}
		
		public void SetIdleAnim()
		{
			((CharacterView)this.view).SetIdleAnim();
		}

		public void ForceIdleAnim()
		{
			((CharacterView)this.view).ForceIdleAnim();
		}
		
		public void SetAttackAnim(int AttackId)
		{
			((CharacterView)this.view).SetAttack(AttackId);
		}

		public void SetMovingAnim()
		{
			((CharacterView) this.view).SetMovingAnim();
		}

		public void SetDieAnim()
		{
			((CharacterView)this.view).SetDieAnim();
		}

		public void SetAttackSpeed(float speed)
		{
			((CharacterView)this.view).SetAttackSpeed(speed);
		}
		
		public void SetBaseMovingAnimSpeedValue(float baseSpeed)
		{
			((CharacterView)this.view).SetBaseMovingAnimSpeedValue(baseSpeed);
		}

		public void SetStartMovingAnimSpeedValue(float startSpeed)
		{
			((CharacterView)this.view).SetStartMovingAnimSpeedValue(startSpeed);
		}

		public void SetMovingAnimSpeed(float speed)
		{
			((CharacterView)this.view).SetMovingSpeed(speed);
		}
		
		public void SetStunAnim()
		{
			((CharacterView)this.view).SetStunAnim();
		}

		public void SetFreezeAnim()
		{
			((CharacterView)this.view).SetFreezeAnim();
		}

		public void SetHitAnim(float duration)
		{
			((CharacterView)this.view).SetHitAnim(duration);
		}

		public void SetVictoryAnim()
		{
			((CharacterView)this.view).SetVictoryAnim();
		}
		
		public bool IsPlaying()
		{
			return ((CharacterView)view).IsPlaying();
		}

		public GameObject GetCharacterObject()
		{
			return ((CharacterView)view).GetCharacterObject();
		}
		#region character aura
		public void AttachChatacterAura(string auraEffectPath)
		{
			((CharacterView)view).AttachCharacterAura(auraEffectPath);
		}
		public void DetachCharacterAura()
		{
			((CharacterView)view).DetachCharacterAura();
		}
		#endregion
		
		#region running trail
		public void AttachRunningTrail(string effect)
		{
			// A null or empty path spawns nothing and leaves any current trail as it is.
			if(!String.IsNullOrEmpty(effect))
			{
				runningTrailEffect = ObjectPool.SpawnEffect(effect, view.GetGameObject().transform);
				// Raises the effect 0.4 units on its local y axis from where it was spawned.
				runningTrailEffect.transform.localPosition += new Vector3(0, 0.4f, 0);
			}
		}
		public void DetachRunningTrail()
		{
			if(runningTrailEffect != null)
			{
				ObjectPool.Recycle(runningTrailEffect);
				// Clearing the reference makes repeat calls do nothing and makes
				// HaveRunningTrailEffect return false.
				runningTrailEffect = null;
			}
		}
		public Boolean HaveRunningTrailEffect()
		{
			return runningTrailEffect != null;
		}
		#endregion
	}


}
