/*
 * On a failed start of a mine attack, resets the CLONE-purpose team data, then shows an error
 * popup keyed by the status code string, with an upper-case OK button.
 */
using Assets.Scripts.main.datamanager.staticdatamanager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.datamanager.staticdatamanager.user;
using rot.main.datamanager.userdata;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{

    public class OnMineStartAttackStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            TeamData data = Service.Get<UserTeam>().GetTeamData(Purpose.CLONE);
            data.Reset();

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
