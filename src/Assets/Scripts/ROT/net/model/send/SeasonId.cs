/*
 * Selects the previous season (0) or the current one (1).
 */
namespace rot.net.model.send {
	public enum SeasonId
	{
		PreviousSeason,
		CurrentSeason
	}
}
