/*
 * Shows one raid round's victory-reward card. Show sets the icon, name, quality frame and stars
 * from the pickup reward type. Update then counts the gold label up along a curve for
 * GOLD_EfFECT_DURATION and, when that ends, plays the alpha tween, whose finish calls onFinish.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class RaidRewardView : MonoBehaviour {

	float GOLD_EfFECT_DURATION = 0.6f;
	float REWARD_EFFECT_DURATION = 0.5f;
	float time;
	public UILabel lb_tittle, lb_earnGold,rewardName;
	public AnimationCurve animationCurve;
	public UISprite bg, sp_star, sp_icon, sp_icon2, sp_quaity, start_container;
	public TweenAlpha tweenAlpha;

	EventDelegate onFinish;
	Round round;

	void Awake() {
		tweenAlpha.duration = REWARD_EFFECT_DURATION;
	}

	/// <summary>
	/// Index is zero-based; the title shows index + 1.
	/// </summary>
	public void Show(Round data,int index, EventDelegate onFinish) {
		NGUITools.SetActive(gameObject, true);
		round = data;
		time = 0;
		this.onFinish = onFinish;

		bg.alpha = 0;
		bg.alpha = 0;
		int grade = 0;
		// The quality frame's parent sprite gets the card background, which is cleared for
		// scrolls.
		var parentbg = NGUITools.FindInParents<UISprite>(sp_quaity.gameObject);
		if (parentbg)
			parentbg.spriteName = "cardBg";
		sp_quaity.spriteName = "bg_quality_1";
		lb_tittle.text = LocalizationText.VICTORY_REWARD + " " + (index + 1);
		NGUITools.SetActive(sp_icon2.gameObject, false);
		NGUITools.SetActive(sp_icon.gameObject, false);

		if (round.pickupReward.type == rot.net.model.ItemInfo.Type.Gold)
		{
			// special case xử lý hiển thị cho Gold.
			int goldValue = round.pickupReward.quantity;
			// Gold shows the amount in the name and a chest icon on the second icon sprite; grade
			// stays 0, so no stars appear.
			rewardName.text = goldValue + " " + LocalizationText.GOLD;
			
			sp_icon2.spriteName = Utils.GetGoldChest(sp_icon2);
			NGUITools.SetActive(sp_icon2.gameObject, true);
		}
		else if (round.pickupReward.type == rot.net.model.ItemInfo.Type.Scroll)
		{
			int id = round.pickupReward.GetConfigId();
			rewardName.text = Utils.GetScrollFullName(id);
			sp_icon.spriteName = Utils.GetScrollIcon(id, sp_icon);
			sp_quaity.spriteName = "";
			if (parentbg)
				parentbg.spriteName = "";
			NGUITools.SetActive(sp_icon.gameObject, true);
		}
		else if (round.pickupReward.type == rot.net.model.ItemInfo.Type.Equipment)
		{
			// Equipment and heroes set grade, which drives the star row below.
			EquipmentData equipmentData = new EquipmentData(round.pickupReward.GetEquipmentConfigId());
			grade = equipmentData.GetGrade();
			rewardName.text = Utils.GetEquipmentName(equipmentData.GetConfigId());
			sp_icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), sp_icon);
			sp_quaity.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
			NGUITools.SetActive(sp_icon.gameObject, true);
		}
		else if (round.pickupReward.type == rot.net.model.ItemInfo.Type.Hero)
		{
			var heroID = round.pickupReward.GetConfigId();
			HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroID);

			grade = heroAdvanceStats.grade;
			rewardName.text = Utils.GetHeroShortName(heroAdvanceStats.id);
			sp_icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats, sp_icon);
			sp_quaity.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);
			NGUITools.SetActive(sp_icon.gameObject, true);
		}
		// Grade 0 hides the star container; otherwise the sprite name is "star" plus the grade,
		// such as "star3" for grade 3.
		var isStar = grade != 0;
		NGUITools.SetActive(start_container.gameObject, isStar);
		sp_star.spriteName = "star" + grade;
		sp_star.MakePixelPerfect();
		// +---------------+------+-----+
		// | starAvailable | Left | Top |
		// +---------------+------+-----+
		// |       0       |   0  |  45 |
		// +---------------+------+-----+
		// |       1       |   0  |  29 |
		// +---------------+------+-----+
		var right = (grade == 0) ? 45 : 29;
		rewardName.topAnchor.absolute = right;
	}
	void Update () {
		// Show resets time to 0, so the count-up restarts for each card; once time passes the
		// duration, Update does nothing.
		if (time < GOLD_EfFECT_DURATION)
		{
			time += Time.deltaTime;
			// Clamped to 1, so if the curve ends at 1 the last frame shows the full rewardGold,
			// such as "1000" for 1000.
			var value = Mathf.Min(time / GOLD_EfFECT_DURATION,1);
			lb_earnGold.text = ((int)(animationCurve.Evaluate(value) * round.rewardGold)).ToString();
			// True only on the frame where time first crosses the duration, so the fade starts
			// once.
			if (time >= GOLD_EfFECT_DURATION)
			{
				
				tweenAlpha.ResetToBeginning();
				
				// Clearing first leaves only this Show call's onFinish on the tween.
				tweenAlpha.onFinished.Clear();
				tweenAlpha.SetOnFinished(onFinish);
				tweenAlpha.PlayForward();
			}
		}
	}

	public void Hide() {
		NGUITools.SetActive(gameObject, false);
	}
}
