using UnityEngine;

namespace utils.hudtext
{
	// One change of a character's HP as its HUD shows it: the amount, the new HP and how the hit landed.
	public class ChangeHpParameter
	{
		public float damage;
		public float curHp;
		public float maxHp;
		public bool isCrit;
		public bool isImmune;
		public bool isDodge;
		public ElementType element;
		public float elementEffective;
		public HeroRoleType dealerType;
		public HUDTextType textType;

		public ChangeHpParameter(float damage, float curHp, float maxHp, bool isCrit, bool isImmune, bool isDodge, ElementType element, float elementEffective, HeroRoleType dealerType)
		{
			this.damage = damage;
			this.curHp = curHp;
			this.maxHp = maxHp;
			this.isCrit = isCrit;
			this.isImmune = isImmune;
			this.isDodge = isDodge;
			this.element = element;
			this.elementEffective = elementEffective;
			this.dealerType = dealerType;
			if (isDodge)
				textType = HUDTextType.DODGE;
			else if (isImmune)
				textType = HUDTextType.IMMU_DMG;
			else if (damage < 0)
				textType = HUDTextType.HEAL;
			else if (isCrit)
				textType = HUDTextType.CRIT_DMG;
			else
				textType = HUDTextType.DMG;
		}

		// Shows the hit with the given text kind (an element counter's) instead of the one worked out from the hit.
		public void ForceElementCounter(HUDTextType type)
		{
			textType = type;
		}

		public float HpPercent
		{
			get { return maxHp > 0 ? Mathf.Clamp01(curHp / maxHp) : 0f; }
		}
	}
}
