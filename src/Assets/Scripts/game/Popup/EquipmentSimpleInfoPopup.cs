/*
 * Shows a small equipment tooltip, with name and stats, next to an anchor object. Show resets the
 * scale, fills the name and stat container, places the widget relative to the anchor within the
 * size limits of maxsizeWidget, and only then activates it.
 */
using UnityEngine;

public class EquipmentSimpleInfoPopup : BasePopup
{
	public UILabel              lb_name;

	public UIWidget             widget_stat;
	
	public UIWidget             widget_bg;
	public UIWidget             widget;
	public UIWidget             maxsizeWidget;

	public GameObject           btn_close;
	
	private EquipmentStatContainer   statContainer;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get(btn_close).onClick += Hide;
		statContainer = Utils.InstantiateEquipmentStatContainer(widget_stat);
	}
	
	public void Show(ShowEquipmentSimpleInfoParameter parameter)
	{
		widget.transform.localScale = Vector3.one;
		UpdateInfo(parameter);
		SetAnchor (parameter.anchor);
		NGUITools.SetActive (gameObject, true);
	}

	private void UpdateInfo (ShowEquipmentSimpleInfoParameter parameter)
	{
		lb_name.text            = Utils.GetEquipmentName (parameter.equipmentData.GetConfigId ());
		// The stat rows are filled by EquipmentTools into the container built in Awake.
		EquipmentTools.ShowStats(parameter.equipmentData, statContainer);
	}

	private void SetAnchor(GameObject anchor)
	{
		// Placement uses the background's size as the popup size and maxsizeWidget's size as the
		// bounds.
		PopupTools.SkillInfoSetWidgetAnchor (widget, widget_bg.width, widget_bg.height, 1, maxsizeWidget.width, maxsizeWidget.height, anchor);
	}
}

public class ShowEquipmentSimpleInfoParameter
{
	public string       name;
	public GameObject   anchor;
	public EquipmentData    equipmentData;

	public ShowEquipmentSimpleInfoParameter(EquipmentData equipmentData, GameObject anchor)
	{
		this.anchor = anchor;
		this.equipmentData = equipmentData;
	}
}
