using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;

// A team battle's statistics: for each hero of both teams, the share of the best damage it dealt, the skills it cast,
// the effects it put on others and the hp it ended with (PvpDamageManager kept them during the fight).
public class StatisticsPopup : BasePopup
{
	public HeroStatisticsView[] allyRows;
	public HeroStatisticsView[] enemyRows;
	public ButtonView closeBtn;

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
		if (start == null)
			return;
		PvpDamageManager damage = Service.Get<PvpDamageManager>();
		float maxDamage = damage.GetMaxDamage();
		Fill(allyRows, start.myTeamDataManager, damage, maxDamage, true);
		Fill(enemyRows, start.enemyTeamDataManager, damage, maxDamage, false);
	}

	private static void Fill(HeroStatisticsView[] rows, AbstractTeamDataManager team, PvpDamageManager damage, float maxDamage, bool isAlly)
	{
		if (rows == null)
			return;
		List<HeroData> heroes = team != null ? team.GetListMemberData() : new List<HeroData>();
		for (int i = 0; i < rows.Length; i++)
		{
			if (rows[i] == null)
				continue;
			if (i >= heroes.Count || heroes[i] == null)
			{
				rows[i].Hide();
				continue;
			}
			int heroId = heroes[i].heroID;
			float share = maxDamage > 0f ? damage.GetDamage(heroId, i, isAlly) / maxDamage : 0f;
			rows[i].Show(heroes[i], share, damage.GetSkill(heroId, i, isAlly), damage.GetCC(heroId, i, isAlly), damage.GetHpPercent(heroId, i, isAlly));
		}
	}
}
