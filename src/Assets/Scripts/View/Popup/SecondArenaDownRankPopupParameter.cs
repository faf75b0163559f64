/// <summary>
/// Holds the rank and arena points from before and after the drop, plus the text to show;
/// SecondArenaDownRankPopup looks up one rank entry for each pair.
/// </summary>
public class SecondArenaDownRankConfirmPopupParameter {
	public int previousArenaPoint; //Ealier
	public int currentArenaPoint; //Last
	public int previousRank; //Ealier
	public int currentRank; //Last
	public string description;

	public SecondArenaDownRankConfirmPopupParameter(int previousArenaPoint, int currentArenaPoint, int previousRank, int currentRank, string description){
		this.previousArenaPoint = previousArenaPoint;
		this.currentArenaPoint = currentArenaPoint;
		this.previousRank = previousRank;
		this.currentRank = currentRank;
		this.description = description;
	}
}
