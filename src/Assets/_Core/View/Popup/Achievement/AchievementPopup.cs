using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.main.view;
using rot.net;
using UnityEngine;

// The daily quests and the life-time achievements: one row for each achievement of the shown tab that the player
// hasn't claimed yet, claimable ones first.
public class AchievementPopup : BasePopup
{
	public UITable table;
	public ButtonView dailyTab;
	public ButtonView lifeTimeTab;
	public ButtonView closeBtn;

	private AchievementTabType tab;
	private readonly List<AchievementRowView> rows = new List<AchievementRowView>();

	protected override void Awake()
	{
		base.Awake();
		dailyTab.clickSignal.AddListener(ShowDaily);
		lifeTimeTab.clickSignal.AddListener(ShowLifeTime);
		closeBtn.clickSignal.AddListener(BackPopup);
	}

	public void Show(AchievementTabType tab)
	{
		this.tab = tab;
		NGUITools.SetActive(gameObject, true);
		Populate(Service.Get<UserData>().achievementData);
	}

	void ShowDaily()
	{
		Show(AchievementTabType.Daily);
	}

	void ShowLifeTime()
	{
		Show(AchievementTabType.LifeTime);
	}

	public void Populate(rot.net.AchievementData data)
	{
		AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
		List<AchievementProgress> ready = new List<AchievementProgress>();
		List<AchievementProgress> inProgress = new List<AchievementProgress>();
		for (int i = 0; data != null && config != null && i < data.achievementProgresses.Length; i++)
		{
			AchievementProgress progress = data.achievementProgresses[i];
			AchievementStats stats;
			if (!config.achievements.TryGetValue(progress.achievementId, out stats) || GetTab(stats) != tab)
			{
				continue;
			}
			AchievementState state = GetState(progress, config);
			if (state == AchievementState.RewardReady)
			{
				ready.Add(progress);
			}
			else if (state == AchievementState.InProgress)
			{
				inProgress.Add(progress);
			}
		}
		ready.AddRange(inProgress);

		for (int i = 0; i < ready.Count; i++)
		{
			AchievementStats stats = config.achievements[ready[i].achievementId];
			GetRow(i).Show(stats.id, stats.name, ready[i].progress, stats.target, GetState(ready[i], config));
		}
		for (int i = ready.Count; i < rows.Count; i++)
		{
			NGUITools.SetActive(rows[i].gameObject, false);
		}
		table.Reposition();
	}

	public void UpdateAchievement(rot.command.AchievementData data)
	{
		for (int i = 0; i < rows.Count; i++)
		{
			if (rows[i].AchievementId == data.id && NGUITools.GetActive(rows[i].gameObject))
			{
				AchievementState state = (AchievementState)data.state;
				if (state == AchievementState.Hide || state == AchievementState.None)
				{
					break;
				}
				AchievementStats stats;
				if (Service.Get<ConfigManager>().GetAchievementConfig().achievements.TryGetValue(data.id.ToString(), out stats))
				{
					rows[i].SetProgress(data.progress, stats.target, state);
				}
				return;
			}
		}
		Populate(Service.Get<UserData>().achievementData);
	}

	private AchievementRowView GetRow(int index)
	{
		while (rows.Count <= index)
		{
			GameObject go = NGUITools.AddChild(table.gameObject, Resources.Load<GameObject>("GUIPrefabs/Popup/AchievementRow"));
			AchievementRowView row = go.GetComponent<AchievementRowView>();
			if (row == null)
			{
				row = go.AddComponent<AchievementRowView>();
			}
			rows.Add(row);
		}
		return rows[index];
	}

	private static AchievementTabType GetTab(AchievementStats stats)
	{
		return stats.duration == AchievementStats.dailyDuration ? AchievementTabType.Daily : AchievementTabType.LifeTime;
	}

	private static AchievementState GetState(AchievementProgress progress, AchievementConfig config)
	{
		return new AchievementStateDefinition(progress.progress, int.Parse(progress.achievementId), progress.isUnlocked, progress.isClaimed, config).define();
	}
}
