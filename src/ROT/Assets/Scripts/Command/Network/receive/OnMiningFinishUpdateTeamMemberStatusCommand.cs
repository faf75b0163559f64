/*
 * When changing a mine team fails, shows an error popup. Its OK callback restores the team for the
 * purpose saved with the request and notifies UserTeam observers with the TEAM_DATA update type.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnMiningFinishUpdateTeamMemberStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            // The reset waits for the button press, and the purpose is read from the request cache
            // at that moment, not when the error arrives.
            EventDelegate.Callback callback = delegate
            {
                Purpose purpose = cacheServerRequestData.GetMiningFinishUpdateRequest();
                Service.Get<GameStaticData>().ResetTeam(purpose);
                Service.Get<UserTeam>().NotifyObservers(UpdateType.TEAM_DATA.GetHashCode());
            };

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, new EventDelegate(callback)));
        }
    }
}
