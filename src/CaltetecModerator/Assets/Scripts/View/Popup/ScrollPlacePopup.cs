/*
 * For one scroll id, shows crusade and arena shop rows marked available or not. It then hides
 * every go-to view and shows one for each taken place id from the combine scroll config, in order.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class ScrollPlacePopup : BasePopup {

	#region Components

	public GameObject closeBtn;
	public CombineScrollGoToView crusadeShop;
	public CombineScrollGoToView arenaShop;
	public GameObject placeContainer;

	#endregion

	CombineScrollGoToView[] goToViews;

	/// <summary>
	/// {0} is the availability text in a red NGUI color tag inside literal square brackets, and {1}
	/// is the shop name.
	/// </summary>
	private const string shopTemplate = "[[ff4d4d]{0}[-]] {1}";

	void Awake() {
		base.Awake();
		goToViews = placeContainer.GetComponentsInChildren<CombineScrollGoToView>(true);

		UIEventListener.Get(closeBtn).onClick += Close;
	}

	public void Show(int id) {
		NGUITools.SetActive(gameObject, true);
		CombineScrollInfo combinedScrollConfig = Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(id);

		ShowCrusadeShop(id);
		ShowArenaShop(id);

        HideGoTo();

		ShowWithTakenPlace(combinedScrollConfig.GetTakenPlaceID());
	}

	void Close(GameObject o) {
		Hide();
	}

    void ShowCrusadeShop(int id)
    {
        bool available = false;
		// Available only when the level has reached the unlock level, the tutorial is done, and a
		// product of type crusadescroll (in any letter case) has this config id.
		if (Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().crusadeUnlockLevel
			&& Service.Get<TutorialManager>().IsCompleteCrusadeTut())
        {
            rot.config.ShopItemProductInfo[] crusadeProducts = Service.Get<ConfigManager>().GetCrusadeShopConfig().GetCrusadeProducts();
            foreach (rot.config.ShopItemProductInfo info in crusadeProducts)
            {
                if (info.type.ToLower() == "crusadescroll" && info.configId == id)
                {
                    available = true;
                    break;
                }
            }
        }
        string text = string.Format(shopTemplate, (available ? LocalizationText.WHERE_TO_GET_AVAILABLE : LocalizationText.WHERE_TO_GET_NOT_AVAILABLE), LocalizationText.SHOP_CRUSADE);
		crusadeShop.Show(GoToTakenPlaceManager.CRUSADE_SHOP, text, available);
    }

    void ShowArenaShop(int id)
    {
        bool available = false;
        // Unlike the crusade check, any arena product with a matching config id counts, whatever
        // its type.
        if (Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().secondArenaUnlockLevel
			&& Service.Get<TutorialManager>().IsCompleteArenaTut())
        {
            rot.config.ShopItemProductInfo[] arenaProducts = Service.Get<ConfigManager>().GetArenaShopConfig().GetArenaProducts();
            for (int i = 0; i < arenaProducts.Length; i++)
            {
                if (arenaProducts[i].configId == id)
                {
                    available = true;
                    break;
                }
            }
        }

        string text = string.Format(shopTemplate, (available ? LocalizationText.WHERE_TO_GET_AVAILABLE : LocalizationText.WHERE_TO_GET_NOT_AVAILABLE), LocalizationText.SHOP_ARENA);
		arenaShop.Show(GoToTakenPlaceManager.ARENA_SHOP, text, available);
    }

	void HideGoTo() {
		for(int i = 0; i < goToViews.Length; i++) {
			goToViews[i].Hide();
		}
	}

	/// <summary>
	/// Views are filled by position, so more place ids than go-to views throws an index error; each
	/// is shown with no text and as available.
	/// </summary>
	void ShowWithTakenPlace(List<int> takenPlaceId) {
		for (int i = 0; i < takenPlaceId.Count; i++) {
			goToViews[i].Show(takenPlaceId[i], null, true);
		}
	}

}
