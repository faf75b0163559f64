using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

// The battle's attack, skill and auto buttons; the tutorial turns them on and off through GameStaticData.buttonControllerView.
public class ButtonControllerView : View
{
	public GameObject attackButton;
	public GameObject[] skillButtons;
	public ButtonView autoBtn;
	public GameObject autoOnObj;

	protected override void Awake()
	{
		base.Awake();
		Service.Get<GameStaticData>().buttonControllerView = this;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		GameStaticData data = Service.Get<GameStaticData>();
		if (data != null && data.buttonControllerView == this)
		{
			data.buttonControllerView = null;
		}
	}

	public void SetActiveAttackButton(bool active)
	{
		NGUITools.SetActive(attackButton, active);
	}

	public void SetActiveAllSkillButton(bool active)
	{
		for (int i = 0; i < skillButtons.Length; i++)
		{
			NGUITools.SetActive(skillButtons[i], active);
		}
	}

	public void SetActiveSkillButton(bool active, int index)
	{
		if (index >= 0 && index < skillButtons.Length)
		{
			NGUITools.SetActive(skillButtons[index], active);
		}
	}

	// Auto fight: the leader moves and attacks and the team casts skills by itself.
	public void ToggleAuto()
	{
		GameStaticData data = Service.Get<GameStaticData>();
		SetAuto(!data.IsAutoController);
	}

	public void DisableAuto()
	{
		SetAuto(false);
	}

	public void RefreshAuto()
	{
		NGUITools.SetActive(autoOnObj, Service.Get<GameStaticData>().IsAutoController);
	}

	private void SetAuto(bool auto)
	{
		GameStaticData data = Service.Get<GameStaticData>();
		data.IsAutoController = auto;
		data.IsAutoSkill = auto;
		RefreshAuto();
	}
}
