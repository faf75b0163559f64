using drataTo.Utils.Core;
using UnityEngine;

// The player reached a new level: the new level, and on close the level-up rewards (gems, dungeon keys) are handed
// over (UserLevelUpData) and the popup notify queue goes on.
public class UserLevelUpPopup : BasePopup
{
	public UILabel lb_level;
	public GameObject btn_ok;

	private ShowPopupNotifyParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Close;
	}

	public void Show(ShowPopupNotifyParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_level.text = Service.Get<UserData>().GetLevel().ToString();
		SoundManager.Get().PlaySfx(UISfx.PURCHASE_SUCCESS);
	}

	void Close(GameObject o)
	{
		BackPopup(o);
	}

	protected override void BackPopup(GameObject o)
	{
		base.BackPopup(o);
		UserLevelUpData levelUp = Service.Get<UserLevelUpData>();
		if (levelUp != null)
		{
			levelUp.ClaimReward();
		}
		if (parameter != null)
		{
			ShowPopupNotifyParameter p = parameter;
			parameter = null;
			p.onContinueQueue.Execute();
		}
	}
}
