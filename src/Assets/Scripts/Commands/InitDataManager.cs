/*
 * Sets up the main context's data layer. It builds the game's data managers, caches and helper
 * services one after another, registers a WorldMapData and the injected CacheServerRequestData
 * with Service, and dispatches InitTeamDataSignal. It then loads localization text, initialises
 * the payment service and finally dispatches finishSetupMainContext. Every step runs synchronously
 * inside Execute, so the closing signal fires only after all earlier constructors and calls have
 * returned.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.main.datamanager;
using rot.main.dailyboss;
using rot.dataManager.offlineMode;
using DarkTonic.MasterAudio;
using rot.main.defense;
using rot.main.story;
using strange.extensions.signal.impl;
using rot.main.starchest;
using rot.main.releaseNewHero;
using rot.main.hopscotchX;
using rot.main.lockFunction;

public class InitDataManager : Command
{
	public InitDataManager()
	{

    } 

    [Inject]
    public InitTeamDataSignal InitTeamDataSignal { get; set; }

    [Inject]
    public CacheServerRequestData CacheServerRequestData { get; set; }

    [Inject]
    public  IPaymentService paymentService { get; set; }
    
    [Inject]
    public WaitResponseManager waitResponseManager {
        set;
        get;
    }

    public override void Execute()
    {
        // Most objects below are built with new and never stored by this method, so whatever each
        // one sets up is done inside its own constructor; deleting or reordering a line changes
        // what exists when later lines run.
        var notifySystem = new NotifyObserverQueue();
        var richTextRreader = new RotTextureTools ();
        var dataMgr = new DataManager();

        new DownloadConfigManager();
        new DownloadAvatarManager();
       
        var loginDataMgr = new LoginDataManager();
        var tutorialMan = new TutorialManager();
        var storyLine = new StoryLineManager();
        var storyGiftLine = new StoryLineRewardManager();
        new CacheMessageReceiveData();
        var equipmentMan = new EquipmentDataManager();
        new SocketGemDataManager();
        var towMan = new TowerOfDevilsManager();
        new MultiSellData();

        var heroCombanine = new HeroCombineManager();
        new rot.utils.cheatcode.CheatCodeManager();
        new SwitchMateDataManager();           
        new GoToTakenPlaceManager();
        new FriendDataManager();

        new OfflineModeDataManager();
        new ArenaCacheData();
        new BookDataManger();
        new MiningReadDefenseRecordManager();

        new UserLevelUpData();
        new ChatDataManager();

        new NewEliteDungeonUnlockData();

        new SecretShopAppearData();
		new PopupNotifyManager();

        new SecondVipDataManager();
        new HotTimeManager();
        new NotificationSystemManager();
        new FreeKeyManager();

        new DailyBossDataManager();
        new DefenseModeDataManager();

        new StarChestDataManager();
        new ScenarioMapDataManager();
        new ModifyTeamCacheData();

        new MysticChestDataManager();

        new ReleaseNewHeroDataManager();

        new RewardReceiveManager();
        
        new HopscotchXReceiveRollChanceCacheData();
        new HopscotchXDataManager();

        new LockFunctionManager();
        new FreeGemDataManager();

        new SwitchThemeDataManager();

        new HeroTranscendDataManager();
        WorldMapData worldMap = new WorldMapData();
        // InitDataTest runs before the map data is registered with Service, so the registered
        // instance has already been through it.
        worldMap.InitDataTest();

        Service.Set<WorldMapData>(worldMap);

        // The team signal fires after WorldMapData is registered but before this command registers
        // CacheServerRequestData.
        InitTeamDataSignal.Dispatch();

        Service.Set<CacheServerRequestData>(this.CacheServerRequestData);

        LocalizationText.Init();
        LocalizationText.Update();

        new rot.main.giftbox.GiftBoxEventDataManager();

        paymentService.OnInit();
        // Dispatched last, after payment setup, so anything waiting on this signal can rely on all
        // the work above having been done.
        Service.Get<SignalManager>().finishSetupMainContext.Dispatch();
    }
}
