using drataTo.Utils.Core;

// Utils: what kind of battle runs now, from the mode GameModeData keeps.
public static partial class Utils
{
	// Battles against another player's team (arena, offline mode, crusade): the camera and the HUD stay fixed.
	public static bool IsPvpTypeMode()
	{
		GameModeData data = Service.Get<GameModeData>();
		if (data == null)
		{
			return false;
		}
		switch (data.CurrentMode)
		{
			case GameMode.PVP:
			case GameMode.OFFLINEMODE:
			case GameMode.CRUSADE:
				return true;
			default:
				return false;
		}
	}
}
