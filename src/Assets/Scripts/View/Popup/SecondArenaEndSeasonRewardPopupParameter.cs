/// <summary>
/// Plain data for the end-of-season popup: message, arena points, rank, and two reward icon names
/// with their amounts.
/// </summary>
public class SecondArenaEndSeasonRewardPopupParameter
{
	public string content;
	public int arenapoint;
	public int rank;
	public string str_get_1;
	public string str_get_2;
	public int get_1;
	public int get_2;

	public SecondArenaEndSeasonRewardPopupParameter (){

	}
}
