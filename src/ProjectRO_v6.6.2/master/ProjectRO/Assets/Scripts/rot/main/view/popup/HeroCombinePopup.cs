/*
 * Runs the hero combine screen. Show displays the first hero's star and model and requests the
 * candidate inventory, and AddMaterial, fed by the mediator, records the second hero with
 * HeroCombineManager and shows it. The combine button checks the pair, passes through an equipment
 * warning when needed, stores both IDs in matIds and dispatches the confirm popup.
 * CombineResultEffect then locks the screen, preloads the result hero's assets and hands resultId
 * and matIds to the prepare popup. ClickCombine's callback must have run before then for matIds to
 * be set.
 */
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.Constants;
using rot.main.datamanager;
using rot.utils;
using System.Collections.Generic;
using UnityEngine;

public class HeroCombinePopup : BasePopup
{
		public UITexture bg;
		public GameObject btn_combine;
		public ModelRenderer model_renderer1;
		public ModelRenderer model_renderer2;
		public UILabel btn_combine_text;
		public UISprite star1;
		public UISprite star2;
		public TweenAlpha whiteMask;
		public UIPanel mask;
		
		private bool isInit = true;
		private ParticleSystem[] particlesSystems;
		private Transform[] modelTrans;
		private CombineInventoryView inventoryView;
		private HeroCollectData heroCollectData;
		/// <summary>
		/// True from Show until CombineResultEffect, so no material can be added while the result
		/// plays.
		/// </summary>
		private bool isEnableAddMaterial;
		/// <summary>
		/// Set inside ClickCombine's callback and read by PlayCombineEffect. It holds the two
		/// heroes' collect IDs, first hero then second.
		/// </summary>
		private int[] matIds;
		
