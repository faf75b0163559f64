/*
 * Wires the combine popup to its signals: material additions go to AddMaterial and hide requests
 * go to Hide. Both listeners are removed on removal or when the object is destroyed.
 */
using rot.main.signals;
using UnityEngine;
using strange.extensions.mediation.impl;

public class HeroCombineMediator : Mediator {
	[Inject] public AddCombineMaterialSignal addCombineMaterialSignal{get;set;}
	[Inject] public HideCombinePopupSignal hideCombinePopupSignal{get;set;}
	[Inject] public HeroCombinePopup view{get;set;}
	
	public override void OnRegister()
		{
				addCombineMaterialSignal.AddListener(view.AddMaterial);
				hideCombinePopupSignal.AddListener(view.Hide);
		}
		
		void OnDestroy () {
			OnRemove();
		}
	
		public override void OnRemove()
		{
				addCombineMaterialSignal.RemoveListener(view.AddMaterial);
				hideCombinePopupSignal.RemoveListener(view.Hide);
		}
}
