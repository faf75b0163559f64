/*
 * Applies a successful free key claim. The server's current scenario key replaces the user's
 * dungeon key, and the claimed gift id is removed from the received list and recorded as the last
 * claim. Listeners are then told to refresh, and a popup shows the keys granted. The claim id is
 * read from the request cache, so the cache must still hold the request this reply answers.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals.gameEvent;
using Sfs2X.Entities.Data;
using rot.main.view;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnClaimFreeKeyCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public CacheServerRequestData cacheServerRequestData { get; set; }
        [Inject] public UpdateFreeKeyGiftStatusSignal updateFreeKeyGiftStatusSignal { get; set; }

        public override void Execute()
        {
            KeyData makKeyData = LitJson2.JsonMapper.ToObject<KeyData>(obj.GetSFSObject("currentScenarioKey").ToJson());

            // The stored array is copied into a list so one id can be removed; List.Remove drops
            // only the first match and does nothing if the id is absent.
            List<int> receivedKeys = new List<int>(Service.Get<UserData>().eventData.freeKeyData.receivedKeys);
            receivedKeys.Remove(cacheServerRequestData.claimFreeKeyId);
            Service.Get<UserData>().SetDungeonKey(makKeyData);
            // ShowPopupReceive reads this field to choose the config entry, so it must be set
            // before the popup call.
            Service.Get<GameStaticData>().freeKeyClaim = cacheServerRequestData.claimFreeKeyId;
            Service.Get<UserData>().eventData.freeKeyData.receivedKeys = receivedKeys.ToArray();
            updateFreeKeyGiftStatusSignal.Dispatch(); 
            
            ShowPopupReceive();
        }

        private void ShowPopupReceive()
        {
            var eventConfig = Service.Get<ConfigManager>().GetEventConfig();
            var freeKeyGift = eventConfig.GetFreeKeyGift(Service.Get<GameStaticData>().freeKeyClaim);

            List<GiftInfo> items = new List<GiftInfo>();
            GiftInfo item1 = new GiftInfo();
            item1.type = GiftType.DUNGEON_KEY;
            item1.quantity = freeKeyGift.keys;
            items.Add(item1);
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(items);
        }

    }
}
