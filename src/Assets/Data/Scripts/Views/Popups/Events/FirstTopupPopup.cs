/*
 * First-top-up offer popup that sits in a popup queue. Show must be called before any button is
 * pressed, because every button uses the stored queue parameter. Show also starts async loads of
 * the background and the model texture, and each callback assigns its texture when it arrives.
 * Top-up breaks the queue and opens the gem shop. Skip and Close hide the popup and let the queue
 * continue, and Skip also stores the next day's time under a key for this user.
 */
using UnityEngine;
using drataTo.Utils;
using rot.main.datamanager;
using rot.tools.gameEvent;

public class FirstTopupPopup : BasePopup {
    public GameObject btnTopup;
    public GameObject btnSkip;
    public GameObject btnClose;
    public UITexture bg;
    public UITexture model;

    ShowPopupNotifyParameter parameter;

    protected override void Awake(){
        base.Awake();
        UIEventListener.Get(btnTopup).onClick += Topup;
        UIEventListener.Get(btnSkip).onClick += Skip;
        UIEventListener.Get(btnClose).onClick += Close;
    }

    public void Show(ShowPopupNotifyParameter parameter){
        NGUITools.SetActive(gameObject, true);
        this.parameter = parameter;
        
        Core.Service.Get<RotTextureTools>().GetTexture(RotTextureTools.TOPUP_BG, 
            (Texture texture) => {
                bg.mainTexture = texture;
            });

        Core.Service.Get<RotTextureTools>().GetTexture(RotTextureTools.TOPUP_AVA, 
            (Texture texture) => {
                model.mainTexture = texture;
            });
    }

    void Topup(GameObject o) {
        // The queue is broken before the gem shop opens, so the popups queued after this one do
        // not continue.
        parameter.onBreakQueue.Execute();
        Core.Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
        Hide ();
    }

    void Skip(GameObject o) {
        // The next-day time is saved as a string under a key that ends with the user id, so each
        // account on the device has its own skip record.
        PlayerPrefsX.SetString("skipTopupForADay"+Core.Service.Get<UserData>().userId, drataTo.Utils.Utils.GetNextDayTimeToLong().ToString());
        Hide();
        parameter.onContinueQueue.Execute();
    }

    void Close(GameObject o) {
        Hide();
        parameter.onContinueQueue.Execute();
    }
}
