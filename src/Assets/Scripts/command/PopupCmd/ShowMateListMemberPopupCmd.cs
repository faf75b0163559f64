/*
 * Gets the MateListMemberPopup instance from the base command, using the prefab path and inject
 * name given here, and shows it with the injected anchor and mate list ids.
 */
using UnityEngine;

public class ShowMateListMemberPopupCmd : BaseShowPopupCmd {

	[Inject]
	public GameObject anchor{get;set;}

	[Inject]
	public int[] mateListId { get; set; }
	
	public override void Execute() {
		MateListMemberPopup view = GetInstance<MateListMemberPopup>();
		view.Show(anchor, mateListId);
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/MateListMemberPopup";
	}
	
	protected override string GetInjectName ()
	{
		return "MateListMemberPopup";
	}
}
