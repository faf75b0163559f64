/*
 * Opens the second arena popup for the current season. It records the season on the cached server
 * request data, dispatches the leaderboard request for that season, and then shows the popup
 * instance from GetInstance, which this class supplies with the asset path and inject name below.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using rot.net.model.send;

namespace rot.command {
    public class ShowSecondArenaPopupCmd : BaseShowPopupCmd
    {
        public ShowSecondArenaPopupCmd()
        {
        }
        public override void Execute()
        {
            Service.Get<CacheServerRequestData>().seasonId = SeasonId.CurrentSeason;
            Service.Get<SignalManager>().sendCheckOutSecondArenaLeaderBoardSignal.Dispatch(SeasonId.CurrentSeason);
            SecondArenaPopup instance = this.GetInstance<SecondArenaPopup>();
            instance.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Arena/SecondArenaPopup";
        }

        protected override string GetInjectName()
        {
            return "SecondArenaPopup";
        }
    }
}
