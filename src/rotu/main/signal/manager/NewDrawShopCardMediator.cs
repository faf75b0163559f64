/*
 * Connects the chest-shop refresh signal to the injected card view. The listener is added on
 * registration and removed on removal, so each dispatch calls the view's Refresh only while this
 * mediator is registered.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;
using rot.main.shopsignals;

namespace rot.main.mediator
{
	public class NewDrawShopCardMediator : Mediator
	{
		[Inject]
		public NewDrawShopCardView view { get; set; }
		[Inject]
		public OnRefreshChestShopSignal refreshSignal { get; set; }

		public NewDrawShopCardMediator()
		{
		}

		public override void OnRegister()
		{
			this.refreshSignal.AddListener(Refresh);
		}

		public override void OnRemove()
		{
			this.refreshSignal.RemoveListener(Refresh);
		}

		private void Refresh()
		{
			this.view.Refresh();
		}
	}
}
