/*
 * Drives the hero transcend screen, where one slot shows the hero being transcended and another
 * shows a material hero chosen from a sorted inventory. Three skill views show the hero's current
 * skill levels. Clicking transcend sends the main hero and the selected material through a signal.
 * On the success signal, input is blocked and the material effect plays; then the material is
 * removed and a success popup opens, whose OK callback reloads the hero and refreshes the skills.
 * The main and material selections are read from the HeroTranscendDataManager service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.sort;
using rot.net.model.send;
using strange.extensions.mediation.impl;

public class HeroTranscendPopup : BasePopup {

	public UITexture bg;
	public UILabel lb_cost;
	public UIWidget widget_skillLevelUp;
	public GameObject sortContainer;
	public GameObject[] materialContainer;

	public GameObject btn_transcend;
	public GameObject widget_maxTranscend;
	public GameObject btn_help;

	public SelectHeroSkillView[] skillView;

	private TranscendInventoryView InventoryView;
	private InventorySortingPanelView sortingPanelView;

	private HeroSkillLevelUpStatView skillLevelUpStatView;

	private HeroTranscendMaterialView[] materialViews;

	private HeroData heroData;

	private SKillBaseInfoType currentSelect;

	private UpgradeConsumeMaterialEffectView[] effects;

	protected override void Awake ()
	{
		base.Awake ();
		// InventoryView must be found before InitSortingPanel, which passes it along when creating
		// the sorting panel.
		InventoryView = GetComponentInChildren<TranscendInventoryView> ();

		InitResources ();
		InitBg ();
		InitSortingPanel ();
		InitSkillLevelUp ();
		// InitMaterial must run before SetupEffects, which moves materialViews[i + 1] under the
		// effect containers.
		InitMaterial ();
		Listener ();
		SetupEffects ();
	}

	/// <summary>
	/// The object is activated first because ShowInventory does nothing while it is inactive; slot
	/// 0 shows the main hero and slot 1 stays empty until a material is picked.
	/// </summary>
	public void Show(HeroCollectData heroCollectData)
	{
		NGUITools.SetActiveSelf (gameObject, true);
		heroData = heroCollectData.GetHeroData ();
		materialViews [0].Show (heroCollectData);
		materialViews [1].Show (null);
		skillView [0].ShowSkillInfo ();

		ShowInventory ();
		UpdateSkill ();
	}

	public void ChangeMaterial()
	{
		// Reads the current material ID from the data manager and shows it in slot 1; effects[0]
		// wraps that slot and is reset along with the new card.
		HeroCollectData heroCollectData =  Service.Get<UserCollectData>().GetHeroCollectData (DataManager.GetMaterial());
		materialViews [1].Show (heroCollectData);

		if (effects != null && effects[0] != null)
		{
			effects[0].Reset();
		}
	}

	public void OnTranscendSuccess(TranscendSkillLevelUpData data)
	{
		// Input stays blocked from here until FinishTranscendFx dispatches the hide signal, so the
		// whole effect plays uninterrupted.
		Service.Get<SignalManager> ().showBlockInputPopupSignal.Dispatch (new EventDelegate ());
		// A single material is passed as matAmount 1, and the effect targets the main hero slot.
		StartCoroutine (PlayFx (1, materialContainer[0].transform.position, data));
	}

	private IEnumerator PlayFx(int matAmount, Vector3 targetPos, TranscendSkillLevelUpData data)
	{
		// Only effects with index below matAmount play, each followed by 0.25 s; with matAmount 1
		// only effects[0] plays, then 0.25 s plus the final 1.5 s pass, 1.75 s in all, before
		// finishing.
		for (int i=0; i<effects.Length; i++)
		{
			if (i < matAmount )
			{
				effects[i].Play (targetPos);
				yield return new WaitForSeconds (0.25f);
			}
		}
		yield return new WaitForSeconds (1.5f);
		FinishTranscendFx (data);
	}

	private void FinishTranscendFx (TranscendSkillLevelUpData data)
	{
		// Runs when the success popup's OK is pressed: heroData is reloaded from the user's
		// collection by collectID so the skill views and the stat panel show the new levels for
		// the remembered skill type.
		EventDelegate callback = new EventDelegate (() => 
			{
				heroData = Service.Get<UserCollectData>().GetHeroCollectData (heroData.collectID).GetHeroData();
				UpdateSkill();
				ShowSkillLevelUpStat(currentSelect, null);
			});
		ShowHeroTranscendSuccessParameter parameter = new ShowHeroTranscendSuccessParameter (heroData.heroID, data, callback);
		// The material is removed before the success popup is shown, and the input block is lifted
		// last.
		Service.Get<SignalManager> ().removeTranscendMaterialSignal.Dispatch ();
		Service.Get<SignalManager> ().showHeroTranscendSuccessPopupSignal.Dispatch (parameter);
		Service.Get<SignalManager> ().hideBlockInputPopupSignal.Dispatch ();
	}
	
	/// <summary>
	/// Skill views 0 to 2 show the primary, active and passive skills; at max transcend the
	/// transcend button is hidden and the max widget, which only shows a warning when clicked,
	/// takes its place.
	/// </summary>
	private void UpdateSkill()
	{
		skillView [0].Show (heroData.HeroPrimarySkill3, heroData.PrimarySkillLevel);
		skillView [1].Show (heroData.HeroActiveSkill, heroData.ActiveSkillLevel);
		skillView [2].Show (heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
		bool isMax = Service.Get<HeroTranscendDataManager> ().IsMaxTranscend (heroData);
		NGUITools.SetActiveSelf (btn_transcend, !isMax);
		NGUITools.SetActiveSelf (widget_maxTranscend, isMax);
        lb_cost.text = LocalizationText.TRANSCEND.ToUpper();
    }

	private void ShowInventory()
	{
		if(NGUITools.GetActive(gameObject))
		{
			// The inventory is filtered by GetHeroWithTranscendRule, using the hero's collectID
			// and its advance-stats group.
			int grade = heroData.HeroAdvanceStats.group;
			sortingPanelView.ChangeRule(new SetupSortingParameter (SortingSource.HERO_TRASCEND_POPUP, new GetHeroWithTranscendRule (heroData.collectID, grade), CollectType.HERO, InventoryType.TRANSCEND, Purpose.UNDEFINED, new HeroLockedComparer ()));
		}
	}

	private void Listener()
	{
		for (int i=0; i<skillView.Length; i++)
		{
			// Tapping any skill view routes its skill type to ShowSkillLevelUpStat, which stores
			// it in currentSelect for the refresh after success.
			skillView[i].Listener ( ShowSkillLevelUpStat );
		}
		UIEventListener.Get (btn_transcend).onClick += ClickTranscend;
		UIEventListener.Get (widget_maxTranscend).onClick += ClickButtonMax;
		UIEventListener.Get (btn_help).onClick += ShowHelp;
	}

	private void InitResources ()
	{
		EventDelegate backCallback = new EventDelegate (() =>
			{
				BackPopup (null);
			});
		InstantiateUserResourcesPanelParameter	parameter = new InstantiateUserResourcesPanelParameter 
			(gameObject, new UpdateType[] { UpdateType.GOLD, UpdateType.GEM }, LocalizationText.UPGRADE, backCallback, UserResourcesLeftCornerType.None);

		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch (parameter);
	}

	private void InitSortingPanel()
	{
		Service.Get<SignalManager> ().instantiateInventorySortingPanelSignal.Dispatch (InventoryView, sortContainer);
        // The sorting panel is created by the signal dispatch above, so it can only be found after
        // that call.
        sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
      
    }

	private void InitBg()
	{
		RotTextureTools.OnGetTextureSuccess cb = (Texture texture) =>
		{
			bg.mainTexture = texture;
		};
	    Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, cb);
	}

	private void InitSkillLevelUp()
	{
		skillLevelUpStatView = Utils.InstantiateHeroSkillLevelUpStatView (widget_skillLevelUp);
	}

	private void InitMaterial()
	{
		// One material card per container; card 0 is then marked as the main material.
		materialViews = new HeroTranscendMaterialView[materialContainer.Length];
		GameObject cardPrefab = Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/Inventory/BaseInventoryItem");
		for (int i = 0; i < materialViews.Length; i++)
		{
			GameObject cardObject = NGUITools.AddChild (materialContainer [i], cardPrefab);
			InventoryTools.MapClassValue<HeroTranscendMaterialView> (cardObject);
			materialViews[i] = cardObject.GetComponent<HeroTranscendMaterialView> ();
        }
        materialViews [0].SetMainMaterial ();


	}

	private void ShowSkillLevelUpStat( SKillBaseInfoType type, GameObject o )
	{
		currentSelect = type;
		skillLevelUpStatView.UpdateInfo (heroData, type);
	}

	private void ClickButtonMax(GameObject o)
	{
		Service.Get<SignalManager> ().showWarningPopupSignal.Dispatch (LocalizationText.TRANSCEND_POPUP_CLICK_TRANSCEND_MAX);
	}

	private void ClickTranscend(GameObject o)
	{
		// Without a chosen material only a warning is shown; otherwise the material's collectID
		// and the main hero from the data manager are sent as the enhance request.
		HeroCollectData material = Service.Get<UserCollectData> ().GetHeroCollectData (DataManager.GetMaterial ());
		if (material != null)
		{
			Service.Get<SignalManager> ().sendEnhanceHeroSkillSignal.Dispatch (new SendEnhanceHeroSkill (material.collectID, DataManager.GetMain ()));
		}
		else
		{
			Service.Get<SignalManager> ().showWarningPopupSignal.Dispatch (LocalizationText.TRANSCEND_NEED_MATERIAL_WARNING);
		}
	}

	private void ShowHelp(GameObject o)
	{
		Service.Get<SignalManager>().showHeroTranscendHelpPopupSignal.Dispatch ();
	}

	private HeroTranscendDataManager DataManager{
		get{
			// Fetched from the service on every access, not cached.
			return Service.Get<HeroTranscendDataManager>();
		}
	}

	private void SetupEffects()
	{
		GameObject goEffect = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_UI/Misc/Prefabs/CraftConsumeMaterialEffect");
		// Containers from index 1 onward each get an effect, so effects[i] pairs with container
		// and material view i + 1; the material view is reparented under the effect's container so
		// it moves with the effect.
		effects = new UpgradeConsumeMaterialEffectView[materialContainer.Length - 1];
		for (int i = 0; i < effects.Length; i++)
		{
			GameObject fx = NGUITools.AddChild(materialContainer[i + 1], goEffect);
			UpgradeConsumeMaterialEffectView fxView = fx.GetComponent<UpgradeConsumeMaterialEffectView>();
			effects[i] = fxView;
			fx.transform.localPosition = Vector3.zero;
			materialViews [i + 1].transform.parent = fxView.container;		
		}
	}
}
