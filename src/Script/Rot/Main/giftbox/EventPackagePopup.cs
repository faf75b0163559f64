using drataTo.Utils.Core;
using rot.command;
using rot.main.datamanager;
using rot.main.view;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.giftbox
{
	// The event's packs (basic, standard, advanced; EventPackageType is the index): each bought in the store by its
	// sku. Closing it lets the popup notify queue go on.
	public class EventPackagePopup : BasePopup
	{
		public string[] skus = new string[0];
		public UILabel[] lb_prices;
		public ButtonView[] buyButtons;
		public GameObject btn_close;

		private ShowPopupNotifyParameter parameter;

		protected override void Awake()
		{
			base.Awake();
			for (int i = 0; i < buyButtons.Length; i++)
			{
				EventPackageType type = (EventPackageType)i;
				buyButtons[i].clickSignal.AddListener(() => Buy(type));
			}
			UIEventListener.Get(btn_close).onClick += Close;
		}

		public void Show(ShowPopupNotifyParameter parameter)
		{
			this.parameter = parameter;
			NGUITools.SetActive(gameObject, true);
			for (int i = 0; i < buyButtons.Length; i++)
			{
				bool has = i < skus.Length && !string.IsNullOrEmpty(skus[i]);
				buyButtons[i].SetActive(has);
				if (i < lb_prices.Length)
				{
					lb_prices[i].text = has ? Localization.Get(skus[i]) : string.Empty;
				}
			}
		}

		void Buy(EventPackageType type)
		{
			int index = (int)type;
			if (index < skus.Length && !string.IsNullOrEmpty(skus[index]))
			{
				Service.Get<SignalManager>().buyIAPSignal.Dispatch(new BuyIAPParameter(skus[index], IapActionSource.Event_Package));
			}
		}

		void Close(GameObject o)
		{
			BackPopup(o);
		}

		protected override void BackPopup(GameObject o)
		{
			base.BackPopup(o);
			if (parameter != null)
			{
				ShowPopupNotifyParameter p = parameter;
				parameter = null;
				p.onContinueQueue.Execute();
			}
		}
	}
}
