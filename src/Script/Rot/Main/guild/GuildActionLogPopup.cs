/*
 * Popup with a message and a single button; Show stores the button's callback and sets both
 * labels, with the button text in upper case.
 */
using UnityEngine;

public class GuildActionLogPopup : BasePopup
{
    public UILabel lb_content;
    public UILabel lb_button;
    public GameObject btn;
    private EventDelegate onClick;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn).onClick += ClickBtn;
    }

    public void Show(string content,string buttonText, EventDelegate onClick)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        this.onClick = onClick;
        lb_content.text = content;
        lb_button.text = Utils.ShowText(LabelType.ALL_UPPER, buttonText);
    }

    /// <summary>
    /// Hides the popup first, then runs the callback stored by Show.
    /// </summary>
    private void ClickBtn(GameObject o)
    {
        Hide();
        onClick.Execute();
    }
}
