/*
 * The rank-up screen for one owned hero. Show looks up its collect data, the requirement for its
 * grade, the next-grade result hero in the same group and the group's scroll, then fills the
 * labels, stars and two model previews. DisplayDesc sets canBeRankup from max level and max
 * enchant. Rankup checks that flag, then gold, before dispatching sendHeroRankUpSignal. Awake
 * wires the buttons, loads the background and requests a gold and gem resource panel whose back
 * action calls BackPopup.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class HeroRankupPopup : BasePopup
{
	/// <summary>
	/// These NGUI color tags wrap a value, one for a met requirement and one for an unmet one, and
	/// DisplayDesc fills in the {0}.
	/// </summary>
	private const string REQ_REACHED = "[8AFB17]{0}[-]";
	private const string REQ_NOT_REACHED = "[DD1D1D]{0}[-]";

	public UITexture bg;
	public GameObject preModel;
	public GameObject afterModel;
	public GameObject getBtn;
	public GameObject rankupBtn;
	public UISprite scrollIcon;
	public UISprite preStar;
	public UISprite afterStar;
	public UILabel scrollName;
	public UILabel scrollStock;
	public UILabel scrollNeeded;
	public UILabel scrollStockAmount;
	public UILabel scrollNeedAmount;
	public UILabel preName;
	public UILabel afterName;
	public UILabel preDesc;
	public UILabel priceLb;

	private HeroCollectData heroCollectData;
	private HeroData rankupHeroData;
	private RankupRequirement requirementData;
	/// <summary>
	/// GetNextHeroData sets this, and Show reads it afterwards to find the scroll, so the call
	/// order in Show matters.
	/// </summary>
	private int groupID;
	private int preID;
	private int scrollID;
	/// <summary>
	/// DisplayDesc recomputes this on every Show, and Rankup reads it.
	/// </summary>
	private bool canBeRankup;
	private bool isInit = true;

	private void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (rankupBtn).onClick += Rankup;
		UIEventListener.Get (getBtn).onClick += WhereToGet;
		EventDelegate eventDelegate = new EventDelegate (delegate {
			    BackPopup (null);
		    });
		InstantiateUserResourcesPanelParameter parameter = new InstantiateUserResourcesPanelParameter (
	                                                           gameObject,
	                                                           new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
	                                                           LocalizationText.RANK_UP,
	                                                           eventDelegate,
	                                                           UserResourcesLeftCornerType.None);
		RotTextureTools.OnGetTextureSuccess callback = delegate(Texture texture) 
		{
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP_INFO, callback);
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch (parameter);
	}

	protected override void OnDisable ()
	{
		base.OnDisable ();
		// Hides the hero models that Show loaded into the shared model roots.
		Service.Get<GameStaticData>().DisableHeroModel();
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		// Raises the rank-up popup tutorial step each time the popup is enabled.
		Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_RANKUP_POPUP);
	}

	public void Show (int collectID)
	{
		NGUITools.SetActive (gameObject, true);
		UserCollectData userCollectData = Service.Get<UserCollectData>();
		heroCollectData = userCollectData.GetHeroCollectData (collectID);
		preID = heroCollectData.ID;
		// The requirement is keyed by the hero's current grade and must be loaded before
		// GetNextHeroData, which matches against its toGrade.
		requirementData = Service.Get<ConfigManager> ().GetHeroRankupConfig ().GetRequirement (heroCollectData.GetHeroData ().grade);
		GetNextHeroData ();
		DisplayDesc ();
		preStar.spriteName = Utils.GetHeroStarSpriteName (Utils.GetHeroGrade (heroCollectData));
		preStar.MakePixelPerfect ();
		// The after star is the current grade plus one.
		afterStar.spriteName = Utils.GetHeroStarSpriteName (Utils.GetHeroGrade (heroCollectData) + 1);
		afterStar.MakePixelPerfect ();	
		preName.text = Utils.GetHeroFullName (heroCollectData.GetHeroData ());
		afterName.text = Utils.GetHeroFullName (rankupHeroData);
		scrollID = Service.Get<ConfigManager> ().GetHeroRankupConfig ().GetScrollIdByGroup (groupID);
		CombineScrollCollectData scrollData = userCollectData.GetCombineScrollCollectDataByID (scrollID);
		scrollIcon.spriteName = Utils.GetScrollIcon (scrollID, scrollIcon);
		scrollName.text = Utils.GetScrollFullName (scrollID);
		scrollStock.text = LocalizationText.IN_POSSESSION;
		scrollStockAmount.text = scrollData.quantity.ToString ();
		scrollNeeded.text = LocalizationText.SCROLL_NEED;
		scrollNeedAmount.text = requirementData.scrollCount.ToString ();
		priceLb.text = Utils.NumberFormat (requirementData.gold);
		// Model root 0 holds the current hero and root 1 holds the rank-up result.
		Utils.LoadModelReview (heroCollectData.GetHeroData (), preModel, Service.Get<GameStaticData> ().GetHeroInfoModelRoot () [0], new ModelPreviewCollider (), 0.85f, false, -1f, true);
		// The result preview is skipped while rankupHeroData is null.
		if (rankupHeroData != null) {
			Utils.LoadModelReview (rankupHeroData, afterModel, Service.Get<GameStaticData> ().GetHeroInfoModelRoot () [1], new ModelPreviewCollider (), 0.85f, false, -1f, true);
		}
	}
	
	/// <summary>
	/// Closes this popup through BackPopup.
	/// </summary>
	public void OnCompleted()
	{
		BackPopup(null);
	}

	/// <summary>
	/// Returns the hero ID captured in the last Show.
	/// </summary>
	public int GetPreID ()
	{
		return preID;
	}

	/// <summary>
	/// Finds the rank-up result among the hero's group ids: the one at requirementData.toGrade with
	/// usedAsRankupResult 1. The whole list is scanned, so if several match, the last one wins.
	/// </summary>
	private void GetNextHeroData ()
	{
		HeroConfig heroConfig = Service.Get<ConfigManager> ().GetHeroConfig ();
		groupID = heroConfig.GetHeroGroupID (heroCollectData.ID);
		List<int> list = heroConfig.GetListSubIDWithGroup (groupID);
		for (int i = 0; i < list.Count; i++) {
			HeroAdvanceStats data = heroConfig.FindHeroAdvanceStats (list [i]);
			int grade = data.grade;
			if (grade == requirementData.toGrade && data.usedAsRankupResult == 1) {				
				rankupHeroData = new HeroData (list [i], 1, 0);
			}
		}
	}
	
	private void DisplayDesc ()
	{
		// Both checks below always run, so each value gets its own color tag even when the first
		// one fails.
		canBeRankup = true;
		string lvReached = REQ_REACHED;
		string enchantReached = REQ_REACHED;
		if (!heroCollectData.GetHeroData ().isMaxLevel()) {
			lvReached = REQ_NOT_REACHED;
			canBeRankup = false;
		}
		// Enchant counts as reached only when the current level is equal to or above the maximum.
		// Example: enchant 3 against a maximum of 5 gets the unmet tag and blocks rank-up.
		if (Service.Get<ConfigManager> ().GetHeroEnchantManager ().GetMaxEnchantLv (heroCollectData.ID) > heroCollectData.enchantLv) {
			enchantReached = REQ_NOT_REACHED;
			canBeRankup = false;
		}
		if (canBeRankup) {
			preDesc.text = LocalizationText.CAN_BE_RANK_UP;
		} else {
			preDesc.text = string.Format (LocalizationText.CANT_BE_RANK_UP, string.Format (lvReached, heroCollectData.lv), string.Format (enchantReached, heroCollectData.enchantLv));
		}
	}
	
	private void Rankup (GameObject o)
	{
		// The requirement check comes first, then gold, and the server signal is sent only if both
		// pass.
		if(!canBeRankup) 
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NEED_ENCHANT_AND_LV_MAX, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
			return;
		}

		if (Service.Get<UserData> ().gold < requirementData.gold) {
			Service.Get<SignalManager>().notEnoughGoldPopupSignal.Dispatch();
			return;
		}

		// The rank-up is requested by collectID, not by the ID shown in GetPreID.
		Service.Get<SignalManager>().sendHeroRankUpSignal.Dispatch(heroCollectData.collectID);

	}
	
	/// <summary>
	/// Opens the sources for the scroll that Show chose.
	/// </summary>
	private void WhereToGet (GameObject o)
	{
		Service.Get<SignalManager>().showScrollPlacePopupSignal.Dispatch (scrollID);
	}
	
}