		protected override void Awake()
		{
				base.Awake();
				inventoryView = GetComponentInChildren<CombineInventoryView>();
				particlesSystems = GetComponentsInChildren<ParticleSystem>(true);
				UIEventListener.Get(btn_combine).onClick += ClickCombine;
				btn_combine_text.text = LocalizationText.COMBINE;
			
				// The resource panel's back action calls BackPopup with no argument.
				EventDelegate eventOnClickBackButton = new EventDelegate(delegate() {
				BackPopup(null);
			});
				// Requests a resource panel on this popup that shows gold and gems, titled with
				// the combine text.
				InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter(this.gameObject,new UpdateType[]{UpdateType.GOLD,UpdateType.GEM},LocalizationText.COMBINE,eventOnClickBackButton,UserResourcesLeftCornerType.None);
				Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
			
				RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate(Texture texture) {
						bg.mainTexture = texture;
				};
				// The background texture arrives through a callback, so it can appear after Awake
				// returns.
				Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM,onGetTextureSuccess);
		}
		
		protected override void OnDisable()
		{
				base.OnDisable();
				// Turns the shared hero model display off whenever this popup is disabled.
				Service.Get<GameStaticData>().DisableHeroModel();
		}
		
		protected override void onEnable ()
		{
				base.onEnable();
				// Clears the mask that a previous combine result may have left on.
				NGUITools.SetActive(mask.gameObject,false);
				Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_COMBINE_POPUP);
		}
		
		public void Show(int collectID) {
				NGUITools.SetActive(this.gameObject, true);
				NGUITools.SetActive(btn_combine, true);
				NGUITools.SetActive(star2.gameObject, false);
				HideParticle();
				isEnableAddMaterial = true;
				// Refreshes the inventory with a combine rule built from this hero's ID.
				UpdateInventoryData(collectID);
			
				UserCollectData collectData = Service.Get<UserCollectData>();
				heroCollectData = collectData.GetHeroCollectData(collectID);
				star1.spriteName = Utils.GetHeroStarSpriteName(Utils.GetHeroGrade(heroCollectData));
				star1.MakePixelPerfect();
			 // The first hero goes into model root 0, and AddMaterial uses root 1 for the second
			 // hero.
			 Utils.LoadModelReview(heroCollectData.GetHeroData(), model_renderer1.gameObject,Service.Get<GameStaticData>().GetHeroInfoModelRoot()[0],new ModelPreviewCollider());
		}
		
		public void Hide(GameObject o){
				NGUITools.SetActive(this.gameObject, false);
		}
		
		private void HideParticle() {
				for( int i = 0; i < particlesSystems.Length; i ++ ) {
						particlesSystems[i].Stop();
				}
		}
		
		private void PlayParticle() {
				SoundManager.Get().PlaySfx(UISfx.COMBINE_INPROCESS);
				for( int i = 0; i < particlesSystems.Length; i ++ ) {
					particlesSystems[i].Play();
				}
		}
		
		private void UpdateInventoryData(int collectID) {
				ShowInventoryParameter showInventoryParam = new ShowInventoryParameter(inventoryView,CollectType.HERO,InventoryType.COMBINE,new GetHeroCollectWithCombineRule(new List<int>(new int[]{collectID})),new HeroLockedComparer());
				Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(showInventoryParam);
		}
		
		public void AddMaterial(int collectID,EventDelegate callback) {
				// Ignored once a combine result is running. Before then, each call sets the second
				// hero again.
				if (isEnableAddMaterial == true) {
					NGUITools.SetActive(star2.gameObject, true);
					Service.Get<HeroCombineManager>().SetSecondHero(collectID);
					UserCollectData collectData = Service.Get<UserCollectData>();
					HeroCollectData tmpHeroCollectData = collectData.GetHeroCollectData(collectID);
					star2.spriteName = Utils.GetHeroStarSpriteName(Utils.GetHeroGrade(tmpHeroCollectData));
					star2.MakePixelPerfect();
					Utils.LoadModelReview(tmpHeroCollectData.GetHeroData(), model_renderer2.gameObject,Service.Get<GameStaticData>().GetHeroInfoModelRoot()[1],new ModelPreviewCollider());
					// The caller's callback runs after the second model is loaded. Then the scroll
					// popup is requested for one grade above the first hero; for example, grade 3
					// gives 4.
					callback.Execute();
					Service.Get<SignalManager>().showHeroCombineScrollPopupSignal.Dispatch(Utils.GetHeroGrade(heroCollectData) + 1);
				}
		}
		
		private void ClickCombine(GameObject o) {
				string reason = string.Empty;
				HeroCombineManager manager = Service.Get<HeroCombineManager>();
				// CheckCombine fills reason when the pair cannot be combined, and that reason is
				// shown in an error popup.
				bool isCanCombine = manager.CheckCombine(ref reason);
				// Deferred so it can run at once or from the equipment popup. It reads both heroes
				// from the manager only when it runs.
				EventDelegate callback = new EventDelegate(delegate {
						UserCollectData collectData = Service.Get<UserCollectData>();
						matIds = new int[]{collectData.GetHeroCollectData(manager.GetFirstHero()).ID,collectData.GetHeroCollectData(manager.GetSeconHero()).ID};
						Service.Get<SignalManager>().showCombineConfirmPopupSignal.Dispatch();
				});
				if (isCanCombine == true) {
						#region Equipment Using
						HeroData data = Service.Get<UserCollectData>().GetHeroCollectData(manager.GetSeconHero()).GetHeroData();
						List<EquipmentData> equipmentDatas = data.GetIdEquipmentUsing();
						// If the second hero has equipment in use, the equipment popup receives
						// this callback and an empty delegate instead of the callback running
						// directly.
						if (equipmentDatas.Count > 0) {
								ShowHeroEquipmentUsingParameter showEquipmentUsingParam = new ShowHeroEquipmentUsingParameter(equipmentDatas,LocalizationText.IF_YOU_COMBINE_HERO,callback,new EventDelegate());
							Service.Get<SignalManager>().showHeroEquipmentUsingPopupSignal.Dispatch(showEquipmentUsingParam);
						} else {
								callback.Execute();
						}
						#endregion
				}else {
						Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(reason,LocalizationText.OK,null,ErrorPopupPriority.DEFAULT));
				}
		}
		
		public void CombineResultEffect(int collectID1,int collectID2,int resultID) {
				// Refreshes the inventory with a rule built from both material IDs, this time with
				// no comparer.
				ShowInventoryParameter param = new ShowInventoryParameter(inventoryView,CollectType.HERO,InventoryType.COMBINE,new GetHeroCollectWithCombineRule(new List<int>(new int[]{collectID1,collectID2})));
				
				Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(param);
			
				NGUITools.SetActive(btn_combine,false);
				isEnableAddMaterial = false;
				NGUITools.SetActive(this.mask.gameObject,true);
				// Raises the mask panel to the next depth while the result hero's assets load.
				Utils.ShowPanelWithNextDepth(mask);
				PreloadModel(resultID);
		}
		
		private void PreloadModel(int resultID) {
				List<string> PathList = new List<string>();
				List<string> BundleList = new List<string>();
				HashSet<int> heroIDSet = new HashSet<int>();
				// Collects the asset paths and bundle names for the result hero and preloads them.
				// The effect starts only from the load callback.
				Tools.StoreCharacterDataToPreloadList(resultID, Service.Get<ConfigManager>(), ref heroIDSet, ref PathList, ref BundleList);
				AssetsCompleteDelegate GameReceivedObjectsCallback = delegate(object obj){
					DLog.Log("preLoad finish object callback");
					StartCoroutine(PlayCombineEffect(resultID));
				};
				UniversalAssetLoader.Instance.PreloadGameObject(PathList, BundleList,GameReceivedObjectsCallback);
		}
		
		private System.Collections.IEnumerator PlayCombineEffect(int resultID){
				// Waits one frame after the load callback before hiding the mask and opening the
				// prepare popup.
				yield return null;
				
				// Passed through the prepare and result popups and run by the result popup's OK
				// button. It hides this popup and opens the hero and item popup.
				EventDelegate clickCallback = new EventDelegate(() =>
				{
					Hide(null);
					Service.Get<SignalManager>().showHeroAndItemPopupSignal.Dispatch();
				});
				NGUITools.SetActive(this.mask.gameObject,false);
				Service.Get<SignalManager>().showHeroCombinePreparePopupSignal.Dispatch(new HeroCombinePrepareParameter(resultID, matIds, clickCallback));
		}
		
		private void SpinModels() {
				GameObject[] modelRoots = Service.Get<GameStaticData>().GetHeroInfoModelRoot();
				modelTrans = new Transform[2];
				for (int i = 0; i < modelTrans.Length; i++) {
						modelTrans[i] = modelRoots[i].transform.GetChild(0);
				}
		}
		
		
}
