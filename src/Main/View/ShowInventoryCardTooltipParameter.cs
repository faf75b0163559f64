using UnityEngine;

// The tooltip of an inventory card: the card it stands by, what its edit button does (select the card for the team)
// and what its info button does (show the hero's info).
public class ShowInventoryCardTooltipParameter
{
	public GameObject anchor;
	public EventDelegate onEdit;
	public EventDelegate onViewInfo;

	public ShowInventoryCardTooltipParameter(GameObject anchor, EventDelegate onEdit, EventDelegate onViewInfo)
	{
		this.anchor = anchor;
		this.onEdit = onEdit;
		this.onViewInfo = onViewInfo;
	}
}
