/*
 * Shows one equipment slot of a hero. The slot enum indexes the hero's equipment ID list, and the
 * resolved equipment record drives the quality frame, icon, stars, enhance label and the first gem
 * socket. A missing record falls back to an empty-slot look chosen from the slot's name. Clicking
 * the object opens a simple info popup for the equipment last shown. The gem socket child is found
 * or created lazily from Awake and again in each Show, so it exists whichever runs first.
 */
using UnityEngine;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroInfoEquipmentView : MonoBehaviour
{
    public UISprite sp_bgQuality;
    public UISprite sp_icon;
    public UISprite sp_star;
	public UIWidget widget_star;
    public UILabel lb_enhance;
    public EquipmentSlot slot;

    private EquipmentCollectData equipmentCollectData;
	private SocketGemView socketGem;
	

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += ShowEquipmentInfo;
		InitGemSocket();
    }

    public void Show(int heroCollectID, HeroCollectData heroCollectData = null)
    {
		// The slot's enum value is used directly as the index into the hero's equipmentIDs array.
		int equipmentCollectID = Service.Get<UserCollectData>().GetHeroCollectData(heroCollectID).equipmentIDs[(int)slot];
        equipmentCollectData = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollectID);
        Show(equipmentCollectData);
    }

    public void Show(EquipmentCollectData equipmentCollectData)
    {
        NGUITools.SetActive(gameObject, true);
		InitGemSocket();

        this.equipmentCollectData = equipmentCollectData;

        if (equipmentCollectData != null)
        {	
            NGUITools.SetActive(widget_star.gameObject, true);
            NGUITools.SetActive(lb_enhance.gameObject, true);
			NGUITools.SetActive(socketGem.gameObject, equipmentCollectData.HasSocket(0));
			GemData gemData = equipmentCollectData.GetEquipmentData().GetGem(0);
            // Passes -1 as the gem ID when socket 0 holds no gem.
            InventoryTools.ShowEquipment(equipmentCollectData.GetEquipmentData(), gemData != null ? gemData.GetID() : -1, lb_enhance, sp_bgQuality, sp_icon, sp_star, socketGem.icon);
        }
        else
        {
            sp_bgQuality.spriteName = "equip_quality_1";
            // Points the placeholder icon at the quality sprite's atlas so both placeholder sprite
            // names resolve from the same atlas.
            sp_icon.atlas = sp_bgQuality.atlas;
            // The placeholder is picked by substring of the slot name, with ARMOR checked first.
            // Names containing ARMOR give "armor", otherwise names containing WEAPON give
            // "weapon", and anything else gives "accessory".
            sp_icon.spriteName = slot.ToString().Contains("ARMOR") ? "armor" : (slot.ToString().Contains("WEAPON") ? "weapon" : "accessory");
            NGUITools.SetActive(widget_star.gameObject, false);
            NGUITools.SetActive(lb_enhance.gameObject, false);
			NGUITools.SetActive(socketGem.gameObject, false);
        }
    }

    public void ShowEquipmentInfo(GameObject o)
    {
        // An empty slot does nothing on click because no equipment record is held.
        if (equipmentCollectData != null)
        {
			ShowEquipmentSimpleInfoParameter parameter = new ShowEquipmentSimpleInfoParameter(equipmentCollectData.GetEquipmentData(), o);
            Service.Get<rot.main.datamanager.SignalManager>().showEquipmentSimpleInfoPopupSignal.Dispatch(parameter);
        }
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
	
	private void InitGemSocket()
	{
		// Runs its search once per instance. It prefers an existing SocketGemView among the
		// children, including inactive ones. Only when none exists does it instantiate the prefab,
		// placed at the icon's local position.
		if(socketGem == null)
		{
			var socketGemViews = GetComponentsInChildren<SocketGemView>(true);
			if(socketGemViews.Length > 0)
			{
				socketGem = socketGemViews[0];
			}
			if(socketGem == null)
			{
				var socketPrefab = Resources.Load("GUIPrefabs/SocketGem/SocketGemContainer") as GameObject;
				socketGem = NGUITools.AddChild(gameObject, socketPrefab).GetComponent<SocketGemView>();
				socketGem.transform.localPosition = sp_icon.transform.localPosition;
			}
		}
	}
}
