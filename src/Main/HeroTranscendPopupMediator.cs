/*
 * Connects HeroTranscendPopup to two signals: a material-change signal refreshes the chosen
 * material card, and a transcend-success signal starts the success effect. Listeners are added on
 * register and removed both on remove and when the object is destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.datamanager;
using rot.net.model;
using rot.net;

public class HeroTranscendPopupMediator : Mediator {

    [Inject]
    public HeroTranscendPopup view { get; set; }

    [Inject]
    public UpdateTranscendMaterialViewSignal updateTranscendMaterialViewSignal { get; set; }

    [Inject]
    public ClientOnTranscendHeroSignal onTranscendHeroSignal { get; set; }

    public override void OnRegister ()
    {
       updateTranscendMaterialViewSignal.AddListener (view.ChangeMaterial);

        onTranscendHeroSignal.AddListener (view.OnTranscendSuccess);
    }

    public override void OnRemove ()
    {

         updateTranscendMaterialViewSignal.RemoveListener (view.ChangeMaterial);

        onTranscendHeroSignal.RemoveListener (view.OnTranscendSuccess);
    }


    void OnDestroy()
    {
        OnRemove();
    }
    
}
