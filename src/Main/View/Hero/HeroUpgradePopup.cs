/*
 * Runs the hero upgrade screen, where the player picks up to six material heroes from a filtered
 * inventory. Each pick or removal recalculates the gold cost, the projected enchant exp and level,
 * and the level-up preview. The upgrade button checks gold and shows a confirm popup; confirming
 * dispatches sendHeroUpgradeSignal with the hero and material collect IDs. On success the material
 * effects play, and their completion signal, wired by Init and unwired by OnRemove, starts the exp
 * bar effect. Back navigation is blocked meanwhile until EnableBack runs or 15 seconds pass.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using drataTo.Utils.ModelPreview;
using strange.extensions.signal.impl;
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;
using rot.main.sort;
using System.Linq;

public class HeroUpgradePopup : BasePopup
{
	/// <summary>
	/// Seconds before back navigation is re-enabled after an upgrade if nothing enables it sooner.
	/// </summary>
	private const int MAX_EFFECT_TIME = 15;
	public UITexture bg;
	public UISprite star;
	public Transform target;
	public GameObject sortContainer; 
	public ModelRenderer model_renderer;

	[HideInInspector]
	public UpgradeInventoryView InventoryView;
	/// <summary>
	/// Carries the hero collectID and the material collectIDs; dispatched only from the confirm
	/// popup callback.
	/// </summary>
	internal Signal<int, int[]> sendHeroUpgradeSignal = new Signal<int, int[]> ();
    private rot.main.view.HeroUpgradeMaterialView materialView;
	private HeroUpgradeCoinView coinView;
	private HeroUpgradeExpView expView;

	private InventorySortingPanelView sortingPanelView;

	/// <summary>
	/// Selected materials in selection order; AddMaterial refuses duplicates and caps the count at
	/// six.
	/// </summary>
	private List<HeroCollectData> material = new List<HeroCollectData> ();

	private HeroCollectData collectData;

	private HeroUpgradeLvlUpEffectView lvlUpEffectView;
	
	int collectID;
	private HeroEnchantManager enchantManager;
	private HeroSortTabType sort;

    private bool canBack = true;
    private float effectTime = MAX_EFFECT_TIME;
    private GameObject model;

    private bool isInit = true;

    protected override void Awake ()
	{
		base.Awake ();

		// The resources panel's back button is ignored while canBack is false.
		EventDelegate backCallback = new EventDelegate (() =>
			{
                if (canBack)
                {
                    BackPopup(null);
                }
			});

		InventoryView = GetComponentInChildren<UpgradeInventoryView> ();

		InstantiateUserResourcesPanelParameter	parameter = new InstantiateUserResourcesPanelParameter 
			(gameObject, new UpdateType[] { UpdateType.GOLD, UpdateType.GEM }, LocalizationText.UPGRADE, backCallback, UserResourcesLeftCornerType.None);

		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch (parameter);

		Service.Get<SignalManager> ().instantiateInventorySortingPanelSignal.Dispatch (InventoryView, sortContainer);

        RotTextureTools.OnGetTextureSuccess cb = (Texture texture) =>
        {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP_INFO, cb);

        sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
		materialView = GetComponentInChildren<rot.main.view.HeroUpgradeMaterialView>();
		coinView = GetComponentInChildren<HeroUpgradeCoinView> ();
		expView = GetComponentInChildren<HeroUpgradeExpView> ();
		lvlUpEffectView = GetComponentInChildren<HeroUpgradeLvlUpEffectView> ();
		enchantManager = Service.Get<ConfigManager> ().GetHeroEnchantManager ();

        // First shared hero-info model root, used for the hero preview and hidden again in
        // OnDisable.
        model = Service.Get<GameStaticData>().GetHeroInfoModelRoot()[0];
    }

    internal void Init()
    {
        materialView.completeSignal.AddListener(ActivateExpBar);
    }

    internal void OnRemove()
    {
        materialView.completeSignal.RemoveListener(ActivateExpBar);
    }

    protected override void onEnable()
    {
        base.onEnable();
        // Each time the popup is enabled back navigation is allowed again and the tutorial is told
        // this popup is showing.
        EnableBack();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_UPGRADE_POPUP);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        NGUITools.SetActive(model, false);
    }

    private void Update()
    {
        // Counts down only while back is disabled; once 15 s of frame time have passed, effectTime
        // reaches 0 and EnableBack restores it.
        if (!canBack)
        {
            effectTime -= Time.deltaTime;
            if (effectTime <= 0)
            {
                EnableBack();
            }
        }
    }

    public void EnableBack()
    {
        canBack = true;
        effectTime = MAX_EFFECT_TIME;
    }

    private void DisableBack()
    {
        canBack = false;
        effectTime = MAX_EFFECT_TIME;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void Show(int collectID)
    {
		// Activated first because ShowInventory does nothing while the object is inactive.
		NGUITools.SetActive(gameObject, true);
		this.collectID = collectID;
		collectData = Service.Get<UserCollectData> ().GetHeroCollectData (collectID);
	
		ShowInventory ();

		int grade = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (collectData.ID).grade;
		star.spriteName = Utils.GetHeroStarSpriteName (grade);
		star.MakePixelPerfect ();

		// Clears the selected materials and resets the material, cost, exp and level-up views for
		// the newly loaded hero.
		Reset();

        Utils.LoadModelReview(collectData.GetHeroData(), model_renderer.gameObject, model, new ModelPreviewCollider(), 0.7f, false, -1f, true);
	}

	public void ShowInventory()
    {
        if (NGUITools.GetActive(gameObject))
        {
            sortingPanelView.ChangeRule(new SetupSortingParameter(SortingSource.HERO_ENHANCE_POPUP, new GetHeroCollectWithUpgradeRule(collectID), CollectType.HERO, InventoryType.UPGRADE, Purpose.UNDEFINED, new HeroLockedComparer()));
        }
    }

	private void Reset()
	{
		material.Clear ();
		materialView.Reset ();
		coinView.Init ();
		expView.Show (collectData);
		lvlUpEffectView.Init ();

	}

	protected override void BackPopup(GameObject o)
	{
		Service.Get<SignalManager> ().hideHeroUpgradePopupSignal.Dispatch ();
		base.BackPopup (o);
	}

	public void AddMaterial(int collectID, EventDelegate callback)
	{
		// Nothing is added once the hero is already at max enchant level.
		if (IsMaxEnchantLv ())
		{
			return;
		}
		Service.Get<TutorialManager>().Dispatch(TutorialKey.ADD_UPGRADE_MATERIAL);
		HeroCollectData heroCollectData = Service.Get<UserCollectData> ().GetHeroCollectData (collectID);
		int exp = collectData.enchantExp;
		int lv = collectData.enchantLv;
		// The level is projected with the materials chosen so far, before the new one is added, so
		// a material is refused only if those already reach max; one that would itself reach max
		// is still accepted.
		GetEnchantExpWithMaterial (ref exp, ref lv);
		if (!material.Contains (heroCollectData) && material.Count < 6 && !IsMaxEnchantLv(lv))
		{
			material.Add (heroCollectData);

			materialView.AddMaterial (heroCollectData);
			// The callback runs only when the material was actually added.
			if (callback != null) callback.Execute ();
		
			coinView.UpdateCost (GetUpgradeCost());

			UpdateExpAndEffect ();
		}
	} 
	
	public void RemoveMaterial(int collectID)
	{
		HeroCollectData heroCollectData = Service.Get<UserCollectData> ().GetHeroCollectData (collectID);
		// IDs that are not currently selected are ignored.
		if (material.Contains(heroCollectData))
		{
			material.Remove (heroCollectData);
			materialView.RemoveMaterial (heroCollectData);
			coinView.UpdateCost ( GetUpgradeCost());
			UpdateExpAndEffect();
		}
	}

	private void UpdateExpAndEffect()
	{
		int lv= collectData.enchantLv;
		int exp = collectData.enchantExp;
		GetEnchantExpWithMaterial (ref exp, ref lv);
		expView.UpdateExp (exp, lv);
		// The preview effect receives how many levels the materials would add; for example,
		// enchantLv 2 projected to 4 plays it with 2, and no gain disables it.
		if (lv - collectData.enchantLv >= 1)
		{
			lvlUpEffectView.PlayEffect (lv - collectData.enchantLv);
		}
		else
		{
			lvlUpEffectView.Disable();
		}
	}

	private int GetUpgradeCost()
	{
		// A flat gold price per material for the hero's grade times the material count: 3
		// materials at 100 gold cost 300, and zero materials cost 0.
		int goldPerOne = enchantManager.GetEnchantGoldPerOne (Utils.GetHeroGrade (collectData));
		int cost = goldPerOne * material.Count;
		return cost;
	}

	public void ClickUpgradeBtn()
	{
		int cost = GetUpgradeCost ();
		
		// With no materials the cost is 0 and the click does nothing.
		if (cost != 0 && cost > 0)
		{
			if (!CheckGold (cost))
            {
                Service.Get<SignalManager>().notEnoughGoldPopupSignal.Dispatch();
			}
			else
			{
				// The send happens only in the confirm callback, and the material list is read
				// when the callback runs.
				EventDelegate callback = new EventDelegate (() =>
				{
					int[] materialInt = new int[material.Count];
					for (int i=0; i<material.Count; i++)
					{
						materialInt [i] = material[i].collectID;
					}
					sendHeroUpgradeSignal.Dispatch (collectData.collectID, materialInt); 
				});

				HeroData heroData = collectData.GetHeroData ();
                // Character 34 is the double quote, placed around the hero's full name in the
                // confirm text.
                char quote = (char)34;

				string confirmText = string.Format (LocalizationText.UPGRADE_CONFIRM_TEXT, quote + Utils.GetHeroFullName (heroData.HeroAdvanceStats) + quote);
				string confirmPrice = string.Format (LocalizationText.HERO_UPGRADE_COIN_TEXT, cost);
				ConfirmPopupParameter parameter = new ConfirmPopupParameter(LocalizationText.UPGRADE, confirmText, null, callback, LocalizationText.CANCEL, confirmPrice);

				Service.Get<SignalManager>().showUpgradeConfirmPopupSignal.Dispatch(parameter, collectData, material);
			}
		}
	}

	private bool CheckGold(int cost)
	{
		return Service.Get<UserData> ().gold >= cost;
	}
	
	public bool IsMaxEnchantLv()
	{
		return IsMaxEnchantLv (collectData.enchantLv);
	}

	public bool IsMaxEnchantLvWithMaterial()
	{
		int exp = collectData.enchantExp;
		int lv = collectData.enchantLv;
		GetEnchantExpWithMaterial (ref exp, ref lv);
		return IsMaxEnchantLv (lv);
	}
	
	private bool IsMaxEnchantLv(int enchantLv)
	{
		// Max is reached only on an exact match with the configured max enchant level for this
		// hero ID.
		return enchantLv == enchantManager.GetMaxEnchantLv (collectData.ID);
	}

	public void UpgradeHeroSuccess (int lv, int exp, int matAmount)
	{
        // Back stays disabled during the result effects, until EnableBack or the 15 s timeout.
        DisableBack();
        int oldLevel = collectData.enchantLv;
		if(lv > oldLevel)
		{
            // The achievement metric is sent only when the level went up.
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(38, 1));
            DLog.Log("666666666 Upgrade a hero, sent signal to server");
		}
		
		int enchantExp = enchantManager.GetNeedExp (collectData.ID);
		// Exp gained, counting each level as enchantExp: with enchantExp 100, going from level 2
		// exp 30 to level 3 exp 50 gives 300 + 50 - 200 - 30 = 120.
		int totalExp = (lv * enchantExp) + (exp) - (collectData.enchantLv  * enchantExp) - collectData.enchantExp;
		expView.SetExp (totalExp);
		// Material effects fly toward target; when materialView signals completion, ActivateExpBar
		// plays the exp bar.
		materialView.PlayEffects (matAmount, target.position);
	}

	private void ActivateExpBar()
	{
        expView.PlayEffect();
	}

	/// <summary>
	/// Computes the selected materials' exp with enchantMul and passes it, with the hero's max
	/// level and exp per level, to GetExpAndLvUpgrade, which updates exp and lv in place.
	/// </summary>
	private void GetEnchantExpWithMaterial(ref int exp, ref int lv)
	{
		HeroEnchantMul enchantMul = Service.Get<GameStaticData> ().enchantMul; 
		int maxEnchantLv = enchantManager.GetMaxEnchantLv (collectData.ID);
		int needExp = enchantManager.GetNeedExp (collectData.ID);

		int materialExp = enchantManager.GetMaterialExp (material, enchantMul);
		enchantManager.GetExpAndLvUpgrade (ref exp, ref lv, maxEnchantLv, needExp, materialExp);
	}

	public void OnShowUpgradePopupSucces()
	{
		// Re-shows the same hero, which reloads collectData and clears the selected materials.
		Show (collectData.collectID);
	}

	public bool IsMaterial(int collectID)
	{
		// Matches on collectID.
		for (int i=0; i<material.Count; i++)
		{
			if (material[i].collectID == collectID)
			{
				return true;
			}
		}
		return false;
	}
}
