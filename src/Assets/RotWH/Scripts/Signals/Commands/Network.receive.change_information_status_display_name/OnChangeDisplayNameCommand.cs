/*
 * Applies a successful display name change. The new name is taken from the cached request rather
 * than the reply and written to UserData, and then the cached change-name popup is hidden.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.net.model;
using rot.net.model.entry;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnChangeDisplayNameCommand : Command
    {
        [Inject]
        public ISFSObject obj {get;set;}

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
			Service.Get<UserData>().ChangeName(cacheServerRequestData.changeDisplayName);

            ChangeNamePopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ChangeNamePopup)).GetComponent<ChangeNamePopup>();
            // GetComponent gives null when the cached object has no ChangeNamePopup, and in that
            // case nothing is hidden.
            if (popup != null)
            {
                popup.Hide();
            }    
        }
    }
}
