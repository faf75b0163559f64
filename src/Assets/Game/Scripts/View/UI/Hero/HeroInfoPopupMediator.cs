/*
 * Connects the hero info popup to its signals: a hide signal closes it, a tab signal switches its
 * tab, and its sell signal is forwarded as a sell request. Listeners added in OnRegister are
 * removed in OnRemove, which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.net.model;

public class HeroInfoPopupMediator : Mediator {

    [Inject]
    public HideHeroInfoPopupSignal hideHeroInfoPopupSignal { get; set; }

    [Inject]
    public HeroInfoPopup view { get; set; }

    [Inject]
    public SendSellHeroRequestSignal sendSellHeroRequestSignal { get; set; }

	[Inject]
	public ChangeHeroInfoTabSignal changeHeroInfoTabSignal { get; set; }
    
    public override void OnRegister() {
        hideHeroInfoPopupSignal.AddListener(view.BackPopup);
        view.sellHeroSignal.AddListener(SellHeroSignal);
		changeHeroInfoTabSignal.AddListener(view.OnChangeHeroInfoTab);
    }

    public override void OnRemove() {
        hideHeroInfoPopupSignal.RemoveListener(view.BackPopup);
        view.sellHeroSignal.RemoveListener(SellHeroSignal);
		changeHeroInfoTabSignal.RemoveListener(view.OnChangeHeroInfoTab);
    }

    /// <summary>
    /// Passes the collect ids through unchanged.
    /// </summary>
    void SellHeroSignal(int[] heros) {
        sendSellHeroRequestSignal.Dispatch(heros);
    }

    void OnDestroy() {
        OnRemove();
    }
}
