/*
 * Completes an equipment sale. The ids come from the sell request cached in
 * CacheServerRequestData, not from the answer. Each item's sell price is summed before that item
 * is removed from UserCollectData. The gold sync carries both that total and the server's balance,
 * and a success sound plays after it.
 */
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using rot.main.signals;
using drataTo.Utils.Core;
using rot.config;

public class OnEquipmentSellCommand:strange.extensions.command.impl.Command
{
    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData{ get; set; }

	public override void Execute()
    {
        long currentGold = obj.GetLong("currentGold");
        int[] collectEquipmentId = cacheServerRequestData.GetSellEquipmentRequest();
        UserCollectData userCollectData = Service.Get<UserCollectData>();
        int totalSellPrice = 0;

        for (int i = 0; i < collectEquipmentId.Length;i ++)
        {
            int id = collectEquipmentId[i];
            EquipmentCollectData collectData = userCollectData.GetEquipmentCollectData(id);
            // The price must be read here, before RemoveEquipment, while the item's collect data
            // still exists.
            totalSellPrice += collectData.GetEquipmentData().GetSellPrice();
			userCollectData.RemoveEquipment(id, true);
        }

		Service.Get<SignalManager> ().userSyncGoldSignal.Dispatch (new UserSyncGoldParameter (totalSellPrice, (int)currentGold, Reasons.SELL_EQUIPMENT));	
		SoundManager.Get ().PlaySfx(UISfx.SELL_SUCCESS);

    }
}
