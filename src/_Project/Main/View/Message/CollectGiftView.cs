/*
 * Shows a popup listing received gifts. Show returns early with the popup hidden when the list is
 * empty. Otherwise it sets the texts and button visibility, merges duplicate gifts into data,
 * fills reusable item views and resizes the background to fit them. Item views are created on
 * demand and kept across calls, and surplus ones are hidden rather than destroyed. Closing with
 * the OK button, or with the mask when no button is shown, hides the popup and runs the stored
 * callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using rot.net.model;
using rot.config;
using rot.utils;
using drataTo.Utils;

namespace rot.main.view
{
	public class CollectGiftView : BasePopup
	{
		public UILabel title;
		public UILabel note;
		public GameObject mask;
		public GameObject btnOK;
		public UITable table;
		public UITable botTable;
		public UIWidget bg;
		/// <summary>
		/// Extra background height added under the lowest item, with the next two added only when a
		/// note or the button is present.
		/// </summary>
		public int bottomOffset;
		public int bottomOffsetWithNote;
		public int bottomOffsetWithBtn;
		GameObject prefab;
		EventDelegate callback;
		List<GiftInfo> data = new List<GiftInfo>();
		List<ReciveGiftItemView> itemViews = new List<ReciveGiftItemView>();

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(mask).onClick += MaskClose;
			UIEventListener.Get(btnOK).onClick += Close;
			prefab = Resources.Load("GUIPrefabs/Message/CollectGiftItem") as GameObject;
		}

		internal void Show(CollectGiftParameter param)
		{
			if (param.gifts.Count == 0)
			{
				// An empty gift list hides the popup without touching the callback or texts.
				NGUITools.SetActive(gameObject, false);
				return;
			}
			//Btn
			NGUITools.SetActive(btnOK, param.hasBtn);
			NGUITools.SetActive(gameObject, true);
			//Callback
			callback = param.callback;
			//Text
			title.text = param.titleText;
			note.text = param.noteText;
			//Gifts
			GetGifts(param.gifts);
			ShowData();
			Resize();
		}

		void ShowData()
		{
			// Loops over the larger count so surplus views get hidden. For example, 3 views and 5
			// gifts creates 2 new views, while 5 views and 2 gifts hides the last 3.
			int count = itemViews.Count > data.Count ? itemViews.Count : data.Count;
			for (int i = 0; i < count; i++)
			{
				if (i + 1 > itemViews.Count)
				{
					GameObject item = NGUITools.AddChild(table.gameObject, prefab);
					itemViews.Add(item.GetComponent<ReciveGiftItemView>());
				}
				if (i < data.Count)
					itemViews[i].Show(data[i]);
				else
					itemViews[i].Hide();
			}
			table.Reposition();
		}

		void Close(GameObject o)
		{
			Hide();
			if (callback != null)
			{
				callback.Execute();
			}
		}

		void MaskClose(GameObject o)
		{
			// While the OK button is visible, tapping the mask does nothing, so the button is the
			// only way out.
			if (btnOK.activeSelf) return;
			Hide();
			if (callback != null)
			{
				callback.Execute();
			}
		}

		void GetGifts(List<GiftInfo> gifts)
		{
			data.Clear();
			for (int i = 0; i < gifts.Count; i++)
			{
				GiftInfo gift = gifts[i];
				AddGift(gift);
			}
		}

		void AddGift(GiftInfo gift)
		{
			// Gifts of the same type merge when the incoming gift is stackable or has the same
			// config id. For example, two gold gifts of 100 and 50 become one entry of 150.
			for (int i = 0; i < data.Count; i++)
			{
				if (gift.type == data[i].type)
				{
					if (gift.stackable || gift.configId == data[i].configId)
					{
						data[i].quantity += gift.quantity;
						return;
					}
				}
			}
			data.Add(gift);
		}

		void Resize()
		{
			// Starts at 0 and only moves downward, since table rows sit at negative local y.
			int lowestY = 0;
			for (int i = 0; i < itemViews.Count; i++)
			{
				if (itemViews[i].gameObject.activeSelf)
				{
					if (lowestY > itemViews[i].transform.localPosition.y)
						lowestY = (int)itemViews[i].transform.localPosition.y;
				}
			}
			// For example, a lowest item at y -240, bottomOffset 60, a note adding 40 and a button
			// adding 80 give a height of 420.
			bg.height = (int)Tools.Abs(lowestY) + bottomOffset + (string.IsNullOrEmpty(note.text) ? 0 : bottomOffsetWithNote) + (btnOK.activeSelf ? bottomOffsetWithBtn : 0);
			// Places the background at half its height so it grows upward from the anchor, with
			// integer division.
			bg.transform.localPosition = new Vector3(0, bg.height / 2, 0);
			botTable.Reposition();
		}
	}

	public class CollectGiftParameter
	{
		public List<GiftInfo> gifts;
		public string titleText;
		public string noteText;
		public EventDelegate callback;
		public bool hasBtn;

		/// <summary>
		/// By default there is no note, no callback and no button, so the mask closes the popup.
		/// </summary>
		public CollectGiftParameter(List<GiftInfo> gifts, string titleText, string noteText = null, EventDelegate callback = null, bool hasBtn = false)
		{
			this.gifts = gifts;
			this.titleText = titleText;
			this.noteText = noteText;
			this.callback = callback;
			this.hasBtn = hasBtn;
		}
	}
}
