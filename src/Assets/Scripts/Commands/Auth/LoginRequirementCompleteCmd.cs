/*
 * Finishes login once config, user data and localization have all arrived. It refreshes user data,
 * resets many per-session managers and caches, rebuilds shop data, fills achievements and clears
 * the login wait, then dispatches the save-login and login-completed signals. Execute does nothing
 * until all three finish flags in GameStaticData are true. It clears those flags itself, so only
 * the first call after the last flag turns true does the work.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

public class LoginRequirementCompleteCmd : Command
{
    [Inject] public WaitResponseManager waitResponseManager { get; set; }

    [Inject] public SaveLoginDataSignal saveLoginDataSignal { get; set; }

    [Inject] public PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal { get; set; }

    [Inject] public InitAtlasDynamicSignal initAtlasDynamicSignal { get; set; }

    [Inject] public ResetGameStaticDataSignal resetGameStaticDataSignal { get; set; }

    [Inject] public LoginCompletedSignal loginCompletedSignal { get; set; }

    [Inject] public HideDownloadAssetsProgressBarSignal hideDownloadAssetsProgressBarSignal { get; set; }
    
    [Inject] public IPaymentService paymentService { get; set; }

    public override void Execute()
    {
        // All three flags must be true; if any one is false the whole command does nothing, so it
        // can be dispatched after each step and acts only once all are done.
        if (Service.Get<GameStaticData>().finishDownloadConfig &&
            Service.Get<GameStaticData>().finishGetUserData &&
            Service.Get<GameStaticData>().finishDownloadLocalization)
        {
            Service.Get<UserData>().UpdateUserData();
            hideDownloadAssetsProgressBarSignal.Dispatch();
            resetGameStaticDataSignal.Dispatch();
            Service.Get<GameStaticData>().hasLoginCompleted = true;
            Service.Get<ChatDataManager>().Reset();
            // Clearing the three flags after the work makes a repeat dispatch fall through the
            // guard until they are set again.
            Service.Get<GameStaticData>().finishDownloadConfig = false;
            Service.Get<GameStaticData>().finishGetUserData = false;
            Service.Get<GameStaticData>().finishDownloadLocalization = false;
            Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
            Service.Get<SignalManager>().initTeamDataSignal.Dispatch();
            Service.Get<WorldMapData>().Prepare();
            Service.Get<RotTextureTools>().Reset();
            Service.Get<HotTimeManager>().Reset();
            Service.Get<NotificationSystemManager>().Reset();
            Service.Get<FreeKeyManager>().Reset();
            Service.Get<rot.main.dailyboss.DailyBossDataManager>().Reset();
            Service.Get<rot.main.defense.DefenseModeDataManager>().Reset();
            Service.Get<rot.main.story.StoryLineRewardManager>().ClaimReward();
            Service.Get<NewEliteDungeonUnlockData>().Reset();
            Service.Get<SecretShopAppearData>().Reset();
            Service.Get<FriendDataManager>().ResetCacheRequest();
            Service.Get<CacheServerRequestData>().ResetReadHero();
            Service.Get<BookDataManger>().InitHero();

            //Reward Related
            Service.Get<UserLevelUpData>().ClaimReward();
            Service.Get<RewardReceiveManager>().Clear();
            Service.Get<rot.main.hopscotchX.HopscotchXReceiveRollChanceCacheData>().Clear();
            Service.Get<UserData>().vipPrivileges = VipTools.GetVipPrivileges(Service.Get<UserData>().GetVipLevel());

            // Clears the chosen user-data source so it does not carry into a later login.
            Service.Get<LoginDataManager>().selectUserDataSource = null;
            Service.Get<CacheMessageReceiveData>().Notify();

            // Any earlier ShopGeneralData is unset first, so the instance built from the current
            // user's shop data replaces it.
            if (Service.IsSet<ShopGeneralData>())
            {
                Service.Unset<ShopGeneralData>();
            }
            ShopGeneralData shopGeneralData = new ShopGeneralData(Service.Get<UserData>().shopData);
            Service.Set(shopGeneralData);

            populateAchievementFromUserDataSignal.Dispatch(Service.Get<UserData>().achievementData);
            waitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);
            paymentService.OnConfigReady();

            // Save-login and login-completed are dispatched last, after all the state above has
            // been reset and populated.
            saveLoginDataSignal.Dispatch();
            loginCompletedSignal.Dispatch();
        }
    }
}
