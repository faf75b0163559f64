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
		attackButton.GetComponent<rot.main.view.AttackButtonView>().On_AtkBtnPress += Attack;
	}

	// The attack button's press: the leader attacks through the battle's input system.
	private void Attack()
	{
		rot.main.systems.ManualInputSystem input = InputSystem();
		if (input != null) input.Callback(rot.utils.ActionType.INPUT_ATTACK);
	}

	// the battle's input system, none outside a battle
	private static rot.main.systems.ManualInputSystem InputSystem()
	{
		Artemis.EntityWorld world = Service.Get<Artemis.EntityWorld>();
		return world == null ? null : world.SystemManager.GetSystem<rot.main.systems.ManualInputSystem>();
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

	// The battle's input system flips the leader's AI with the flags (CLICK_AUTO, AUTO_SKILL); a scene without one keeps
	// only the flags.
	private void SetAuto(bool auto)
	{
		GameStaticData data = Service.Get<GameStaticData>();
		rot.main.systems.ManualInputSystem input = InputSystem();
		if (input != null)
		{
			if (data.IsAutoController != auto) input.Callback(rot.utils.ActionType.CLICK_AUTO);
			if (data.IsAutoSkill != auto) input.Callback(rot.utils.ActionType.AUTO_SKILL);
		}
		data.IsAutoController = auto;
		data.IsAutoSkill = auto;
		RefreshAuto();
	}
}
