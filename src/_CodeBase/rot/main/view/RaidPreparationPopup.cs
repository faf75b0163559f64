using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
	// Before a raid of a cleared dungeon: the dungeon, the raid tickets the player holds, and how many raids the
	// multiple raid would run (the constants' most, within the dungeon's clears left today and the tickets held).
	public class RaidPreparationPopup : BasePopup
	{
		public UILabel lbDungeon;
		public UILabel lbTickets;
		public UILabel lbMultipleCount;
		public ButtonView raidOnceBtn;
		public ButtonView raidMultipleBtn;
		public ButtonView closeBtn;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (lbDungeon != null)
				lbDungeon.text = Utils.GetMapName(dungeon.mapID) + " " + Localization.Get(dungeon.name);
			if (lbTickets != null)
				lbTickets.text = Service.Get<UserData>().numOfRaidTickets.ToString();
			if (lbMultipleCount != null)
				lbMultipleCount.text = "x" + GetMultipleCount();
		}

		public int GetMultipleCount()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			int clearsLeft = WorldMapTools.GetClearDungeonMax(dungeon.mode) - Service.Get<WorldMapData>().GetEnterCount(dungeon.id);
			int count = Mathf.Min(Service.Get<ConfigManager>().GetConstantConfig().multipleRaidMax, clearsLeft);
			return Mathf.Max(0, Mathf.Min(count, Service.Get<UserData>().numOfRaidTickets));
		}
	}
}
