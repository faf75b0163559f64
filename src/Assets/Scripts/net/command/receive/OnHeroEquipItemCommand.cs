/*
 * Applies a successful equip. The hero and equipment ids come from the reply, but the slot comes
 * from the cached request. Any replaced equipment is removed from the collection, the new piece is
 * set on the hero's slot, and a slot-specific sound and main quest metric follow. Last, the
 * tutorial gets the equip response key.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.config;
using rot.utils;
using Sfs2X.Entities.Data;

public class OnHeroEquipItemCommand: strange.extensions.command.impl.Command 
{
    [Inject]
    public ISFSObject received { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    public override void Execute ()
    {
        int collectHeroId = received.GetInt("collectHeroId");
        int collectEquipmentId = received.GetInt("collectEquipmentId");
        int replacedCollectEquipmentId = received.GetInt("replacedCollectEquipmentId");

        SendHeroEquipItem request = cacheServerRequestData.GetHeroEquipItemrequest();

        // -1 means nothing was replaced; any other id is removed, with an event, before the new
        // piece is set.
        if (replacedCollectEquipmentId != -1)
        {
            Service.Get<UserCollectData>().RemoveEquipment(replacedCollectEquipmentId, throwEvent: true);
        }
        Service.Get<UserCollectData>().SetHeroEquipment(collectHeroId, collectEquipmentId, (int)request.slot);
        // Accessories only play a sound, while armor and weapon slots also send their main quest
        // metric; any other slot value does neither.
        switch (request.slot)
        {
            case EquipmentSlot.ACCESSORY: 
            SoundManager.Get().PlaySfx(UISfx.EQUIP_ACCESSORIES);
            break;
            case EquipmentSlot.PRIMARY_ARMOR:
            case EquipmentSlot.SECONDARY_ARMOR: 
            SoundManager.Get().PlaySfx(UISfx.EQUIP_ARMOR);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.EquipArmorForHero);
            break;
            case EquipmentSlot.PRIMARY_WEAPON:
            case EquipmentSlot.SECONDARY_WEAPON: 
            SoundManager.Get().PlaySfx(UISfx.EQUIP_WEAPON);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.EquipWeaponForHero);
            break;
        }
        Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIP_EQUIPMENT_RESPONSE);
	}
}
