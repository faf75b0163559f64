// The guild inn's rules (lending and borrowing heroes), opened from the inn; the text stands in the prefab.
public class GuildInnRulePopup : BasePopup
{
	public UnityEngine.GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	void Hide(UnityEngine.GameObject o)
	{
		Hide();
	}
}
