using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;
using rot.utils;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The skill button of one team slot: it shows the slot's hero's active skill once the hero is summoned, fills back
	// as the skill's cooldown runs (SkillCooldownManager, the ally group's slot), is marked while the hero is silenced,
	// and a tap casts the skill through the battle's input.
	public class SkillButtonView : View
	{
		public int slot;
		public UISprite icon;
		public UISprite cooldownMask;
		public GameObject waitingMark;
		public GameObject silentMark;

		private HeroData hero;
		private int entityId = -1;
		private float maxCooldown;
		private bool listening;

		internal void Init()
		{
			hero = null;
			entityId = -1;
			maxCooldown = 0f;
			SetMark(waitingMark, false);
			SetMark(silentMark, false);
			if (cooldownMask != null)
				cooldownMask.fillAmount = 0f;
			if (!listening)
			{
				listening = true;
				UIEventListener.Get(gameObject).onClick += OnClick;
			}
		}

		// The icon of the hero's skill (1: the first); the owner of the button handles the taps.
		public void Init(HeroData hero, int skillIndex)
		{
			this.hero = hero;
			if (icon != null && hero != null)
				icon.spriteName = Utils.GetActiveSkillIcon(hero.HeroActiveSkill, icon, skillIndex);
		}

		internal void OnWaitSkillActivate(HeroData hero, int slot)
		{
			if (slot != this.slot)
				return;
			Init(hero, 0);
			SetMark(waitingMark, true);
		}

		internal void SetEntityID(int id)
		{
			entityId = id;
			SetMark(waitingMark, false);
			maxCooldown = hero != null ? (float)hero.HeroActiveSkill.GetSkillCooldown(hero.ActiveSkillLevel) : 0f;
		}

		internal void ActivateSilent(int id, bool silent)
		{
			if (id == entityId)
				SetMark(silentMark, silent);
		}

		void Update()
		{
			if (cooldownMask == null || entityId < 0)
				return;
			float cooldown = Service.Get<SkillCooldownManager>().GetCooldown(EntityGroup.ALLY, slot);
			cooldownMask.fillAmount = maxCooldown > 0f ? cooldown / maxCooldown : 0f;
		}

		private void OnClick(GameObject go)
		{
			if (entityId < 0 || (silentMark != null && silentMark.activeSelf))
				return;
			if (Service.Get<SkillCooldownManager>().GetCooldown(EntityGroup.ALLY, slot) > 0f)
				return;
			EntityWorld world = Service.Get<EntityWorld>();
			if (world == null)
				return;
			world.SystemManager.GetSystem<UniversalInputSystem>().Callback(ActionType.INPUT_SKILL,
				new object[] { entityId, EntityGroup.ALLY, slot, AccessLevel.UserAccess });
		}

		private static void SetMark(GameObject mark, bool active)
		{
			if (mark != null)
				NGUITools.SetActive(mark, active);
		}
	}
}
