/*
 * Draws one of a hero's equipped items: quality background, icon, stars, enhance label and gem
 * socket. An empty slot instead gets a plain placeholder icon chosen from the slot name. Clicking
 * the icon of a filled slot opens the comparer popup for this slot. The gem socket view is found
 * among children or created once from a prefab, and both Awake and Show make sure it exists before
 * it is used.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.uiview;
using rot.net;

public class EquipmentView : MonoBehaviour {
	const string EMPTY = "slotEmpty";
	public UILabel lb_enhance;
	public UISprite bg_quality;
	public UISprite icon;
	public UISprite star;
	public GameObject star_container;
    public EquipmentSlot slot = EquipmentSlot.UNKNOW;
  	EquipmentCollectData collectData;
    SocketGemView socketGem;	


	void Awake() 
  	{
		UIEventListener.Get(icon.gameObject).onClick += ShowInfo;		
		InitGemSocket();
  	}	

  	void ShowInfo(GameObject o)
    {       		        
        if (collectData != null)
        {
        	int collectID = Service.Get<CacheHeroInfoPopup>().collectID;
        	HeroCollectData heroCollect = Service.Get<UserCollectData>().GetHeroCollectData(collectID);
        	Service.Get<SignalManager>().showEquipmentComparerPopupSignal.Dispatch(new EquipmentSelectData(slot));
        }
    }

    public void Show(EquipmentCollectData equipmentCollectData)
    {   
        collectData = equipmentCollectData;
        InitGemSocket();
        if (equipmentCollectData == null)
        {            
        	NGUITools.SetActive(star_container, false);
        	NGUITools.SetActive(lb_enhance.gameObject, false);
        	NGUITools.SetActive(socketGem.gameObject, false);
        	bg_quality.spriteName = Utils.GetEquipmentQualityBg(Quality.White);        	
        	icon.atlas = bg_quality.atlas;
        	// For the placeholder, a slot name containing ARMOR shows "armor", otherwise one
        	// containing WEAPON shows "weapon", and anything else shows "accessory". The icon
        	// takes the background's atlas so these sprite names are looked up there.
        	icon.spriteName = slot.ToString().Contains("ARMOR") ? 
        		"armor" :
        			slot.ToString().Contains("WEAPON") ? 
        			"weapon" : 			
        		"accessory";        	
        	return;
        }     
        
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(star_container, true);
        NGUITools.SetActive(lb_enhance.gameObject, true);
        NGUITools.SetActive(socketGem.gameObject, equipmentCollectData.HasSocket());
        GemData gemData = equipmentCollectData.GetEquipmentData().GetGem(0);        
        // Only the first gem is shown, and -1 is passed as the gem ID when there is none.
        InventoryTools.ShowEquipment(equipmentCollectData.GetEquipmentData(), gemData != null ? gemData.GetID() : -1,
                            lb_enhance, 
                            bg_quality, 
                            icon, 
                            star,
                            socketGem.icon);
    }

    void InitGemSocket()
    {
    	if(socketGem == null){
        	SocketGemView[] gemSockets = GetComponentsInChildren<SocketGemView>(true);
        	if(gemSockets.Length > 0)
        		socketGem = gemSockets[0];        		        	
			if(socketGem == null){
        		// The prefab is loaded only when no SocketGemView child exists, inactive ones
        		// included, so repeated calls never add a second socket.
        		GameObject socketGemContainer = Resources.Load("GUIPrefabs/SocketGem/SocketGemContainer") as GameObject;
	        	socketGem = NGUITools.AddChild(gameObject, socketGemContainer).GetComponent<SocketGemView>();
			}      		
    	}
    	
    }
	
}
