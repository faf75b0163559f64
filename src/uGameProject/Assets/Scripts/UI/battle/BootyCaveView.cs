/*
 * Offline-mode cave panel showing the mine count, finished mines, keys and plunder search cost,
 * with buttons for digging, starting a plunder search or continuing a plunder. Counts refresh each
 * time the panel is enabled. The panel also observes UserData for mine-search-count updates so the
 * cost label follows the current search count.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.net;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class BootyCaveView : MonoBehaviour, Observer<UserData>
	{
		public UILabel lb_searchCost;
		public UILabel lb_mineAvailable;
		public UILabel lb_mineCollect;
		public UILabel lb_bread;

		public GameObject btn_miningSelect;
		public GameObject wg_plunderContinue;
		public GameObject wg_plunderSearch;

		void Awake()
		{
			UIEventListener.Get(btn_miningSelect).onClick += Dig;
			UIEventListener.Get(wg_plunderSearch).onClick += Plunder;
			UIEventListener.Get(wg_plunderContinue).onClick += PlunderContinue;
			// Only MINE_SEARCH_COUNT updates reach UpdateObserver; the observer is removed in
			// OnDestroy.
			Service.Get<UserData>().AddObserver(this, UpdateType.MINE_SEARCH_COUNT.GetHashCode());
		}

		void OnEnable()
		{
			UpdateSearchCost();
			UpdateData();
		}

		void UpdateData()
		{
			// Mine
			OfflineModeDataManager dataManager = Service.Get<OfflineModeDataManager>();
			lb_mineAvailable.text = dataManager.GetGoldCaveCount().ToString () + "/" + dataManager.MaxGoldCave();

			int numCollect = 0;
			// Mine ids 0 to count-1 are checked, and only caves with status COMPLETE are counted
			// as ready to collect.
			for (int i = 0; i < dataManager.GetGoldCaveCount(); i++)
			{
				GoldCave goldCave = dataManager.GetGoldCaveWithMineId(i);
				if(goldCave != null && goldCave.caveStatus == CaveStatus.COMPLETE)
				{
					numCollect = numCollect + 1;
				}
			}
			lb_mineCollect.text = numCollect.ToString();

			// Booty
			lb_bread.text = Service.Get<UserData>().GetOfflineModeKey() + "/" +Service.Get<ConfigManager>().GetConstantConfig().keyLimit[3];

			GoldCavePlunder plunder = dataManager.GetGoldCavePlunder();
			// Exactly one of the two plunder buttons is shown: continue if a plunder is in
			// progress, search if none is.
			NGUITools.SetActive(wg_plunderContinue.gameObject, plunder!=null);
			NGUITools.SetActive(wg_plunderSearch.gameObject, plunder == null);

		}

		void OnDestroy()
		{
			Service.Get<UserData>().RemoveObserver(this);
		}

		void Dig(GameObject o)
		{
			Service.Get<SignalManager>().showMyMineProgressPopupSignal.Dispatch();
		}
			
		void Plunder(GameObject o)
		{
			// Starts a new plunder search if allowed, otherwise opens the not-enough-gold popup.
			bool search = Service.Get<OfflineModeDataManager>().CanSearchMine();
			if (search)
			{
				Service.Get<SignalManager>().addNewGoldCavePlunderSignal.Dispatch();
			} 
			else
			{
				Service.Get<SignalManager>().notEnoughGoldPopupSignal.Dispatch();
			}
		}

		void PlunderContinue(GameObject o)
		{
			Service.Get<SignalManager>().showMyMinePlunderPopupSignal.Dispatch();
		}

		void UpdateSearchCost()
		{
			MiningData miningData = Service.Get<UserData>().miningData;
			// Cost is looked up from the mining config for the current search count and then
			// formatted for display.
			int goldNumber = Service.Get<ConfigManager>().GetMiningConfig().GetSearchCost(miningData.searchCount);
			lb_searchCost.text = Utils.NumberFormat(goldNumber);
		}

		public void UpdateObserver(UserData subcriber, int type)
		{
			// Skipped while the panel is inactive, because OnEnable recomputes the cost when it is
			// shown again.
			if (NGUITools.GetActive(gameObject))
			{
				UpdateSearchCost();
			}
		}
	}
}
