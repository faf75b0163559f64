namespace rot.main.dailyboss
{
	// The hero inventory of the daily boss team screen; its rows hold DailyBossInventoryItemView cards.
	public class DailyBossInventoryView : NormalInventoryView
	{
		public override string GetRowPath()
		{
			return "GUIPrefabs/DailyBoss/DailyBossInventoryRowView";
		}
	}
}
