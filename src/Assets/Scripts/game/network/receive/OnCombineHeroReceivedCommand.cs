/*
 * Applies a successful hero combine. The two source hero ids come from the cached combine request,
 * and the combine popup plays its result effect with them and the new config id. Both source
 * heroes are then removed and the resulting hero is added. A tracking event carrying the user's
 * level and two achievement metrics follow.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using Sfs2X.Entities.Data;

public class OnCombineHeroReceivedCommand : strange.extensions.command.impl.Command
{
	[Inject] public ISFSObject response {get;set;}
	[Inject] public CacheServerRequestData cacheServerRequestData {get;set;}
	[Inject] public SaveInventoryScrollPointSignal saveInventoryScrollPointSignal {get;set;}

	public override void Execute ()
	{
		GameLog.NetworkPacketLog("Hero combine", response);
		int heroCollectId = response.GetInt("collectedHeroId");
		int heroConfigId = response.GetInt("configHeroId");
		// Indices 0 and 1 are read below, so the cached request must hold at least two ids.
		int[] combineHeroIDs = cacheServerRequestData.GetHeroCombineRequest();
		
		SendTracking();

		UserCollectData usercollectdata = Service.Get<UserCollectData>();

		HeroCombinePopup combinePopup = base.injectionBinder.GetInstance<HeroCombinePopup>("HeroCombinePopup");
		combinePopup.CombineResultEffect(combineHeroIDs[0], combineHeroIDs[1], heroConfigId);

        usercollectdata.RemoveHero(combineHeroIDs[0]);
        usercollectdata.RemoveHero(combineHeroIDs[1]);

        usercollectdata.AddNewHero(heroCollectId, heroConfigId);

        Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(5, 1));
        rot.utils.AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.CombineHero, 1);
	}
	private void SendTracking()
	{
		Service.Get<SignalManager>().sendTrackSignal.Dispatch(new rot.net.analytics.TrackCombine(Service.Get<UserData>().GetLevel()));
	}
}
