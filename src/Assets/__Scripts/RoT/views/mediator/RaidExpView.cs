/*
 * Plays the raid experience result: first the user exp bar, then every hero of the last reward
 * round at the same time, then commits the new levels and exp and calls onFinish. Show resets
 * count, and each hero animation increments it through CheckFinish. Data is written only after all
 * hero animations report back.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class RaidExpView : MonoBehaviour {
    RaidHeroView[] raidHeroViews;
    RaidUserExpView raidUserExpView;
	public UITable table;
	
	int count;
	EventDelegate onFinish;
	RecUsingRaidTicket rec;
	void Awake () {
	    raidHeroViews = GetComponentsInChildren<RaidHeroView>(true);
	    // Includes inactive children and takes the first RaidUserExpView, so at least one must
	    // exist under this object.
	    raidUserExpView = GetComponentsInChildren<RaidUserExpView>(true)[0];
    }
	
    public void Show(RecUsingRaidTicket recUsingRaidTicket, EventDelegate onFinish) {
		NGUITools.SetActive(gameObject, true);
		count = 0;
		this.onFinish = onFinish;
		rec = recUsingRaidTicket;
		onShow();
    }

	void onShow()
	{
		for (int i = 0; i < raidHeroViews.Length; i++)
		{
			NGUITools.SetActive(raidHeroViews[i].gameObject, false);
		}
		raidUserExpView.PlayEffect(int.Parse(rec.currentExp), new EventDelegate(delegate { 
			ShowHeroExp();
		}));
	}

	void ShowHeroExp()
	{
		// Only the last round is animated, because it holds the final level and exp.
		var round = rec.rewards[rec.rewards.Length - 1];
		for (int i = 0; i < round.heroExpDataList.Length; i++)
		{
			var data = round.heroExpDataList[i];
			HeroCollectData hero = Service.Get<UserCollectData>().GetHeroCollectData(data.heroCollectId);
			// The start state comes from the stored hero before SetHeroExp updates it, so the bar
			// moves from the old level to the new one.
			HeroData oldData = new HeroData(hero.ID, hero.lv, 0);
			oldData.exp = hero.exp;
			oldData.enchantLv = hero.enchantLv;
			HeroData afterData = new HeroData(hero.ID, data.level, 0);
			afterData.exp = data.exp;
			// Hero views are matched by index, so there must be at least as many views as entries
			// in the round.
			raidHeroViews[i].Init(oldData);
			int percentAfter = 0;
			int levelAfter = afterData.GetLevel(ref percentAfter);
			EventDelegate onFinish = new EventDelegate(delegate { 
				count++;
				CheckFinish();
			});
			raidHeroViews[i].PlayEffect( levelAfter, percentAfter, onFinish);
		}
		table.Reposition();
	}

	void CheckFinish() {
		// Runs after each hero finishes; with three heroes, the third callback makes count 3 and
		// commits.
		if (count >= rec.rewards[rec.rewards.Length - 1].heroExpDataList.Length)
		{
			SetHeroExp();
			SetUserExp();
			onFinish.Execute();
		}
	}

	public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }

	void SetHeroExp() {
		// Applies every round in order; only the last one triggers the ability check.
		for (int j = 0; j < rec.rewards.Length; j++)
		{
			var round = rec.rewards[j];
			var isCheckAbility = (j == rec.rewards.Length - 1);
			for (int i = 0; i < round.heroExpDataList.Length; i++)
			{
				var data = round.heroExpDataList[i];
				Service.Get<UserCollectData>().SetHeroLv(data.heroCollectId, data.level, data.exp, isCheckAbility);
			}
		}
	}

	void SetUserExp() {
		// currentExp arrives as a string and must parse as an integer.
		Service.Get<rot.main.datamanager.SignalManager>().userSetExpSignal.Dispatch(int.Parse(rec.currentExp));
	}
}
