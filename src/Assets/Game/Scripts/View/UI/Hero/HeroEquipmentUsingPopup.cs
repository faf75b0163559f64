/*
 * Asks the player to confirm an action that lists the given equipment, then runs the confirm or
 * cancel callback from the parameter. Awake gathers the item views under the table, including
 * inactive ones, and wires the two buttons. Show fills in the text and the items.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroEquipmentUsingPopup : BasePopup {

	public UILabel lb_text;
    public UITable table;
    public HeroEquipmentUsingPopupItemView[] ItemViews;
    public GameObject btn_confirm;
    public GameObject btn_cancel;

    ShowHeroEquipmentUsingParameter parameter;

    protected override void Awake() {
        base.Awake();
        ItemViews = table.GetComponentsInChildren<HeroEquipmentUsingPopupItemView>(true);
        UIEventListener.Get(btn_confirm).onClick += Confirm;
        UIEventListener.Get(btn_cancel).onClick += Cancel;
    }

    public void Show(ShowHeroEquipmentUsingParameter parameter) {
        NGUITools.SetActiveSelf(gameObject, true);
        this.parameter = parameter;
        lb_text.text = parameter.text;
        ShowItem(parameter.equipmentIds);
    }

    void ShowItem(List<EquipmentData> equipmentIds) {
        // The first equipmentIds.Count views show items and the rest hide. Equipment beyond the
        // number of views is not shown.
        for (int i = 0; i < ItemViews.Length; i++) {
            if (i < equipmentIds.Count) {
                ItemViews[i].Show(equipmentIds[i]);
            } else {
                ItemViews[i].Hide();
            }
        }
        // Reposition runs after the toggles so the table lays out only the active views.
        table.Reposition();
    }

    void Cancel (GameObject o) {
		// The popup hides before the callback runs, in both Cancel and Confirm.
		Hide();
        parameter.OnCancel.Execute();
    }

    void Confirm(GameObject o) {
		Hide();
        parameter.OnConfirm.Execute();
    }
}
