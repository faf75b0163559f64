using UnityEngine;

// The bar that slides in to announce a claimable achievement (NotificationManager shows and hides it in turn).
public class AchievementNotiController : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel typeLabel;
	public UITweener showTween;

	public void ShowAchievementNotification(AchievementTabType type, string title)
	{
		NGUITools.SetActive(gameObject, true);
		titleLabel.text = title;
		typeLabel.text = Localization.Get(type == AchievementTabType.Daily ? "DAILY_QUEST" : "MAIN_QUEST");
		if (showTween != null)
		{
			showTween.PlayForward();
		}
	}

	public void HideAchievementNotification()
	{
		if (showTween != null)
		{
			showTween.PlayReverse();
		}
		NGUITools.SetActive(gameObject, false);
	}
}
