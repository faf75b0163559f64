/*
 * Finishes a hero unequip after the server accepts it. The slot comes from the cached request
 * rather than the reply, and the hero's equipment is cleared locally. Gem and gold totals are then
 * synced to the server's values with a zero change amount, and a sound is picked by slot kind.
 */
using UnityEngine;
using strange.extensions.command.impl;
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using core.drataTo.GameData;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class OnHeroUnequipItemReceivedCommand : Command
{
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	[Inject]
	public ISFSObject obj { get; set; }
	
	public override void Execute()
	{
		int collectHeroId 	= obj.GetInt("collectHeroId");
		string slot 		= obj.GetUtfString("slot");
		int currentGem 		= obj.GetInt("currentGem");
		long currentGold 	= obj.GetLong("currentGold");

		SendHeroUnequipItem request = cacheServerRequestData.GetHeroUnequipItemRequest();
        // The slot comes from the cached request, cast from its enum to int for the collection
        // call.
        Service.Get<UserCollectData>().HeroUnEquipEquipment(collectHeroId, (int)request.slot, true);
		Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.UNEQUIP_EQUIPMENT));
		Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.UNEQUIP_EQUIPMENT));
        // Slot kinds not listed below play no sound.
        switch (request.slot)
        {
            case EquipmentSlot.ACCESSORY:
                SoundManager.Get().PlaySfx(UISfx.UNEQUIP_ACCESSORIES);
                break;

            case EquipmentSlot.PRIMARY_ARMOR:
            case EquipmentSlot.SECONDARY_ARMOR:
                SoundManager.Get().PlaySfx(UISfx.UNEQUIP_ARMOR);
                break;

            case EquipmentSlot.PRIMARY_WEAPON:
            case EquipmentSlot.SECONDARY_WEAPON:
                SoundManager.Get().PlaySfx(UISfx.UNEQUIP_WEAPON);
                break;
        }
	}
}
