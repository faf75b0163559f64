/*
 * A panel describing one skill of a hero. UpdateInfo stores the hero, fills the main description,
 * the cooldown row and the level-up change text for the chosen SKillBaseInfoType, then repositions
 * the table and resets the scroll bar in a coroutine. Each per-type switch maps the type onto the
 * hero's primary, active, passive or support skill data. The class also has helpers that gather a
 * skill's per-level stat changes sorted by level, plus private localizer classes that turn one
 * change into text according to the skill kind and stat type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class HeroSkillLevelUpStatView : MonoBehaviour {

	public UILabel lb_mainDesc;
	public UILabel lb_cooldown;
	public UILabel lb_levelUp;
	public UIWidget wg_cooldown;
	public UITable table;
	public UIScrollBar scrollBar;
	public GameObject line;
	
	private HeroData heroData;
	private bool isFirstTime;

	/// <summary>
	/// Anchors the panel to the given widget and makes the inner widgets 10 narrower than it.
	/// Example: an anchor width of 400 gives 390.
	/// </summary>
	public void Init(UIWidget anchor)
	{
		UIWidget widget = transform.GetComponent<UIWidget>();
		widget.SetAnchor(anchor.gameObject, 0, 0, 0, 0);
		wg_cooldown.width = anchor.width - 10;
		lb_mainDesc.width = anchor.width - 10;
		lb_levelUp.width = anchor.width - 10;

	}
	
	/// <summary>
	/// The three setters read the heroData stored just before them, so the assignment has to come
	/// first.
	/// </summary>
	public void UpdateInfo(HeroData heroData, SKillBaseInfoType type)
	{
		this.heroData = heroData;
		SetMainDesc(type);
		SetCooldown(type);
		SetSkillLevelUpDesc(type);
		RotCoroutiner.StartCoroutine(Delay());
	}

	private IEnumerator Delay()
	{
		if(isFirstTime) yield return new WaitForEndOfFrame();
		// The table is repositioned after the labels have their new text, so rows take their new
		// sizes, and the scroll bar is then reset to 0.
		table.Reposition();
		scrollBar.value = 0f;
		isFirstTime = false;
	}

	private void SetMainDesc(SKillBaseInfoType type)
	{
		// A type with no case leaves the description empty.
		string desc = string.Empty;
		switch(type)
		{
		case SKillBaseInfoType.PRIMARY :
			desc = Utils.GetPrimarySkillDesc(heroData.HeroPrimarySkill3);
			break;
		case SKillBaseInfoType.ACTIVE :
			desc = Utils.GetActiveSkilDesc(heroData.heroID, heroData.ActiveSkillLevel);
			break;
		case SKillBaseInfoType.PASSIVE :
			desc = Utils.GetPassiveSkillDesc (heroData.HeroPassiveSkill, heroData.PassiveSkillLevel);
			break;
		case SKillBaseInfoType.SUPPORT :
			desc = Utils.GetSupportSkillDesc(heroData.heroID);
			break;
		}

		lb_mainDesc.text = desc;
	}
	

	
	private void SetCooldown(SKillBaseInfoType type)
	{
		float cooldown = (float)GetCooldown(type) ;
		// The row is hidden when the cooldown is 0, which GetCooldown returns for PRIMARY and
		// SUPPORT. Example: 12.5 shows as "12.5" followed by SECONDS_SHORT.
		NGUITools.SetActiveSelf(wg_cooldown.gameObject, cooldown > 0);
		lb_cooldown.text = cooldown + LocalizationText.SECONDS_SHORT;
	}
	
	private void SetSkillLevelUpDesc(SKillBaseInfoType type)
	{
		// The separator is hidden first and shown again only for non-empty text, so it doesn't
		// carry over from the previously shown skill.
		NGUITools.SetActiveSelf(line, false);
		ISkillStats stats = GetSkillStats(type);
		int currentLevel = GetCurrentSkillLevel(type);
		string desc = Utils.GetSkillLevelUpStatChangeDesc(type, heroData);
		if(!string.IsNullOrEmpty(desc)) NGUITools.SetActiveSelf(line.gameObject, true);
		lb_levelUp.text = desc;
	}

	/// <summary>
	/// SUPPORT and any other type give level 0.
	/// </summary>
	private int GetCurrentSkillLevel(SKillBaseInfoType type)
	{
		switch(type) {
		case SKillBaseInfoType.ACTIVE : return heroData.ActiveSkillLevel;
		case SKillBaseInfoType.PASSIVE : return heroData.PassiveSkillLevel;
		case SKillBaseInfoType.PRIMARY : return heroData.PrimarySkillLevel;
		default : return 0;
		}
	}

	/// <summary>
	/// Gathers the skill's stat changes keyed by level and returns their lists in ascending key
	/// order. Example: keys {3,1,2} yield the lists for 1, 2 and 3.
	/// </summary>
	private List<List<SkillLevelUpStatChange>> GetSkillLevelUpStatChange(SKillBaseInfoType type)
	{
		// A type with no case keeps this empty dictionary, which gives an empty result.
		Dictionary<int, List<SkillLevelUpStatChange>> stats = new Dictionary<int, List<SkillLevelUpStatChange>>();
		List<List<SkillLevelUpStatChange>> result = new List<List<SkillLevelUpStatChange>>();
		switch(type) {
		case SKillBaseInfoType.ACTIVE : stats = GetActiveSkillStatsChange();
			break;
		case SKillBaseInfoType.PASSIVE : stats = heroData.HeroPassiveSkill.LevelUpStatChange();
			break;
		case SKillBaseInfoType.PRIMARY : stats = heroData.HeroPrimarySkill3.LevelUpStatChange();
			break;
		case SKillBaseInfoType.SUPPORT : stats = heroData.HeroSupportSkillData.LevelUpStatChange();
			break;
		}
		
		List<int> keys = new List<int>();
		foreach(KeyValuePair<int, List<SkillLevelUpStatChange>> stat in stats)
		{
			keys.Add(stat.Key);
		}
		keys.Sort(Comparer);
		for(int i = 0; i < keys.Count; i++)
		{
			result.Add(stats[keys[i]]);
		}
		return result;
	}

	/// <summary>
	/// Joins the localized text of each change with ", ", with no separator before the first one.
	/// </summary>
	private string LocalizeValueChange(List<SkillLevelUpStatChange> valueChange, SKillBaseInfoType type)
	{
		string result = string.Empty;
		for(int i = 0; i < valueChange.Count; i++) 
		{
			string separate = i == 0 ? string.Empty : ", ";
			AbsSkillLevelUpStatLocalize localizeFormat = GetLocalizeFormat(type , valueChange[i]);
			result += separate + localizeFormat.Localize();
		}
		return result;
	}

	/// <summary>
	/// Picks the localizer for one change. ACTIVE changes flagged as a bonus effect get the
	/// bonus-effect localizer and other ACTIVE changes get the active one, PASSIVE and PRIMARY get
	/// their own, and any other type gets the default, which returns empty text for every stat.
	/// </summary>
	private AbsSkillLevelUpStatLocalize GetLocalizeFormat(SKillBaseInfoType type, SkillLevelUpStatChange data)
	{
		bool isNext = false;
		switch(type)
		{
		case SKillBaseInfoType.ACTIVE : 
			{
				isNext = data.level > heroData.ActiveSkillLevel;
				if(data.isBonusEffect) return new BonusEffectLevelUpSkillStatLocalize(data.type, data.value);
					return new ActiveSkillLevelUpStatLocalize(data.type, data.value);
			}
		case SKillBaseInfoType.PASSIVE : 
			{
				isNext = data.level > heroData.PassiveSkillLevel;
				return new PassiveSkillLevelUpStatLocalize(data.type, data.value);
			}
		case SKillBaseInfoType.PRIMARY : 
			{
				isNext = data.level > heroData.PrimarySkillLevel;
				return new PrimarySkillLevelUpStatLocalize(data.type, data.value);
			}
		}
		return new DefaultLevelUpSkillStatLocalize(data.type, data.value);
	}



	private int Comparer(int a, int b)
	{
		return a.CompareTo(b);
	}

	/// <summary>
	/// Merges the hero's bonus-effect changes into the active skill's changes by level. Each bonus
	/// change is flagged through SetBonusEffect so GetLocalizeFormat can tell them apart. Example:
	/// active {2:[A]} and bonus {2:[B],4:[C]} give {2:[A,B],4:[C]}.
	/// </summary>
	private Dictionary<int, List<SkillLevelUpStatChange>> GetActiveSkillStatsChange()
	{
		Dictionary<int, List<SkillLevelUpStatChange>> stats = heroData.HeroActiveSkill.LevelUpStatChange();
		Dictionary<int, List<SkillLevelUpStatChange>> bonus = heroData.HeroBonusEffect.LevelUpStatChange();
		foreach(KeyValuePair<int, List<SkillLevelUpStatChange>> keyValue in bonus)
		{
			for(int i = 0; i < keyValue.Value.Count ; i++)
			{
				keyValue.Value[i].SetBonusEffect();
			}
			// A level both sides share gets the bonus entries appended after the active ones, and
			// a level only the bonus has is added as a new key.
			if(stats.ContainsKey(keyValue.Key))
			{
				stats[keyValue.Key].AddRange(keyValue.Value);
			}else
			{
				stats.Add(keyValue.Key, keyValue.Value);
			}
		}
		return stats;
	}
	
	/// <summary>
	/// Only the active and passive skills have a cooldown, and it is read at the hero's current
	/// level of that skill.
	/// </summary>
	private double GetCooldown(SKillBaseInfoType type)
	{
		switch(type)
		{
		case SKillBaseInfoType.PRIMARY : return 0;
		case SKillBaseInfoType.ACTIVE : return heroData.HeroActiveSkill.GetSkillCooldown(heroData.ActiveSkillLevel);
		case SKillBaseInfoType.PASSIVE : return heroData.HeroPassiveSkill.GetSkillCooldown(heroData.PassiveSkillLevel);
		case SKillBaseInfoType.SUPPORT : return 0;
		default : return 0;
		}
	}
	
	/// <summary>
	/// Returns null for a type with no case.
	/// </summary>
	private ISkillStats GetSkillStats(SKillBaseInfoType type)
	{
		switch(type)
		{
		case SKillBaseInfoType.PRIMARY : return heroData.HeroPrimarySkill3;
		case SKillBaseInfoType.ACTIVE : return heroData.HeroActiveSkill;
		case SKillBaseInfoType.PASSIVE : return heroData.HeroPassiveSkill;
		case SKillBaseInfoType.SUPPORT : return heroData.HeroSupportSkillData;
		default : return null;
		}
	}


	/// <summary>
	/// Base localizer. Localize dispatches on the stat type to one of five abstract formatters, and
	/// a type with no case returns empty text.
	/// </summary>
	private abstract class AbsSkillLevelUpStatLocalize
	{
		private SkillLevelUpType type;
		private float value;
		
		public AbsSkillLevelUpStatLocalize(SkillLevelUpType type, double value)
		{
			this.type = type;
			// The value is kept as a float, so a double value is narrowed before it is formatted.
			this.value = (float)value;
		}
		
		public string Localize()
		{
			string result = string.Empty;
			switch(type)
			{
			case SkillLevelUpType.Power : result = PowerChange(value);
				break;
			case SkillLevelUpType.Chance : result = ChanceChange(value);
				break;
			case SkillLevelUpType.CoolDown : result = CooldownChange(value);
				break;
			case SkillLevelUpType.Duration : result = DurationChange(value);
				break;
			case SkillLevelUpType.Cookie : result = CookieChange(value);
				break;
			}
		
			return result;
		}
		
		protected abstract string PowerChange(float value);
		protected abstract string CooldownChange(float value);
		protected abstract string DurationChange(float value);
		protected abstract string ChanceChange(float value);
		protected abstract string CookieChange(float value);
	}
	
	/// <summary>
	/// Gives text only for Power and CoolDown; the other stats return empty.
	/// </summary>
	private class ActiveSkillLevelUpStatLocalize : AbsSkillLevelUpStatLocalize
	{
		public ActiveSkillLevelUpStatLocalize(SkillLevelUpType type, double value) : base(type, value)
		{
		}
	
		protected override string PowerChange(float value)
		{
			return "Active Skill Atk: " + value;
		}
	
		protected override string CooldownChange(float value)
		{
			return "Active Skill Cooldown " + value;
		}
	
		protected override string DurationChange(float value)
		{
			return string.Empty;
		}
	
		protected override string ChanceChange(float value)
		{
			return string.Empty;
		}
	
		protected override string CookieChange(float value)
		{
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Gives text for all five stat types.
	/// </summary>
	private class PassiveSkillLevelUpStatLocalize : AbsSkillLevelUpStatLocalize
	{
		public PassiveSkillLevelUpStatLocalize(SkillLevelUpType type, double value) : base(type, value)
		{
		}
	
		protected override string PowerChange(float value)
		{
			return "Passive Skill Power " + value;
		}
	
		protected override string CooldownChange(float value)
		{
			return "Passive Skill Cooldown " + value;
		}
	
		protected override string DurationChange(float value)
		{
			return "Passive Skill Duration " + value;
		}
	
		protected override string ChanceChange(float value)
		{
			return "Passive Skill Chance " + value;
		}
	
		protected override string CookieChange(float value)
		{
			return "Passive Skill Cookie " + value;
		}
	}

	/// <summary>
	/// Gives text only for Power.
	/// </summary>
	private class PrimarySkillLevelUpStatLocalize : AbsSkillLevelUpStatLocalize
	{
		public PrimarySkillLevelUpStatLocalize(SkillLevelUpType type, double value) : base(type, value)
		{
		}
	
		protected override string PowerChange(float value)
		{
			return "Primary Skill Power " + value;
		}
	
		protected override string CooldownChange(float value)
		{
			return string.Empty;
		}
	
		protected override string DurationChange(float value)
		{
			return string.Empty;
		}
	
		protected override string ChanceChange(float value)
		{
			return string.Empty;
		}
	
		protected override string CookieChange(float value)
		{
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Gives text for every stat type except Cookie.
	/// </summary>
	private class BonusEffectLevelUpSkillStatLocalize : AbsSkillLevelUpStatLocalize
	{
		public BonusEffectLevelUpSkillStatLocalize(SkillLevelUpType type, double value) : base(type, value)
		{
		}
		
		protected override string PowerChange(float value)
		{
			return "Bonuss Effect Skill Power " + value;
		}
		
		protected override string CooldownChange(float value)
		{
			return "Bonuss Effect Cooldown " + value;
		}
		
		protected override string DurationChange(float value)
		{
			return "Bonuss Effect Duration " + value;
		}
		
		protected override string ChanceChange(float value)
		{
			return "Bonuss Effect Chance " + value;
		}
		
		protected override string CookieChange(float value)
		{
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Returns empty text for every stat type.
	/// </summary>
	private class DefaultLevelUpSkillStatLocalize : AbsSkillLevelUpStatLocalize
	{
		public DefaultLevelUpSkillStatLocalize(SkillLevelUpType type, double value) : base(type, value)
		{
		}
		
		protected override string PowerChange(float value)
		{
			return string.Empty;
		}
		
		protected override string CooldownChange(float value)
		{
			return string.Empty;
		}
		
		protected override string DurationChange(float value)
		{
			return string.Empty;
		}
		
		protected override string ChanceChange(float value)
		{
			return string.Empty;
		}
		
		protected override string CookieChange(float value)
		{
			return string.Empty;
		}
	}

}
