/*
 * Shows a text tooltip at an anchor's screen point, or at the screen center when no anchor is
 * given. It hides on a mask click or after delayHide seconds.
 */
using UnityEngine;

public class TooltipAtPosition : BasePopup {
    public UILabel lb_text;
    public UIWidget bg;
    public UIWidget mask;

    float time;
    bool autoHide;

    ShowTooltipAtPositionParameter parameter;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(mask.gameObject).onClick += Hide;
    }

    public void Show(ShowTooltipAtPositionParameter parameter) {
        this.parameter = parameter;
        lb_text.text = parameter.text;

        lb_text.transform.localPosition = parameter.offset;
        // Positioning waits one frame and runs on RotCoroutiner rather than this component, which
        // may still be inactive here because activation comes later in Show.
        RotCoroutiner.StartCoroutine(Delay());

        // A delayHide of 0 or less never auto-hides; a value of 2 hides the tooltip once about 2 s
        // of frame time has passed.
        autoHide = parameter.delayHide > 0;
        time = parameter.delayHide;
        NGUITools.SetActive(gameObject, true);

    }

    System.Collections.IEnumerator Delay() {
        yield return null;
        SetPosition();
    }

    void SetPosition() {
        Vector3 position = Input.mousePosition;
        if (parameter.anchor != null) {
            // Each branch uses the camera that renders the relevant layer to turn the point into
            // screen space.
            Camera camera = NGUITools.FindCameraForLayer(parameter.anchor.gameObject.layer);
            position = camera.WorldToScreenPoint(parameter.anchor.transform.position);
        }
        else {
            Camera camera = NGUITools.FindCameraForLayer(gameObject.layer);
            Vector3 center = camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0.5f));
            position = camera.WorldToScreenPoint(center);
        }
        Utils.ToolTipAtPosition(transform, position, mask.width, bg.width);
    }


    void Update() {
        if (autoHide) {
            time -= Time.deltaTime;
            if (time < 0) {
                Hide();
            }
        }
    }

    private void Hide(GameObject o) {
        Hide();
    }
}

public class ShowTooltipAtPositionParameter {
    public GameObject anchor;
    public string text;
    public Vector3 offset;
    /// <summary>
    /// delayHide is second
    /// </summary>
    public float delayHide;

    public ShowTooltipAtPositionParameter(string text, Vector3 offset, GameObject anchor = null, float delayHide = 0) {
        this.text = text;
        this.offset = offset;
        this.anchor = anchor;
        this.delayHide = delayHide;
    }
}
