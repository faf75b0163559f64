using UnityEngine;
using rot.utils;
using rot.main.ai;

namespace utils.hudtext
{
	// The HP bar and floating texts that follow one character in battle. Keeps what it shows; drawing goes to the engine stand-in.
	public class HUDView : MonoBehaviour
	{
		public UISlider hpBar;
		public UISlider damageTakenBar;
		public UISlider cooldownBar;
		public UILabel effectLabel;

		public HeroData heroData;
		public float maxHp;
		public float curHp;
		public HpBarType hpBarType;
		public bool isAlly;
		public bool displayHpBar = true;
		public bool displayDamageTakenBar;
		public bool alwaysVisible;
		public float damageTaken;
		public float cooldown;
		public ActionName currentAction;
		public bool inAction;
		public string lastEffect;
		public HUDTextInfo lastEffectInfo;
		public ChangeHpParameter lastChange;

		public void Initialization(HeroData data, float maxHealth, float curHealth, HpBarType hpBarType, bool isAlly, bool disableAffectVisible)
		{
			this.heroData = data;
			this.hpBarType = hpBarType;
			this.isAlly = isAlly;
			this.alwaysVisible = !disableAffectVisible;
			this.displayHpBar = true;
			this.displayDamageTakenBar = false;
			ChangeHp(curHealth, maxHealth);
		}

		public void ChangeHp(ChangeHpParameter param)
		{
			lastChange = param;
			ChangeHp(param.curHp, param.maxHp);
		}

		public void ChangeHp(float curHp, float maxHp)
		{
			this.curHp = Mathf.Max(0f, curHp);
			this.maxHp = maxHp;
			if (hpBar != null)
				hpBar.value = maxHp > 0 ? Mathf.Clamp01(this.curHp / maxHp) : 0f;
		}

		public void NotifyEffect(string effect, HUDTextInfo info)
		{
			lastEffect = effect;
			lastEffectInfo = info;
			if (effectLabel != null)
			{
				effectLabel.text = effect;
				if (info != null)
					effectLabel.color = info.color;
			}
		}

		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}

		public void SetIsAlly(bool value)
		{
			isAlly = value;
		}

		public void SetDisplayHpBar(bool value)
		{
			displayHpBar = value;
			if (hpBar != null)
				hpBar.gameObject.SetActive(value);
		}

		public void SetDisplayDamageTakenBar(bool value)
		{
			displayDamageTakenBar = value;
			if (damageTakenBar != null)
				damageTakenBar.gameObject.SetActive(value);
		}

		public void ForceSetupUpdateVisible(bool disableAffectVisible)
		{
			alwaysVisible = !disableAffectVisible;
		}

		public void ChangeDamageTaken(float percent)
		{
			damageTaken = Mathf.Clamp01(percent);
			SetDisplayDamageTakenBar(true);
			if (damageTakenBar != null)
				damageTakenBar.value = damageTaken;
		}

		public void NotifyEnterAction(ActionName actionName)
		{
			currentAction = actionName;
			inAction = true;
		}

		public void NotifyExitAction()
		{
			inAction = false;
			SetDisplayDamageTakenBar(false);
		}

		public void NotifyCooldown(float cooldown)
		{
			this.cooldown = cooldown;
		}

		public void Remove()
		{
			ObjectPool.Recycle(gameObject);
		}
	}
}
