/// <summary>
/// A rule popup that opens with Show and closes when its close button is clicked, which is
/// forwarded to the base Hide.
/// </summary>
public class DefenseModeRulePopup : BasePopup
{
	public UnityEngine.GameObject btn_close;
	
	protected override void Awake()
	{
		base.Awake();

		UIEventListener.Get(btn_close).onClick += Hide;
	} 

    public void Show() {
        NGUITools.SetActive(gameObject, true);
    }

    void Hide(UnityEngine.GameObject o) {
        Hide();
    }
}
