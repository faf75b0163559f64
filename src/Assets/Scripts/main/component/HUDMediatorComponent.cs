/*
 * Owns one character's pooled HUD object and forwards health, text, visibility and AI action
 * updates to its HUDView. The constructor spawns the HUD under the scene's configured root and
 * makes it follow the given pivot. It then initialises the view with the health values and bar
 * type. Remove hands the view its own removal and drops the reference. SetActive checks for that
 * null, while the other methods dereference view directly.
 */
using System;
using UnityEngine;

using drataTo.Utils.Core;
using Artemis.Interface;
using utils.hudtext;
using rot.main.view;
using rot.utils;

namespace rot.main.components
{
	public class HUDMediatorComponent : IComponent
	{
		HUDView view;

		public HUDMediatorComponent(HeroData data, GameObject character, float maxHealth, float curHealth, Transform pivot, HpBarType hpBarType = HpBarType.SMALL, Boolean isAlly=false)
		{			
			GameObject hudObject = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.HUDParentPrefab, MonoSingleton<HUDConfigInScene>.instance.Root);
			
			// Make sure some parameters are fixed
			hudObject.transform.localScale = Vector3.one;

			UIFollowTarget followTarget = hudObject.GetComponent<UIFollowTarget>();
			followTarget.target = pivot;

			// In PvP modes the follow target's disableAffectVisible is forced off, and that final
			// value is what Initialization receives below.
			if (Utils.IsPvpTypeMode())
			{
				followTarget.disableAffectVisible = false;
			}

			// Put the content in
			this.view = hudObject.GetComponent<HUDView>();
			this.view.Initialization(data, maxHealth, curHealth, hpBarType, isAlly, followTarget.disableAffectVisible);
		}

		//==============================================================================================================
		// HP Setter
		//==============================================================================================================
		public void ChangeHp(ChangeHpParameter param)
		{
			this.view.ChangeHp(param);
		}
		
		public void SetHpInit(float curHp, float maxHp )
		{
			this.view.ChangeHp(curHp, maxHp);
		}

		//==============================================================================================================
		// Notification
		//==============================================================================================================
		public void ShowEffectText(string effect, HUDTextInfo hudInfo)
		{
			this.view.NotifyEffect(effect, hudInfo);
		}

		public void ShowBlockMelee()
		{
			// Both block notices look up their HUDTextInfo by HUDTextType in the shared HUD config
			// and pair it with a fixed localized string.
			HUDTextInfo hudInfo = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.BLOCK_MELEE);
			this.view.NotifyEffect(LocalizationText.BLOCK_MELEE, hudInfo);
		}

		public void ShowBlockRange()
		{
			HUDTextInfo hudInfo = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.BLOCK_RANGE);
			this.view.NotifyEffect(LocalizationText.BLOCK_RANGE, hudInfo);
		}

		//==============================================================================================================
		// VISIBILITY
		//==============================================================================================================
		public void SetActive(bool active)
		{
			// Tolerates a call after Remove, when view is null.
			if (view != null)
			{
				view.SetActive(active);
			}
		}

		public void SetIsAlly(Boolean value)
		{
			view.SetIsAlly(value);
		}

		public void SetDisplayHp(bool val)
		{
			view.SetDisplayHpBar(val);
		}

		public void ForceAlwaysVisible()
		{
			// The UIFollowTarget read here sits on the view's own object, the same one the
			// constructor configured; after clearing its flag, false is handed to the view as
			// well.
			UIFollowTarget ufw = view.GetComponent<UIFollowTarget>();
			ufw.disableAffectVisible = false;
			view.ForceSetupUpdateVisible(false);
		}
		
		//==============================================================================================================
		// OFF
		//==============================================================================================================
		public void Remove()
		{
			view.Remove();
			// Once view is cleared, only SetActive may still be called on this component.
			view = null;
		}

		public void NotifyEnterAction(rot.main.ai.ActionName actionName)
		{
			// The damage-taken bar is hidden before the view is told about the new action.
			view.SetDisplayDamageTakenBar(false);
			view.NotifyEnterAction(actionName);
		}
		
		public void NotifyDamageTaken(float percent)
		{
			view.ChangeDamageTaken(percent);
		}

		public void NotifyExitAction(rot.main.ai.ActionName actionName)
		{
			view.NotifyExitAction();
		}
		
		public void NotifyActionCooldown(rot.main.ai.ActionName actionName, float cooldown)
		{
			view.NotifyCooldown(cooldown);
		}

		public void ShowEffectText (string effect, Color color, Color outlineColor, int size, float duration) 
		{}
	}
}
