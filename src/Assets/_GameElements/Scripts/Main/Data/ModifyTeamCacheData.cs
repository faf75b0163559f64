 /*
  * Holds the team-edit screen's current selection and registers itself as a shared service. The
  * selection is either a team slot (slotSelected) or a card picked from the inventory, and such a
  * card also selects its team slot if it is already in the team. Both select methods clear the
  * previous selection first and, while Enable is set, dispatch the signal that shows the modify
  * mask popup. GetListSlotActive narrows the slot objects to those the selected slot may swap
  * with, using card view types read from teamEditView.
  */
 using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using UnityEngine;

public class ModifyTeamCacheData
{
    public bool hideInventory = false;
    public TeamEditView teamEditView;
        
    public ModifyTeamCacheData()
    {
        Service.Set<ModifyTeamCacheData>(this);
    }

    public Purpose Team { get; set; }

    public UIWidget InventoryCenterPoint { get; set; }
    public Dictionary<int,GameObject> ListSlotObject { get; set; }

    /// <summary>
    /// Prefers the selected slot's object. When no slot is selected (-1), it falls back to the
    /// inventory card, which then has to be set.
    /// </summary>
    public BaseInventoryItemView GetCurItemSelect()
    {
        return slotSelected != -1 ? ListSlotObject[slotSelected].GetComponent<BaseInventoryItemView>() : CardSelectedInInventoy.GetComponent<BaseInventoryItemView>();
    }

    /// <summary>
    /// With no slot selected, the stored dictionary itself is returned rather than a filtered copy.
    /// </summary>
    public Dictionary<int, GameObject> GetListSlotActive()
    {
        var resultDic = ListSlotObject;
        if (slotSelected != -1)
            resultDic = ValidateSlotObject();
            
        return resultDic;
    }

    public GameObject CardSelectedInInventoy { get; set; }
    
    public int slotSelected { get; set; }
    public bool CheckServer { get; set; }

    public bool Enable { get; set; }

    public void OnSelectTeamSlot(int slot)
    {
        ClearPreviousData();
        slotSelected = slot;
        if(Enable)
            Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
    }

    public void OnSelectInventoryCard(GameObject inventoryCard)
    {
        ClearPreviousData();

        var card = inventoryCard.GetComponent<BaseInventoryItemView>();
        // A card that is already in the team also selects its slot, so both slotSelected and
        // CardSelectedInInventoy end up set.
        var inTeam = Service.Get<UserTeam>().InTeam(Team, card.GetCollectID());
        if (inTeam)
        {
            slotSelected = Service.Get<UserTeam>().GetSlotInTeam(Team, card.GetCollectID());
        }

        hideInventory = true;
        CardSelectedInInventoy = inventoryCard;
        if(Enable)
            Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
    }

    /// <summary>
    /// CardSelectedInInventoy is not cleared here; only Reset clears it.
    /// </summary>
    private void ClearPreviousData()
    {
        slotSelected = -1;
        hideInventory = false;
    }

    private Dictionary<int, GameObject> ValidateSlotObject()
    {
        var result = new Dictionary<int, GameObject>();
        foreach (var card in ListSlotObject)
        {
            bool isValid = true;
            if (slotSelected != -1)
            {
                int targetSlot = card.Key;
                CardViewType targetCardViewType = GetType(card.Value);


                CardViewType curCardViewType = GetType(ListSlotObject[slotSelected]);
                isValid = ValidateSwapInTeam(slotSelected, targetSlot, curCardViewType, targetCardViewType);
            }
            if (isValid)
                result.Add(card.Key, card.Value);
        }
        
            
        return result;
    }

    private CardViewType GetType(GameObject o)
    {
        int intparam;
        return teamEditView.GetCardViewType(o, out intparam);
    }
    
    /// <summary>
    /// A slot always matches itself, and a locked target or two empty slots is refused. For
    /// scenario teams, any swap involving slot 0 instead depends only on whether the card moving
    /// into slot 0 is EQUIP, which overrides the earlier result. For example, slot 2 holding EQUIP
    /// may swap with a LOCK slot 0.
    /// </summary>
    private bool ValidateSwapInTeam(int curSlot, int targetSlot, CardViewType curCardViewType, CardViewType targetCardViewType)
    {
        bool valid = true;
        if (curSlot == targetSlot)
        {
            return true;
        }

        if (targetCardViewType == CardViewType.LOCK || (targetCardViewType == CardViewType.EMPTY && curCardViewType == CardViewType.EMPTY))
        {
            valid = false;
        }
        
        if (Utils.IsScenarioTeam(Team))
        {
            if (curSlot == 0 || targetSlot == 0)
            {
                bool b = curSlot == 0
                    ? targetCardViewType == CardViewType.EQUIP
                    : curCardViewType == CardViewType.EQUIP;
                valid = b;
            }
        }
        return valid;
    }

    /// <summary>
    /// Team, ListSlotObject and hideInventory are left unchanged.
    /// </summary>
    public void Reset()
    {
        Enable = false;
        slotSelected = -1;
        InventoryCenterPoint = null;
        CardSelectedInInventoy = null;
    }
}
