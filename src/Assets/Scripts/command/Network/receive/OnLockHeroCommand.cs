/*
 * Handles the server's lock-hero packet: logs it, reads the hero's collection id from key "hci",
 * marks that hero as locked in the user's collection data with the HERO type, and then shows the
 * localized lock notice.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using Assets.Scripts.main.datamanager.staticdatamanager;
using rot.main.datamanager;

namespace Assets.Scripts.command.Network.receive
{
    public class OnLockHeroCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] lock hero", obj);
            int heroId = obj.GetInt("hci");
            GameLog.Log("hero collected id " + heroId);
            Service.Get<UserCollectData>().SetLockCollectItem(heroId, CollectType.HERO, true);
            Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.LOCK_HERO_NOTI);
        }
    }
}
