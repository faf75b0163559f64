// One arena battle in the player's record, as the server sends it.
public class PvpRecord
{
	public bool result;
	public string battleEndTime = "0";
	public int changeRank;
	public string opponentId = string.Empty;
	public string opponentAvatarUrl = string.Empty;
	public int opponentLevel;
	public string opponentName = string.Empty;
}
