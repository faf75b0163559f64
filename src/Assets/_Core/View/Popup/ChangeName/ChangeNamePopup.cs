using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// Renames the player: the new name typed in is sent (CHANGE_DISPLAY_NAME); the answer closes the popup.
public class ChangeNamePopup : BasePopup
{
	public UIInput input;
	public UILabel lb_note;
	public GameObject btn_ok;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Send;
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		input.value = Service.Get<UserData>().name;
		lb_note.text = LocalizationText.CHANGE_NAME_NOTE;
	}

	void Send(GameObject o)
	{
		string name = input.value != null ? input.value.Trim() : string.Empty;
		if (name.Length == 0 || name == Service.Get<UserData>().name)
		{
			return;
		}
		Service.Get<SignalManager>().sendChangeDisplayNameSignal.Dispatch(name);
	}
}
