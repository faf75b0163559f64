using drataTo.Utils.Core;
using UnityEngine;

// The player's name, level and avatar at the top of the resources bar.
public class PlayerDataView : MonoBehaviour
{
	public UIWidget bg;
	public UILabel lb_name;
	public UILabel lb_level;
	public UITexture avatar;

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		UserData user = Service.Get<UserData>();
		if (lb_name != null) lb_name.text = user.displayName;
		if (lb_level != null) lb_level.text = LocalizationText.LV + "." + user.GetLevel();
		Utils.GetAvatar(user.avatar, avatar);
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
