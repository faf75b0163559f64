/*
 * Holds an enemy's defending formation as given at construction: the heroes, the occupied slots,
 * the formation ID and the enhance level, plus the user's level, name and avatar. It reports
 * itself as an ENEMY mine that starts ONGOING. It also keeps a saved HP ratio per hero, keyed by
 * position in the hero list rather than by collect ID.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.net;
using rot.main.constant;
using rot.dataManager.otherEpic;
using rot.dataManager.offlineMode;

public class EnemyMineData :IMineData
{
	private int formationID;
	private List<HeroData> heroDatas;
	private List<int> listSlotHaveHero;
	public int userLevel;
	public string userDisplayName;
	public string userAvatar;
	public int formationEnhanceLv;

	/// <summary>
	/// The field initialiser is replaced in the constructor, which seeds a ratio of 1 for every
	/// index from 0 to heroDatas.Count - 1.
	/// </summary>
	private Dictionary<int, float> heroSaveHp = new Dictionary<int, float>(); //Guild-owerload: HP bar, heal mode

	public EnemyMineData (List<HeroData> heroDatas, List<int> listSlotHaveHero, int formationID, int formationEnhanceLv)
	{
		mineStatus = MineStatus.ONGOING;
		this.heroDatas = heroDatas;
		this.listSlotHaveHero = listSlotHaveHero;
		this.formationID = formationID;
		this.formationEnhanceLv = formationEnhanceLv;

		heroSaveHp = new Dictionary<int, float> ();
		for (int i = 0; i < heroDatas.Count; i++)
		{
			heroSaveHp.Add (i, 1f);
		}
	}

	public MineStatus mineStatus { get; set; }


	public int GetFormationID ()
	{
		return formationID;
	}

	public MineType GetMineType ()
	{
		return MineType.ENEMY;
	}

	public List<HeroData> GetHeroData ()
	{
		return heroDatas;
	}

	public List<int> GetListSlotHaveHero ()
	{
		return listSlotHaveHero;
	}

	public int GetFormationEnhanceLv ()
	{
		return formationEnhanceLv;
	}

	/// <summary>
	/// An index outside the seeded range gets an entry on its first save. The ratio is then
	/// overwritten with the given percent.
	/// </summary>
	public void SaveHeroHp (int index, float percent)
	{
		DLog.Log("save: " + index + " " + percent);
		if (!heroSaveHp.ContainsKey (index)) {
			heroSaveHp.Add (index, 1f);
		}
		heroSaveHp [index] = percent;
	}

	/// <summary>
	/// A hero is defeated only if it has an entry whose ratio is 0 or below. With 3 heroes, index 5
	/// reads as not defeated until it is saved.
	/// </summary>
	public bool IsDefeated (int index)
	{
		return heroSaveHp.ContainsKey (index) && heroSaveHp [index] <= 0f;
	}

	/// <summary>
	/// An index without an entry reads as full HP (1).
	/// </summary>
	public float GetSaveHp (int index)
	{
		return heroSaveHp.ContainsKey (index)? heroSaveHp [index] : 1f;
	}
}
