/*
 * One enhance material slot. Show fills it from an equipment collection id and ShowEmpty marks it
 * empty. Clicking a filled slot dispatches removeEnhanceMaterialSignal with its id.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class EquipmentEnhanceMaterial : MonoBehaviour
{
	public UILabel lb_enhance;
	public UISprite sp_quality;
	public UISprite sp_icon;
    public UISprite sp_star;
	public UISprite bg;

    int collectId;

    void Awake()
    {
        UIEventListener.Get(bg.gameObject).onClick += Click;
    }

    public void Show(int equipmentCollectId)
    {
        bg.spriteName = "khung item2";

        // The id is kept so a later click knows which material to remove.
        collectId = equipmentCollectId;

        EquipmentCollectData equipmentCollectData = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollectId);

        InventoryTools.ShowEquipment(equipmentCollectData.GetEquipmentData(), lb_enhance, sp_quality, sp_icon, sp_star);
    }

    public void ShowEmpty()
    {
        // -1 marks the slot as empty; Click checks for it before sending a removal.
        collectId = -1;
        
        bg.spriteName = "cardSlotEmpty2";
    }

    void Click(GameObject o)
    {
        if (collectId != -1)
        {
            Service.Get<SignalManager>().removeEnhanceMaterialSignal.Dispatch(collectId);
        }
    }
}
