/*
 * Connects the hero upgrade popup view to app-wide signals. The add-material, remove-material,
 * hide and upgrade-click signals call straight into the view, while the view's own send signal is
 * relayed outward as the injected upgrade request. A success-popup signal becomes a view call that
 * ignores its parameter. Listeners are attached in OnRegister before view.Init runs, and detached
 * in OnRemove, which OnDestroy also calls.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.main.signals;
using Logger.Scripts;

public class HeroUpgradePopupMediator : Mediator
{
    [Inject]
    public AddHeroUpgradeMaterialSignal addHeroUpgradeMaterialSignal
    {
        get;
        set;
    }

    [Inject]
    public RemoveHeroUpgradeMaterialSignal removeHeroUpgradeMaterialSignal
    {
        get;
        set;
    }

    [Inject]
    public HideHeroUpgradePopupSignal hideHeroUpgradePopupSignal
    {
        get;
        set;
    }
    
    [Inject]
    public ClickUpgradeSignal clickUpgradeSignal
    {
        get;
        set;
    }
    
    [Inject]
    public HeroUpgradePopup view
    {
        get;
        set;
    }
    
    [Inject]
    public SendHeroUpgradeSignal sendHeroUpgradeSignal
	{
		get;
		set;
	}
	
	[Inject]
	public ShowUpgradeSuccessPopupSignal showUpgradeSuccessPopupSignal
	{
		get;
		set;
	}

    public override void OnRegister()
    {    
        addHeroUpgradeMaterialSignal.AddListener(view.AddMaterial);
		removeHeroUpgradeMaterialSignal.AddListener(view.RemoveMaterial);
        hideHeroUpgradePopupSignal.AddListener(view.Hide);
        clickUpgradeSignal.AddListener(view.ClickUpgradeBtn);
        view.sendHeroUpgradeSignal.AddListener(SendHeroUpgradeSignal);
        showUpgradeSuccessPopupSignal.AddListener(OnShowUpgradeSuccessPopup);
        // Init runs after every listener is attached, so signals the view raises during setup
        // already reach this mediator.
        view.Init();
    }
    
    /// <summary>
    /// Routes destruction through OnRemove so the listeners added in OnRegister are detached along
    /// with the view's own cleanup.
    /// </summary>
    void OnDestroy()
    {
    	OnRemove();
    }
    
    public override void OnRemove()
    {
        addHeroUpgradeMaterialSignal.RemoveListener(view.AddMaterial);
		removeHeroUpgradeMaterialSignal.RemoveListener(view.RemoveMaterial);
        hideHeroUpgradePopupSignal.RemoveListener(view.Hide);
        clickUpgradeSignal.RemoveListener(view.ClickUpgradeBtn);
        showUpgradeSuccessPopupSignal.RemoveListener(OnShowUpgradeSuccessPopup);
        view.OnRemove();
    }
    
    /// <summary>
    /// Relays the view's collect ID and material ID array unchanged onto the injected signal, so
    /// the view never needs a reference to it.
    /// </summary>
    private void SendHeroUpgradeSignal(int collectID, int[] materials)
    {
        sendHeroUpgradeSignal.Dispatch(collectID, materials);
    }
	
	private void OnShowUpgradeSuccessPopup(ShowUpgradeSuccessParameter parameter)
	{
		view.OnShowUpgradePopupSucces();
	}
}
