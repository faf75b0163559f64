/*
 * A selectable reward card. Init caches the position and rotation tweens and the background
 * sprite, and must run before the other methods. SetCard fills the name, grade star and icon by
 * item type. SetFaceDown hides the children and shows the flash. Flip rotates the card and turns
 * it face up midway. Clicks dispatch the card's ID through clickSignal once EnableSelection has
 * turned on the collider.
 */
using UnityEngine;
using System.Collections;
using System;
using strange.extensions.signal.impl;
using rot.net.model;

namespace rot.main.view
{
	public class RewardCardView : strange.extensions.mediation.impl.View
	{
		/// <summary>
		/// Carries the card's ID to listeners; within this class only ClickOnCard dispatches it.
		/// </summary>
		public Signal<int> clickSignal = new Signal<int>();

		public int ID { get; set; }
		
		public UILabel nameField;
		public UISprite iconSprite;
		public UISprite starSprite;
		public GameObject flashObj;
		
		private TweenPosition tweenPosition;
		private TweenRotation tweenRotation;
		private UISprite background;
		
		internal void Init()
		{
			tweenPosition = GetComponent<TweenPosition> ();
			tweenRotation = GetComponent<TweenRotation> ();
			background = GetComponent<UISprite> ();
		}

		internal void ClickOnCard()
		{
			clickSignal.Dispatch(ID);
		}

		public void SetCard(ItemInfo item)
		{
			// Item types not listed here leave the card's previous name and icon unchanged.
			switch(item.type)
			{
			case ItemInfo.Type.Hero:
				// A temporary level-1 hero is built only to read its stats for the name, grade and
				// icon.
				HeroData heroData = new HeroData(item.GetConfigId(), 1, 0);
				SetInfos(Utils.GetHeroFullName(heroData.HeroAdvanceStats), heroData.HeroAdvanceStats.grade);
				iconSprite.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, iconSprite);
				break;
				
			case ItemInfo.Type.Scroll:
				SetInfos(Utils.GetScrollFullName(item.GetConfigId()), 0);
				iconSprite.spriteName = Utils.GetScrollIcon(item.GetConfigId(), iconSprite);
				break;
				
			case ItemInfo.Type.Equipment:
				EquipmentData equipmentData = new EquipmentData(item.GetEquipmentConfigId(), 0, 0);
				SetInfos(Utils.GetEquipmentName(equipmentData.GetConfigId()), equipmentData.GetGrade());
				iconSprite.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), iconSprite);
				break;
				
			case ItemInfo.Type.Gold:
				int goldFactor = 1;
				// Gold shows its amount as the name, with the star sprite "star0".
				SetInfos((item.quantity*goldFactor).ToString(), 0);
				iconSprite.spriteName = Utils.GetGoldChest(iconSprite);
				break;
				
			case ItemInfo.Type.SocketGem:
				GemData gemData = new GemData(item.GetConfigId(), 0);
				SetInfos(Utils.GetSocketGemName(gemData.stats), gemData.stats.grade);
				iconSprite.spriteName = Utils.GetSocketGemIcon(gemData.stats, iconSprite);
				break;
			}
		}

		private void SetInfos(string name, int star)
		{
			nameField.text = name;
			// The star count selects the sprite, so grade 3 gives "star3", then it is resized to
			// its native size.
			starSprite.spriteName = "star" + star;
			starSprite.MakePixelPerfect();
		}
		
		public void SetFaceDown()
		{
			SetActiveAllChild(false);
			flashObj.SetActive(true);
			background.spriteName = "card-bg";
		}
		
		public void SetFaceUp()
		{
			background.spriteName = "card-fg";
			// Turning face up disables the collider, so a revealed card takes no clicks until
			// EnableSelection runs.
			collider.enabled = false;
			SetActiveAllChild(true);
		}

		public void EnableSelection()
		{
			collider.enabled = true;
		}
		
		/// <summary>
		/// Rewinds before playing, so the card starts from the given position after the given
		/// delay.
		/// </summary>
		public void PlayTweenPosition(Vector3 from, Vector3 to, float delay, float duration)
		{
			tweenPosition.from = from;
			tweenPosition.to = to;
			tweenPosition.delay = delay;
			tweenPosition.duration = duration;
			tweenPosition.ResetToBeginning();
			tweenPosition.PlayForward();
		}
		
		public IEnumerator Flip()
		{
			tweenRotation.ResetToBeginning();
			tweenRotation.PlayForward();
			// The face is swapped halfway through the rotation: with a 0.6 s tween it appears at
			// 0.3 s while the rotation continues.
			yield return new WaitForSeconds(tweenRotation.duration/2f);
			SetFaceUp();
		}
		
		private void SetActiveAllChild(bool value)
		{
			for(int i=0; i<transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.SetActive(value);
			}
		}
	}
}
