using drataTo.Utils.Core;

// GameStaticData's switches that the app config (GameInitConfig, from the server before login) decides.
public partial class GameStaticData
{
	public bool IsEnableLog()
	{
		return Utils.IsDebugBuild() || Service.Get<ConfigManager>().GetGameInitConfig().enableLog;
	}

	public bool IsEnableFirstTopup()
	{
		return Service.Get<ConfigManager>().GetGameInitConfig().enableFirstTopup;
	}

	// Where the static files (assets version, localization) are downloaded from.
	public string GetStaticUrl()
	{
		return Service.Get<ConfigManager>().GetGameInitConfig().staticUrl ?? string.Empty;
	}
}
