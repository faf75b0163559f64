/*
 * Displays one passive-skill row. Show stores the passive, sets the owner hero's passive icon and
 * shows the stack label only for stackable passives. Update then refreshes the cooldown fill,
 * stack count and lock overlay every frame.
 */
using UnityEngine;
using rot.main.components;

namespace rot.main.view
{
	public class PassiveDisplayView : MonoBehaviour
	{
		public UISprite icon;
		public UISprite cdMask;
		public UILabel lbStack;
		public GameObject lockedObj;

		private thenewskill.PassiveRoutine passiveData;

		public void Show(thenewskill.PassiveRoutine passiveData)
		{
			NGUITools.SetActive(gameObject, true);
			this.passiveData=passiveData;
			icon.spriteName = Utils.GetPassiveSkillIcon (passiveData.self.GetComponent<CharacterMediatorComponent> ().heroData.HeroPassiveSkill, icon);
			NGUITools.SetActive(lbStack.gameObject,passiveData.GetMaxStack()>0);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void Update()
		{
			int stackCount = passiveData.GetStackCount();
			// Example: a current cooldown of 3 out of a max of 10 gives a fill of 0.3.
			var cdPercent = passiveData.GetCurrentCD () / passiveData.GetMaxCD ();
			cdMask.fillAmount = cdPercent;
			lbStack.text = stackCount > 0? stackCount.ToString():string.Empty;
			// SetActive runs only when the overlay disagrees with the state, meaning it is shown
			// while enabled or hidden while disabled.
			if (lockedObj.activeSelf == passiveData.IsEnable) {
				NGUITools.SetActive (lockedObj, !passiveData.IsEnable);
			}
		}
	}
}
