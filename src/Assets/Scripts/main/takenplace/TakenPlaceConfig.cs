using System.Collections.Generic;

// The taken places ("where to get it" shortcuts) by id; the offline mode's place is the one leaving a cave battle goes to.
public class TakenPlaceConfig
{
	public Dictionary<string, TakenPlaceInfo> takenPlaces = new Dictionary<string, TakenPlaceInfo>();

	public TakenPlaceInfo GetTakenPlaceInfo(int id)
	{
		TakenPlaceInfo info;
		if (takenPlaces != null && takenPlaces.TryGetValue(id.ToString(), out info))
		{
			return info;
		}
		return new TakenPlaceInfo { id = id };
	}

	public int GetOfflineModePlace()
	{
		return GoToTakenPlaceManager.OFFLINE_MODE;
	}
}
