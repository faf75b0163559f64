using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.view;
using UnityEngine;

// One achievement of the achievement popup: its name, how far the player got, and the button that claims the reward
// once the achievement is unlocked.
public class AchievementRowView : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel progressLabel;
	public UISlider progressBar;
	public ButtonView claimBtn;

	private int achievementId;

	public int AchievementId
	{
		get { return achievementId; }
	}

	void Awake()
	{
		claimBtn.clickSignal.AddListener(Claim);
	}

	void OnDestroy()
	{
		claimBtn.clickSignal.RemoveListener(Claim);
	}

	public void Show(int achievementId, string name, int progress, int target, AchievementState state)
	{
		this.achievementId = achievementId;
		NGUITools.SetActive(gameObject, true);
		nameLabel.text = Localization.Get(name);
		SetProgress(progress, target, state);
	}

	public void SetProgress(int progress, int target, AchievementState state)
	{
		int shown = Mathf.Min(progress, target);
		progressLabel.text = shown + "/" + target;
		progressBar.value = target > 0 ? (float)shown / target : 1f;
		claimBtn.SetActive(state == AchievementState.RewardReady);
	}

	void Claim()
	{
		claimBtn.SetActive(false);
		Service.Get<SignalManager>().achievementRewardReceivedSignal.Dispatch(achievementId);
	}
}
