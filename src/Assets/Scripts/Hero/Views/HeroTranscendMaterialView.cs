/*
 * A transcend material card that, when it is not the main material and shows equipment, asks for
 * the transcend material to be removed on click; the main material card ignores clicks.
 */
using UnityEngine;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroTranscendMaterialView : CardView {
	private bool isMainMaterial;
	
	public void SetMainMaterial()
	{
		this.isMainMaterial = true;
	}
	
	protected override void OnClickCard(GameObject o)
	{
		if (!isMainMaterial && type == CardViewType.EQUIP)
		{
			Service.Get<rot.main.datamanager.SignalManager>().removeTranscendMaterialSignal.Dispatch();
		}
	}
}
