using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// The player's own card: name, id, level with its exp, and VIP level; from it the player renames or opens the settings.
public class UserInfoPopup : BasePopup
{
	public UILabel lb_name;
	public UILabel lb_id;
	public UILabel lb_level;
	public UILabel lb_vip;
	public UIProgressBar expBar;
	public GameObject btn_changeName;
	public GameObject btn_setting;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_changeName).onClick += ChangeName;
		UIEventListener.Get(btn_setting).onClick += OpenSetting;
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		UserData user = Service.Get<UserData>();
		lb_name.text = user.name;
		lb_id.text = user.userId;
		float percent = 0f;
		lb_level.text = UserTools.GetLevel(user.exp, ref percent).ToString();
		lb_vip.text = user.GetVipLevel().ToString();
		expBar.value = percent;
	}

	void ChangeName(GameObject o)
	{
		Service.Get<SignalManager>().showChangeNamePopupSignal.Dispatch();
	}

	void OpenSetting(GameObject o)
	{
		Service.Get<SignalManager>().showSettingPopupSignal.Dispatch();
	}
}
