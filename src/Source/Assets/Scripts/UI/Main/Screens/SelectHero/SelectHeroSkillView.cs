/*
 * Shows one skill slot: each Show overload fills the name label, icon and a background chosen by
 * max level, and records a type code and id for the click popup. A click on the icon runs the
 * registered listener or, by default, dispatches a skill info popup, then broadcasts the selected
 * type. Through SelectHeroSkillMediator each skill view receives that type and hides its selector
 * effect when the type differs from its own.
 */
using System.Collections;
using rot.main.data;
using rot.main.datamanager;
using rot.utils;
using System;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SelectHeroSkillView : View
{
	public bool SHOW_SKILL_NAME;
	public UISprite icon;
	public UILabel name;
	int heroID;
	int level;
	private System.Action<SKillBaseInfoType, GameObject> clickCb;
	public UISprite sprite;
	/// <summary>
	/// Type code: 1 active, 2 passive, 3 primary, 4 support, -1 invalid passive; GetTypeWithId maps
	/// it to SKillBaseInfoType.
	/// </summary>
	private int type = 1;
	private GameObject fxObj;
	
	void Awake ()
	{
		if (sprite == null)
		{
			sprite = GetComponent<UISprite>();
		}
		// The click delegate takes a GameObject, so icon clicks reach the private overload with
		// the icon object.
		UIEventListener.Get(icon.gameObject).onClick += ShowSkillInfo;
		fxObj = NGUITools.AddChild(gameObject, Resources.Load("Effect/Effect_UI/Misc/Prefabs/HeroInfoSkillDetailSelector") as GameObject);
		NGUITools.SetActive(fxObj, false);
	}
	
	public void Show (PrimarySkillStats primarySkillStats, int level)
	{
		type = 3;
		heroID = primarySkillStats.skillId;
		this.level = level;
		name.text = GetSkillName(Utils.GetPrimarySkillName(primarySkillStats)) + LocalizationText.LV + "." + level;
		icon.spriteName = Utils.GetPrimarySkillIcon(primarySkillStats, icon);
		// Background is skillBg2 at or above max level, e.g. level 5 of max 5, otherwise skillBg1.
		RotCoroutiner.StartCoroutine(SetBg(GetSkillBgSpriteName(level >= primarySkillStats.MaxLevel())));
	}
	
	public void Show (ActiveSkillStats activeSkillStats, int level)
	{
		type = 1;
		this.level = level;
		heroID = activeSkillStats.skillId;
		name.text = GetSkillName(Utils.GetActiveSkillName(activeSkillStats, 0)) + LocalizationText.LV + "." + level;
		icon.spriteName = Utils.GetActiveSkillIcon(activeSkillStats, icon, 0);
		RotCoroutiner.StartCoroutine(SetBg(GetSkillBgSpriteName(level >= activeSkillStats.MaxLevel())));
	}
	
	public void Show (PassiveSkill2Stats passiveSkillStats, int level)
	{
		if (passiveSkillStats.IsValid())
		{
			type = 2;
			this.level = level;
			heroID = passiveSkillStats.skillId;
			name.text = GetSkillName(Utils.GetPassiveSkillName(passiveSkillStats)) + LocalizationText.LV + "." + level;
			icon.spriteName = Utils.GetPassiveSkillIcon(passiveSkillStats, icon);
			RotCoroutiner.StartCoroutine(SetBg(GetSkillBgSpriteName(level >= passiveSkillStats.MaxLevel())));
		}
		else
		{
			type = -1;
			name.text = Utils.GetPassiveSkillName(passiveSkillStats);
			icon.spriteName = Utils.GetPassiveSkillIcon(passiveSkillStats, icon);
			RotCoroutiner.StartCoroutine(SetBg("skillBg1"));
		}
	}
	
	public void Show (SupportSkillData supportSkillData, int heroId)
	{
		type = 4;
		// Stores the hero id rather than a skill id and leaves level at its previous value.
		heroID = heroId;
		name.text = Utils.GetSupportSkillName(supportSkillData);
		icon.spriteName = Utils.GetSupportSkillIcon(supportSkillData, icon);
		RotCoroutiner.StartCoroutine(SetBg("bonusEffectSkillBg"));
	}
	
	public void Listener (Action<SKillBaseInfoType, GameObject> listener)
	{
		clickCb = listener;
	}

	public void OnUnselect (SKillBaseInfoType type)
	{
		if (type != GetTypeWithId())
		{
			NGUITools.SetActive(fxObj, false);
		}
	}

	private string GetSkillName (string origin)
	{
		if (SHOW_SKILL_NAME)
		{
			// Without SHOW_SKILL_NAME the label shows only the level text.
			return origin + "\n";
		}
		else
		{
			return string.Empty;
		}
	}

	private string GetSkillBgSpriteName (bool isMax)
	{
		return isMax ? "skillBg2" : "skillBg1";
	}
	
	IEnumerator SetBg (string name)
	{
		// The sprite change waits until the end of the frame and is skipped if the sprite is gone
		// by then.
		yield return new WaitForEndOfFrame();
		if (sprite != null)
		{
			sprite.spriteName = name;
		}
	}

	public void ShowSkillInfo ()
	{
		ShowSkillInfo(gameObject);
	}

	private void ShowSkillInfo(GameObject o)
	{
		var type = GetTypeWithId();
		if (clickCb == null)
		{
			clickCb = DefaultCb();
		}
		if (type != SKillBaseInfoType.INVALID)
		{
			// The selector effect is turned on only when the callback is not equal to a newly
			// built default callback.
			if (clickCb != DefaultCb())
			{
				NGUITools.SetActive(fxObj, true);
			}
			clickCb(type, o);
		}
		// Dispatched even for an invalid type, so other skill views still run OnUnselect.
		Service.Get<SignalManager>().onSelectSkillInfoSignal.Dispatch(type);
	}

	private SKillBaseInfoType GetTypeWithId ()
	{
		switch (type)
		{
		case 1:
			return SKillBaseInfoType.ACTIVE;
		case 2:
			return SKillBaseInfoType.PASSIVE;
		case 3:
			return SKillBaseInfoType.PRIMARY;
		case 4:
			return SKillBaseInfoType.SUPPORT;
		default:
			return SKillBaseInfoType.INVALID;
		}
	}

	private Action<SKillBaseInfoType, GameObject> DefaultCb ()
	{
		Action<SKillBaseInfoType, GameObject> cb = (infoType, o) =>
		{
			// Sends one level to the active, passive and primary setters alike; the popup
			// parameter carries the stored id and the clicked object.
			ShowSkillBaseInfoParameter param = new ShowSkillBaseInfoParameter(infoType, heroID, o, 0, true);
			param.SetActiveSkillLevel(level);
			param.SetPassiveSkillLevel(level);
			param.SetPrimarySkillLevel(level);
			Service.Get<SignalManager>().showSkillBaseInfoPopupSignal.Dispatch(param);
		};
		return cb;
    }
}
