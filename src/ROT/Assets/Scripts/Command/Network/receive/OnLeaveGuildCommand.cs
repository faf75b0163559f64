/*
 * Handles leaving a guild. It formats a notice with the guild's name and navigates to the main
 * place, passing a signal whose listener shows that notice in a popup. It then clears the joined
 * guild.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using Assets.Scripts.main.datamanager.staticdatamanager;
using Assets.Scripts.net.model.userdata;
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using drataTo.Utils.CSV;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnLeaveGuildCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("leave guild", obj);
            // The name must be read here, before joinedGuild is set to null at the end of Execute,
            // or this access would throw.
            var guildName = Service.Get<UserData>().userGuildData.joinedGuild.name;
            var content = string.Format(LocalizationText.YOU_HAVE_LEFT_GUILD, guildName);

            var parameter = new strange.extensions.signal.impl.Signal();
            parameter.AddListener(() => Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(content, LocalizationText.OK)));
            Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.MAIN, parameter);

            Service.Get<UserData>().userGuildData.joinedGuild = null;
        }
    }
}
