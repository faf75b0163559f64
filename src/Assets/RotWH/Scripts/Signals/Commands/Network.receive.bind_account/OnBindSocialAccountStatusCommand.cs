/*
 * Handles a failed social account bind by logging the status and passing the localized text for
 * its status code to the error callback of the cached bind request; that callback decides what is
 * shown.
 */
using Assets.Scripts.net;
using rot.main.signals;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnBindSocialAccountStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(this.status);
            this.CacheServerRequestData.bindGameAccountToSocialParameter.errorCB(Localization.Get(status.statusCode.ToString()));
        }
    }
}
