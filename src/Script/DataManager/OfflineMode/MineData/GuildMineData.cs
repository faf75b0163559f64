/*
 * Holds a guild mine's defending formation as passed in: the hero list, the occupied slots and the
 * formation ID. It reports itself as a GUILD mine that starts ONGOING. The getters return the
 * stored lists themselves, so changes made through them reach this object.
 */
using System.Collections.Generic;
using rot.net;
using rot.main.constant;
using rot.dataManager.otherEpic;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
public class GuildMineData : IMineData
{
	private int formationID;
	private List<HeroData> heroDatas;
	private List<int> listSlotHaveHero;

	public GuildMineData (List<HeroData> heroDatas, List<int> listSlotHaveHero, int formationID)
	{
		mineStatus = MineStatus.ONGOING;
		this.heroDatas = heroDatas;
		this.listSlotHaveHero = listSlotHaveHero;
		this.formationID = formationID;

	}

	public MineStatus mineStatus { get; set; }


	public int GetFormationID ()
	{
		return formationID;
	}

	public MineType GetMineType ()
	{
		return MineType.GUILD;
	}

	public List<HeroData> GetHeroData ()
	{
		return heroDatas;
	}

	public List<int> GetListSlotHaveHero ()
	{
		return listSlotHaveHero;
	}
}
