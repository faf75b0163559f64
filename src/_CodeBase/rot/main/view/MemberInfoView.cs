/*
 * Represents one party-member slot. SetMember draws the hero's icon and frame and leaves the slot
 * masked and empty. Show binds a summoned entity, removes the mask once its model is loaded and
 * reads its maximum lifetime. After that, Update shows the remaining life as a bar fraction.
 */
using UnityEngine;
using System.Collections;
using Artemis;
using drataTo.Utils;
using strange.extensions.mediation.impl;
using rot.main.components;

namespace rot.main.view
{
	public class MemberInfoView : View
	{
		public UISprite icon;
		public UISprite quality;
		public UISlider bar;
		public GameObject mask;

		public int slot;

		/// <summary>
		/// -1 marks that no member is bound; OnUnsummon clears the slot only when the id matches.
		/// </summary>
		private int entityID;
		private float summonDuration;


		public void SetMember(HeroData data)
		{
			icon.spriteName = Utils.GetHeroIcon(data.HeroAdvanceStats, icon);
			quality.spriteName = Utils.GetHeroQualityBg (data.grade);
			Disable();
		}

		public void Show(int eID)
		{
			entityID = eID;
			Entity member = Core.Service.Get<EntityWorld>().GetEntity(entityID);
			StartCoroutine(DelayShow(member));
		}
		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void OnUnsummon(int id)
		{
			if (entityID == id)
			{
				Disable();
			}
		}

		void Disable()
		{
			entityID = -1;
			NGUITools.SetActive(mask, true);
			SetDurationBarValue(0);
		}
		void SetDurationBarValue(float percent)
		{
			bar.value = percent;
		}

		void Update()
		{
			Entity member = Core.Service.Get<EntityWorld>().GetEntity(entityID);
			if (member != null)
			{
				ai.MemberAIComponent memberAI = member.GetComponent<ai.MemberAIComponent>();
				if (memberAI != null)
				{
					// Example: a lifeTime of 6 with a summonDuration of 10 sets the bar to 0.6.
					SetDurationBarValue(memberAI.lifeTime / summonDuration);
				}
			}
		}

		IEnumerator DelayShow(Entity e)
		{
			// waiting for member's model is set and loaded
			while (!e.GetComponent<CharacterMediatorComponent>().HasInitModel()) yield return null;

			NGUITools.SetActive(mask, false);

			var mde = e.GetComponent<MemberDurationMediatorComponent>();
			summonDuration = mde.GetMaxLifeTime();
		}
	}
}
