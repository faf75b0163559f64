/*
 * Drives the main screen of the release-new-hero event, showing the required materials, the event
 * date range, and an exchange button that turns collected materials into rewards. Awake builds the
 * gold and gem resource bar, whose close action hides this popup and requests the main screen
 * popup. Awake also loads the background and observes material changes, and the material rows
 * refresh only while the popup is active. Exchange sends a request only when the data manager
 * allows it. OnExchangeSuccess then plays a chest animation on a second 3D camera, and StopEffect,
 * reached by timer or by tapping the mask, restores the cameras and shows the reward popup.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class ReleaseNewHeroPopup : strange.extensions.mediation.impl.View, Observer<UserCollectData> {
	public UILabel lb_tip1;
	public UILabel lb_tip2;
	public GameObject btn_exchange;
	public GameObject btn_rewardInfo;
	public GameObject mask;
	public GameObject camera2D;
	public GameObject camera3D2;
	public GameObject camera3D1;
	public GameObject chest;
	public UITexture bg;
	public PlayEffectByFrame treasureFx;
	/// <summary>
	/// Extra seconds to wait after the Open clip before the effect stops on its own.
	/// </summary>
	public float delayFx = 1.0F;
	private rot.main.releaseNewHero.ReleaseNewHeroMaterialView[] releaseNewHeroMaterialViews;
	private rot.main.view.UserResourcesView userResourcesView;
	/// <summary>
	/// Holds the rewards from the last exchange, which StopEffect passes to the reward popup.
	/// </summary>
	private List<GiftInfo> reward = new List<GiftInfo>();
	/// <summary>
	/// True from the exchange success until StopEffect runs; DelayStop checks it so the stop does
	/// not run twice.
	/// </summary>
	private bool isInPlayEffect = false;

	protected override void Awake () {
		base.Awake ();
		EventDelegate onClose = new EventDelegate( delegate(){
			NGUITools.SetActiveSelf(gameObject, false);
			DLog.Log(NGUITools.GetActive(gameObject));
			Service.Get<SignalManager>().showMainScreenPopupSignal.Dispatch();
		});
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(
			new InstantiateUserResourcesPanelParameter(camera2D, 
			                                           new UpdateType[]{UpdateType.GOLD, UpdateType.GEM}, 
			                                           string.Empty, onClose, UserResourcesLeftCornerType.None));
		releaseNewHeroMaterialViews = GetComponentsInChildren<rot.main.releaseNewHero.ReleaseNewHeroMaterialView>();
		userResourcesView = GetComponentInChildren<rot.main.view.UserResourcesView>();
		userResourcesView.ShowInReleaseNewHeroPopup();
		// Registers only for the material update type; OnDestroy removes this observer again.
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.RELEASE_HERO_MATERIAL.GetHashCode());
		// Each effect spawned by the chest effect is moved onto camera3D2's layer, together with
		// its children, and parented under that camera.
		treasureFx.On_Spawn += (fx) => {
			fx.layer = camera3D2.gameObject.layer;
			NGUITools.SetChildLayer(fx.transform, camera3D2.gameObject.layer);
			fx.transform.parent = camera3D2.transform;};
		// The background is stretched to the screen width before its texture arrives; the callback
		// only swaps in the texture.
		bg.width = Service.Get<GameStaticData>().screenWidth;
		RotTextureTools.OnGetTextureSuccess onGetTextureOnline = (texture) => {
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RELEASE_NEWHERO, onGetTextureOnline);
		UIEventListener.Get(btn_exchange).onClick += Exchange;
		UIEventListener.Get(btn_rewardInfo).onClick += ReviewReward;
		UIEventListener.Get(mask).onClick += StopEffect;
		
		Utils.CheckAndLoadAllAtlasInObject(gameObject);
	}

	protected override void Start () {
		base.Start ();
		InitEffect();
	}

	/// <summary>
	/// Places the shine effect under camera3D1 at the chest's on-screen spot. The chest position is
	/// converted to viewport coordinates through the 2D camera, its depth is fixed at 60, and
	/// camera3D1 turns the result back into world space, so the shine lines up with the chest shown
	/// in the 2D UI.
	/// </summary>
	private void InitEffect(){
		GameObject shineFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/Treasure/TreasureFx/Treasure_SHine");
		GameObject shine = NGUITools.AddChild(camera3D1, shineFx);
		shine.layer = camera3D1.gameObject.layer;
		NGUITools.SetChildLayer(shine.transform, camera3D1.gameObject.layer);
		Vector3 posInCutScene = camera2D.GetComponentInChildren<Camera>().WorldToViewportPoint(chest.transform.position);
		posInCutScene = new Vector3(posInCutScene.x, posInCutScene.y, 60); 
		Vector3 posInScene = camera3D1.GetComponent<Camera>().ViewportToWorldPoint(posInCutScene);
		shine.transform.position = posInScene;
	}

	protected  override void OnDestroy () {
		base.OnDestroy ();
		Service.Get<UserCollectData>().RemoveObserver(this);
	}

	/// <summary>
	/// Reactivates the shine camera and refreshes the tips and material rows each time the popup
	/// opens.
	/// </summary>
	public void Show(){
		NGUITools.SetActiveSelf(gameObject, true);
		NGUITools.SetActiveSelf(camera3D1, true);
		SetupTip();
		UpdateData();
	}

	/// <summary>
	/// Keeps the rewards for StopEffect, then shows the mask at the next panel depth so that a tap
	/// reaches StopEffect. It swaps camera3D1 for camera3D2 and plays the chest's Open clip.
	/// </summary>
	public void OnExchangeSuccess(List<GiftInfo> rewards){
		reward = rewards;
		SoundManager.Get().PlaySfx(UISfx.RELEASE_HERO_EXCHANGE, false, false);
		NGUITools.SetActiveSelf(mask, true);
		Utils.ShowPanelWithNextDepth(NGUITools.FindInParents<UIPanel>(mask.gameObject));
		NGUITools.SetActiveSelf(camera3D1, false);
		NGUITools.SetActiveSelf(camera3D2, true);
		treasureFx.GetComponent<Animation>().Play("Open");
		treasureFx.Play();
		isInPlayEffect = true;
		RotCoroutiner.StartCoroutine(DelayStop());
	}

	/// <summary>
	/// Waits for the Open clip length plus delayFx, then stops the effect unless a mask tap already
	/// did. For example, a 2 second clip with the default 1.0 waits 3 seconds.
	/// </summary>
	IEnumerator DelayStop(){
		float seconds = treasureFx.GetComponent<Animation>().GetClip("Open").length;
		yield return new WaitForSeconds(seconds + delayFx);
		if(isInPlayEffect){
			StopEffect(null);
		}
	}

	/// <summary>
	/// Called with null by the timer or by a tap on the mask; it restores the camera and mask state
	/// before the reward popup is dispatched.
	/// </summary>
	void StopEffect(GameObject o){
		isInPlayEffect = false;
		treasureFx.Stop();
		NGUITools.SetActiveSelf(camera3D2, false);
		NGUITools.SetActiveSelf(camera3D1, true);
		NGUITools.SetActiveSelf(mask, false);
		Service.Get<rot.main.releaseNewHero.ReleaseNewHeroSignalManager>().showReleaseNewHeroRewardPopupSignal.Dispatch(reward, LocalizationText.CONGRATS_YOU_GOT, UISfx.EVENT_CLAIM_REWARD);
	}

	/// <summary>
	/// Formats the start and end as day/month without zero padding; for example, day 5 of month 3
	/// becomes 5/3.
	/// </summary>
	void SetupTip(){
		EventInfo eventInfo = DataManager.GetEventInfo();
		DateTime startTime;
		Utils.GetEventTime(eventInfo.from, out startTime);
		DateTime endTime;
		Utils.GetEventTime(eventInfo.to, out endTime);
		lb_tip1.text = string.Format(LocalizationText.RELEASE_NEW_HERO_TIP2, (startTime.Day + "/" + startTime.Month), 
			(endTime.Day + "/" + endTime.Month)); 
		lb_tip2.text = LocalizationText.RELEASE_NEW_HERO_TIP3;
		
	}
	
	void UpdateData(){
		ShowMaterialData();
		CheckActiveExchange();
	}
	
	/// <summary>
	/// Each material view takes the id at the same index, so the available list needs at least as
	/// many entries as there are views, otherwise the indexer throws.
	/// </summary>
	void ShowMaterialData(){
		List<int> materialsAvailable = DataManager.GetListMaterialAvailable();
		for (int i = 0; i < releaseNewHeroMaterialViews.Length; i++) {
			releaseNewHeroMaterialViews[i].Show(materialsAvailable[i]);
		}
	}

	/// <summary>
	/// The button stays clickable when exchange is not possible; only its sprite changes, and
	/// Exchange then shows a warning instead.
	/// </summary>
	void CheckActiveExchange(){
		string activeExchangeSpriteName = DataManager.CanExchange() ? "btn_bg" : "btn_bg_disable";
		btn_exchange.GetComponent<UISprite>().spriteName = activeExchangeSpriteName;
	}

	void Exchange(GameObject o){
		if(DataManager.CanExchange()){
			Service.Get<rot.main.releaseNewHero.ReleaseNewHeroSignalManager>().sendExchangeReleaseNewHeroesRewardsSignal.Dispatch();
		}else{
			Service.Get<rot.main.datamanager.SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.RELEASE_NEW_HERO_NOT_ENOUGH_MATERIAL);
		}
	}

	/// <summary>
	/// Shows the event's full reward list in the reward popup, titled with REWARD after
	/// FirstLetterToUpper.
	/// </summary>
	void ReviewReward(GameObject o){
		Service.Get<rot.main.releaseNewHero.ReleaseNewHeroSignalManager>().showReleaseNewHeroRewardPopupSignal.Dispatch(DataManager.GetGiftInfos(), Utils.FirstLetterToUpper(LocalizationText.REWARD), UISfx.SHOW_POPUP);
	}

	/// <summary>
	/// Ignores updates while the popup is hidden; Show refreshes the data when it opens again.
	/// </summary>
	public void UpdateObserver (UserCollectData subcriber, int type)
	{
		if(NGUITools.GetActive(gameObject)){
			UpdateData();
		}
	}

	private rot.main.releaseNewHero.ReleaseNewHeroDataManager DataManager{
		get {return Service.Get<rot.main.releaseNewHero.ReleaseNewHeroDataManager>();}
	}

}
