/*
 * Records a player level-up. It caches the from and to levels and the gem and dungeon-key rewards
 * in UserLevelUpData. It then sends a level-progression track for the final level and logs one
 * analytics level-up for each level gained.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.analytics;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnLevelUpRewardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute ()
		{
            int gemReward = obj.GetInt("gemReward");
            int dungeonKeyReward = obj.GetInt("dungeonKeyReward");
            int currentGem = obj.GetInt("currentGem");

            int fromLevel = obj.GetInt("fromLevel");
            int toLevel = obj.GetInt ("toLevel");

            Service.Get<UserLevelUpData>().CacheLevelUp(fromLevel, toLevel);
            Service.Get<UserLevelUpData>().SetLevelUpReward(gemReward, currentGem, dungeonKeyReward);
            SendMetric(toLevel);

            // One event is tracked per level crossed: going from 3 to 6 runs i = 0, 1, 2 and
            // tracks levels 4, 5 and 6. If toLevel is not above fromLevel, nothing is tracked.
            for (int i = 0; i < toLevel - fromLevel; i++)
            {
                aw.trackLevelUp(fromLevel + i + 1);   
            }
        }

        void SendMetric(int level)
        {
            Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackLevelProgression(level));
        }
    }
}
