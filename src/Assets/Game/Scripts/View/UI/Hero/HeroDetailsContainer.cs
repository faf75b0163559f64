using UnityEngine;

// The detailed stats of a hero (its full abilities, with what the team's support skills add when given), anchored
// to a widget of the popup that shows it.
public class HeroDetailsContainer : MonoBehaviour
{
	public UILabel lb_atk;
	public UILabel lb_def;
	public UILabel lb_hp;
	public UILabel lb_atkSpeed;
	public UILabel lb_mobility;
	public UILabel lb_critRate;
	public UILabel lb_critDamage;

	public void Init(HeroData heroData, EntityAbilities supportAbilities, UIWidget anchor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null && anchor != null)
		{
			widget.SetAnchor(anchor.gameObject, 0, 0, 0, 0);
		}
		EntityAbilities total = heroData.GeTotalAbilities();
		if (supportAbilities != null)
		{
			total = Utils.TransferData(new TransferDataWithMerge(supportAbilities, total));
		}
		SetText(lb_atk, (int)total.atkPW);
		SetText(lb_def, (int)total.defPW);
		SetText(lb_hp, (int)total.maxHp);
		SetText(lb_atkSpeed, (int)(total.atkSPD * 10));
		SetText(lb_mobility, (int)(total.movSPD * 10));
		SetText(lb_critRate, total.criC + "%");
		SetText(lb_critDamage, total.critdmg + "%");
	}

	private void SetText(UILabel label, object value)
	{
		if (label != null)
		{
			label.text = value.ToString();
		}
	}

	public void Show()
	{
		NGUITools.SetActiveSelf(gameObject, true);
	}

	public void Hide()
	{
		NGUITools.SetActiveSelf(gameObject, false);
	}
}
