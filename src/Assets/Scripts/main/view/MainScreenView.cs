/*
 * Drives the player's own main hub screen. It observes UserTeam for team changes, which rebuild
 * the hero models, and UserData for theme changes, which reload the background texture. Each time
 * the screen is enabled it resets the dungeon state. After the first initialisation it also
 * reloads atlases and runs a chain of checks that show or hide menu buttons from config, event and
 * purchase data. Tables of buttons are repositioned after toggles so the layout closes gaps. A
 * saved graphics level switches model shadows on or off.
 */
using System.Collections.Generic;
using rot.main.datamanager;
using rot.main.giftbox;
using UnityEngine;
using drataTo.Utils.Core;
using rot.tools.i18n;
using rot.tools.gameEvent;
using rot.main.releaseNewHero;
using rot.main.hopscotchX;
using rot.utils.fight;

namespace rot.main.view
{
    public class MainScreenView : AbsMainScreenView, Observer<UserData>, Observer<UserTeam>
    {
        public ButtonView scenarioBtn;
        public ButtonView teamBtn;
        public ButtonView battleBtn;
        public ButtonView missionBtn;
        public ButtonView friendBtn;
        public ButtonView btn_chestShop;
        public ButtonView btn_guild;
        public ButtonView bookBtn;
        public ButtonView btn_shopSecret;
        public ButtonView btn_shopHeroes;
        public ButtonView btn_shopResources;
        public ButtonView btn_item;
        public ButtonView btn_event;
        public ButtonView btn_specialTreasure;
        public ButtonView btn_mainQuest;
        public ButtonView btn_topup;
        public ButtonView btn_wheel;
        public ButtonView btn_releaseNewHero;
        public ButtonView btn_vipGift;
        public ButtonView btn_hopscotchX;
        public ButtonView btn_webEvent;
        public ButtonView btn_TOAK;
        
        public GameObject highlight;

        public GameObject specialTreasureFx;

        public UITable leftTable;

        /// <summary>
        /// Stays true until InitAtlasAndSound first runs. While it is true, onEnable skips the
        /// atlas and sound setup, so the first initialisation has to come from an outside call to
        /// InitAtlasAndSound.
        /// </summary>
        public bool isFistTime = true;

        protected override void Awake()
        {
            base.Awake();
            // Each subscription is keyed by an update type's hash code, and the UpdateObserver
            // overloads filter on the same codes.
            Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
            Service.Get<UserTeam>().AddObserver(this, UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.MAIN_THEME.GetHashCode());
            Service.Get<SignalManager>().InjectMainScreenSignal.Dispatch(this);
            // When the preference is absent it defaults to level 2, and ChangeGraphics then hides
            // every shadow.
            ChangeGraphics((GraphicsLevel)PlayerPrefsX.GetInt("graphicsSetting", 2));// Due to the changing of dynamic table in Awake - BEFORE OnEnable()!!!
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // RemoveObserver is called without a type, which detaches this view from all the types
            // registered in Awake.
            Service.Get<UserTeam>().RemoveObserver(this);
            Service.Get<UserData>().RemoveObserver(this);
        }
        protected override void OnDisable()
        {
            base.OnDisable();
            // Clears the first-show-since-login flag, so every later showing of the main screen no
            // longer counts as the first one.
            NGUITools.SetActive(bg, false);
            Service.Get<GameStaticData>().isFirstTimeShowMainSinceLogin = false;
        }
        protected override void onEnable()
        {
            base.onEnable();
            // On the very first enable this is skipped, because isFistTime is still true.
            if (!isFistTime)
            {
                InitAtlasAndSound();
            }
            // Each time the hub is shown, any current dungeon is cleared and the mode goes back to
            // NORMAL.
            Service.Get<DungeonData>().CurrentDungeon = null;
            Service.Get<GameStaticData>().dungeonMode = DungeonMode.NORMAL;
            // The reposition is deferred to a coroutine that waits one frame, so it runs after the
            // buttons toggled during enable have settled.
            RotCoroutiner.StartCoroutine(RepositionTable());
        }

