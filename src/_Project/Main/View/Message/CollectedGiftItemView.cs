/*
 * Shows one gift entry in a wrap-content list: OnShow activates it, sets the icon sprite to the
 * gift type's lowercase name and shows "x" followed by the value.
 */
using UnityEngine;
using rot.config;
using rot.main.datamanager;
using rot.net.model;
using rot.utils;

namespace rot.main.view
{
	public class CollectedGiftItemView : WrapContentItemView
	{
		public UISprite icon;
		public UILabel label;

		protected override void OnShow(WrapContentData data)
		{
			base.OnShow(data);
			NGUITools.SetActive(gameObject, true);
			SetValues(data);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void SetValues(WrapContentData data)
		{
			// Data must be a MessageGiftData; any other type casts to null and the next line
			// throws.
			MessageGiftData giftData = data as MessageGiftData;
			icon.spriteName = giftData.type.ToString().ToLower();
			label.text = "x " + giftData.value;
		}
	}
}
