/*
 * Handles a successful social account binding reply. After logging the raw packet, it runs the
 * success callback stored with the cached bind request, then announces the binding to listeners
 * through a signal.
 */
using Assets.Scripts.net;
using rot.main.login;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnBindSocialAccountCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public OnBindingSuccessSignal onBindingSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] bind social account", obj);

            // The callback comes from the cached bind request, so that request must be stored
            // before this reply is handled.
            cacheServerRequestData.bindGameAccountToSocialParameter.successCB();

            onBindingSuccessSignal.Dispatch();
        }

        private LoginType GetType()
        {
            if (cacheServerRequestData.bindingSocialNetwork.SocialNetwork == SocialNetwork.Google.ToString())
            {
                return LoginType.Google;
            }
            else
            {
                return LoginType.Facebook;
            }
        }
    }
}