        System.Collections.IEnumerator RepositionTable()
        {
            yield return null;
            leftTable.Reposition();
        }

        public void InitAtlasAndSound()
        {
            // Music and the popup checks happen only while the screen is active. Atlases, the
            // theme and hero icons load either way, and the flag is cleared in both cases.
            if (NGUITools.GetActive(gameObject))
            {
                SoundManager.Get().playMusic(EnumData.MusicScene.MAIN);
                CheckPopup();
            }
            InitAtlas();
            UpdateMainTheme();
            Utils.LoadAllHeroIconAtlas();
            isFistTime = false;
        }
        public void CheckPopup()
        {
                // Turns on the model preview camera, then runs every button and event check in
                // sequence. DispatchEvent only starts a coroutine, so its tutorial dispatch
                // finishes after the checks that follow it.
                Utils.ActiveModelPreviewCamera(ModelCameraType.MainScene, true);
                CheckEventGIftBox();
                CheckReleaseNewHeroEvent();
                CheckHopscotchXEvent();
                DispatchEvent();
                DisplaySecretShop();
                CheckShowChestShop();
                CheckShowResourcesShop();
                CheckShowMerchant();
                CheckShowTopup();
                CheckShowWebEvent();
        }

        public override void Show()
        {
            base.Show();
        }
        void CheckEventGIftBox()
        {
            bool isEnableSpecialTreasure = Service.Get<ConfigManager>().GetConstantConfig().enableSpecialTreasure;
            // The effect is shown only when the feature is enabled and no treasure pack has been
            // bought yet.
            bool isHideTreasureFx = Service.Get<GiftBoxEventDataManager>().HasBoughtOneTreasurePack();
            NGUITools.SetActiveSelf(btn_specialTreasure.gameObject, isEnableSpecialTreasure);
            NGUITools.SetActiveSelf(specialTreasureFx, isEnableSpecialTreasure && !isHideTreasureFx);
        }

        void CheckReleaseNewHeroEvent()
        {
            // The button's parent table is repositioned after the toggle so that the remaining
            // buttons close up the gap.
            var table = NGUITools.FindInParents<UITable>(btn_releaseNewHero.gameObject);
            var activeGift = Service.Get<ReleaseNewHeroDataManager>().IsEnableEvent();
            NGUITools.SetActiveSelf(btn_releaseNewHero.gameObject, activeGift);
            table.Reposition();
        }
        
        void CheckShowChestShop()
        {
            // The hero shop button is shown unconditionally every time.
            NGUITools.SetActive(btn_shopHeroes.gameObject, true);
        }
        
        void CheckHopscotchXEvent()
        {
            var table = NGUITools.FindInParents<UITable>(btn_hopscotchX.gameObject);
            var activeGift = Service.Get<HopscotchXDataManager>().IsEnable();
            NGUITools.SetActiveSelf(btn_hopscotchX.gameObject, activeGift);
            table.Reposition();
        }
        
        void CheckShowResourcesShop()
        {
            NGUITools.SetActive(btn_shopResources.gameObject, true);
        }

        void CheckShowTopup()
        {
            // The top-up button appears only while the first top-up offer is available. Its parent
            // table is then re-laid out.
            bool isAvailable = Service.Get<UserData>().eventData.firstTopUpData.IsFirstTopupAvailable();
            NGUITools.SetActive(btn_topup.gameObject, isAvailable);
            btn_topup.transform.parent.GetComponent<UITable>().Reposition();
        }

        void CheckShowMerchant()
        {
            bool isShow = Service.Get<ConfigManager>().GetConstantConfig().enableMerchantBtn;
            NGUITools.SetActive(btn_chestShop.gameObject, isShow);
        }

        void CheckShowWebEvent()
        {
            // The web event button is visible only when event info exists for the Bingo event
            // type.
            bool isShow = GameEventTool.GetEventInfo(GameEventType.Bingo) != null;
            NGUITools.SetActive(btn_webEvent.gameObject, isShow);
        }
        
        void DispatchEvent()
        {
            RotCoroutiner.StartCoroutine(Delay());
        }

