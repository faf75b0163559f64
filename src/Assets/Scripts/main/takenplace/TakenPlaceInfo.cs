using System;

// A row of the taken place config: a place (its key) and its value (the dungeon of a DUNGEON place).
public class TakenPlaceInfo
{
	public int id { get; set; }
	public string key { get; set; }
	public int value1 { get; set; }

	public TakenPlaceKey GetKey()
	{
		TakenPlaceKey parsed;
		return !string.IsNullOrEmpty(key) && Enum.TryParse(key, true, out parsed) ? parsed : TakenPlaceKey.NONE;
	}
}
