/*
 * The element counter popup. Awake wires the close button and loads the background texture. Each
 * enable sends a tutorial key and refills the three tip labels.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

public class ElementCounterPopup : BasePopup
{
	public UnityEngine.GameObject btn_close;
	public UILabel lb_stronger;
	public UILabel lb_weaker;
	public UILabel lb_neutral;
    public UITexture bg;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
        RotTextureTools.OnGetTextureSuccess callback = delegate(UnityEngine.Texture texture) {
            this.bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_ELEMENT, callback);

    }

    protected override void onEnable() {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.ON_SHOW_ELEMENT_COUNTER_POPUP);
        // The labels are reassigned on every enable, so they are never left with stale text
        // between openings.
        this.lb_stronger.text = LocalizationText.ELEMENTS_COUNTER_TIP1;
        this.lb_weaker.text = LocalizationText.ELEMENTS_COUNTER_TIP2;
        this.lb_neutral.text = LocalizationText.ELEMENTS_COUNTER_TIP3;
    }

    public void Show() {
        NGUITools.SetActive(this.gameObject, true);
    }

    /// <summary>
    /// Adapts the click callback's GameObject argument to the base Hide.
    /// </summary>
    void Hide(UnityEngine.GameObject o) {
        Hide();
    }
}