        System.Collections.IEnumerator Delay()
        {
            // Input is blocked for 0.1 seconds. After the unblock, the reward and tutorial check
            // is dispatched only if the screen is still active, so it is skipped if the screen was
            // closed in the meantime.
            Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
            yield return new WaitForSeconds(0.1f);
            Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
            if (NGUITools.GetActive(gameObject))
            {
                Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.MAIN, TutorialKey.ONSHOW_MAIN);
            }
        }

        void ClearModels()
        {
            // Destroys every child of each model parent except the ones named "shadow" and
            // "pivot". Unity defers Destroy until the end of the frame, so the child indices stay
            // valid while the loop runs.
            for (int i = 0; i < modelParents.Length; ++i)
            {
                Transform mParent = modelParents[i].transform;
                for (int j = 0; j < mParent.childCount; ++j)
                {
                    string childName = mParent.GetChild(j).name;
                    if (childName != "shadow" && childName != "pivot")
                        GameObject.Destroy(mParent.GetChild(j).gameObject);
                }
            }
        }

        public void UpdateObserver(UserTeam subcriber, int type)
        {
            if (type == UpdateType.TEAM_DATA.GetHashCode() ||
                type == UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode())
            {
                // The rebuild goes through NotifyObserverQueue keyed by update type. Old models
                // are cleared first, then Init recreates them from the current team.
                Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
                {
                    ClearModels();
                    Init();
                });
            }
        }

        public override void Hide()
        {
            base.Hide();
            // Besides the base hide, every model parent is switched off.
            for (int i = 0; i < modelParents.Length; ++i)
            {
                modelParents[i].SetActive(false);
            }
        }

        public override DungeonTeamDataManager GetDungeonTeamDataManager()
        {
            return Service.Get<DungeonTeamDataManager>();
        }

        #region Graphics
        public void ChangeGraphics(GraphicsLevel gLevel)
        {
            // Shadows are on for levels 0 and 1 and off for 2 and above; for example, level 2
            // gives 2 < 2, which is false, so they are hidden. Each model parent is expected to
            // have a child named "shadow".
            for (int i = 0; i < modelParents.Length; ++i)
            {
                var shadow = modelParents[i].transform.FindChild("shadow");
                shadow.gameObject.SetActive((int)gLevel < 2 ? true : false);
            }
        }
        #endregion

        private void DisplaySecretShop()
        {
            // The button shows if the secret shop is always available or if it is still within its
            // open window. For example, with an open time of 1000, a duration of 3600 and a
            // current time of 4000, the sum is 4600, which is greater than 4000, so the button is
            // shown.
            bool isAlwaysAvailable = Utils.IsSecretShopAlwaysAvailable() || 
                Service.Get<ShopGeneralData>().GetSecretShopOpenTime() + Service.Get<ConfigManager>().GetConstantConfig().secretShopDuration > Utils.GetCurrentTimeUTC();
            if (isAlwaysAvailable)
            {
                btn_shopSecret.SetActive(true);
                btn_shopSecret.transform.parent.GetComponent<UITable>().Reposition();
            }
            else
            {
                btn_shopSecret.SetActive(false);
                btn_shopSecret.transform.parent.GetComponent<UITable>().Reposition();
            }
        }

        protected override void UpdateMainTheme()
        {
            // The fetched theme texture is applied through SetMainTheme when the callback fires.
            RotTextureTools.OnGetTextureSuccess overrideFunc = (Texture texture) =>
            {
                SetMainTheme(texture);
            };
            ThemeInfo temp = Service.Get<SwitchThemeDataManager>().GetCurrentThemeSelectInfo();
            Service.Get<SwitchThemeDataManager>().GetTexture(temp.textureFull, overrideFunc);
        }

        protected override bool AutoInitAtlas()
        {
            // Returns false to the base-class hook; here atlas loading is driven by
            // InitAtlasAndSound instead.
            return false;
        }

        public void UpdateObserver(UserData subcriber, int type)
        {
            // Only theme changes matter here; every other UserData update type is ignored.
            if (type == UpdateType.MAIN_THEME.GetHashCode())
            {
                UpdateMainTheme();
            }
        }
    }
}
