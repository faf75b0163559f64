/*
 * Provides two shop tab containers. GoldShopTabContainer waits one frame after each enable and,
 * only on the first run, moves its table to the anchor before calling Show. GuildShopContainer
 * rebuilds on every enable. It adds ShopItem prefabs until there is a child for each guild
 * product, hides every item view, fills the first ones with product configs and the guild buy
 * response signal, then repositions the table. UpdateData either does that full rebuild or only
 * refreshes the existing items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using rot.config;
using rot.main.mediator;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;

namespace rot.main.view
{
	public class GoldShopTabContainer : MonoBehaviour
	{
		public UITable container;
		public Transform anchor;		
		private GoldShopCardView[] itemViews;
		private bool isInited;
		
		public GoldShopTabContainer()
		{
		}

		private void Awake()
		{ 
			this.isInited = false;
		}
		
		private void OnEnable()
		{			
			this.StartCoroutine(this.Delay());
		}
		
		private IEnumerator Delay()
		{
			// Waiting a frame means the object may already be disabled again, which the
			// activeInHierarchy check guards against.
			yield return null;
			if (this.gameObject.activeInHierarchy)
			{
				if (!isInited)
				{
					this.container.transform.position = this.anchor.position;
				}
				this.isInited = true;
				this.Show();
			}			
			yield break;
		}
		
		public void Show()
		{
		}
	}
	
	public class GuildShopContainer : MonoBehaviour
	{
		public UITable table;

		public GuildShopContainer()
		{
		}

		void OnEnable()
		{
			Show();
		}

		void Show()
		{
			var configs = Service.Get<ConfigManager>().GetShopGuildConfig().GetGuildProducts();
			// The child list only grows; surplus children from a longer earlier list are kept and
			// stay hidden.
			if(table.transform.childCount < configs.Length)
			{
				var prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ShopItem");
				var diff = configs.Length - table.transform.childCount;
				for (int i = 0; i < diff; i++)
				{
					NGUITools.AddChild(table.gameObject,prefab);
				}
			}
			// Passing true includes inactive views, so items hidden on an earlier run are reused.
			var views = table.GetComponentsInChildren<ShopItemView>(true);
			for(int i = 0; i < views.Length;i++)
			{
				NGUITools.SetActive(views[i].gameObject,false);
			}
			// With 7 children and 5 products, views 0 to 4 are filled and views 5 and 6 stay
			// hidden.
			var minLength = Math.Min(views.Length,configs.Length);
			for(int i = 0; i < minLength;i++)
			{
				var config = configs[i];
				views[i].Show(config,Service.Get<SignalManager>().onGuildShopBuyResponseSignal);
			}
			table.Reposition();
		}

		public void UpdateData(bool isRefresh)
		{
			if(isRefresh)
			{
				Show();
			}
			else
			{
				// Without a refresh, items keep their current product and only update themselves
				// in place.
				var views = table.GetComponentsInChildren<ShopItemView>(true);
				for(int i = 0; i < views.Length;i++)
				{
					views[i].RefreshItem();
				}	
			}
		}
	}
	
	
}
