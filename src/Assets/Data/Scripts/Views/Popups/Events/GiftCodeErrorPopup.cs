/*
 * Shows a gift-code error message that closes on a button press or by itself. Each Show resets the
 * timer, and Update hides the popup once more than 2.5 s have passed since the last Show.
 */
using UnityEngine;
using drataTo.Utils;

public class GiftCodeErrorPopup : BasePopup {
    const float EXIST_DURATION = 2.5f;
    public UILabel lb_text;
    public GameObject closeBtn;
    float duration;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(closeBtn).onClick += Close;
    }

    public void Show(string text) {
        NGUITools.SetActive(gameObject, true);
        lb_text.text = text;
        duration = 0;
    }

    void Close(GameObject o) {
        Hide();
    }

    void Update() {
        duration += Time.deltaTime;
        if(duration > EXIST_DURATION) {
            Hide();
        }
    }
}
