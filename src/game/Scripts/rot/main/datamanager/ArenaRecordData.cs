/*
 * Wraps a PvpRecord as a WrapContentData list item. MapValue copies its seven fields in, and
 * Convert builds a new PvpRecord from them; ArenaCacheData uses this round trip to rebuild the
 * user's record array.
 */
using rot.dataManager;
using rot.net;

namespace rot.dataManager
{
	public class ArenaRecordData : WrapContentData
	{
		public bool result;

		public string battleEndTime;

		public int changeRank;

		public string opponentId;

		public string opponentAvatarUrl;

		public int opponentLevel;

		public string opponentName;

		public void MapValue(PvpRecord record)
		{
			this.result = record.result;
			this.battleEndTime = record.battleEndTime;
			this.changeRank = record.changeRank;
			this.opponentId = record.opponentId;
			this.opponentLevel = record.opponentLevel;
			this.opponentName = record.opponentName;
			this.opponentAvatarUrl = record.opponentAvatarUrl;
		}

		/// <summary>
		/// Field-for-field inverse of MapValue, so a round trip keeps all seven values.
		/// </summary>
		public PvpRecord Convert()
		{
			PvpRecord pvpRecord = new PvpRecord();
			pvpRecord.result = this.result;
			pvpRecord.battleEndTime = this.battleEndTime;
			pvpRecord.changeRank = this.changeRank;
			pvpRecord.opponentId = this.opponentId;
			pvpRecord.opponentName = this.opponentName;
			pvpRecord.opponentAvatarUrl = this.opponentAvatarUrl;
			pvpRecord.opponentLevel = this.opponentLevel;
			return pvpRecord;
		}
	}
}
