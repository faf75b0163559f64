/*
 * While registered, routes UpdateMyMineViewSignal to the view's UpdateData, so each dispatch
 * re-picks which mine panel shows.
 */
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.view;
public class MyMineMediator : Mediator 
{
	[Inject]
	public MyMineView view { get; set; }
	
	
	[Inject]
	public UpdateMyMineViewSignal updateMyMineViewSignal { get; set; }

    public override void OnRegister()
	{
		updateMyMineViewSignal.AddListener(view.UpdateData);
	}
	
	public override void OnRemove()
	{
		updateMyMineViewSignal.RemoveListener(view.UpdateData);
	}
	
	private void OnDestroy()
	{
	}
}
