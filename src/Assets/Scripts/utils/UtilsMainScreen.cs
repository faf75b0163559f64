using drataTo.Utils.Core;
using UnityEngine;

// Utils: what the main screen prepares (hero icon atlas) and asks (whether the secret shop stays open).
public static partial class Utils
{
	private static UIAtlas heroIconAtlas;

	// Loads the hero icon atlas once, so the screens' hero cards find their icons.
	public static void LoadAllHeroIconAtlas()
	{
		if (heroIconAtlas == null)
		{
			heroIconAtlas = GetAtlas(null, "HeroIcon", null);
		}
	}

	// The secret shop never closes when the constants give it no duration.
	public static bool IsSecretShopAlwaysAvailable()
	{
		ConfigManager configManager = Service.Get<ConfigManager>();
		return configManager != null && configManager.GetConstantConfig().secretShopDuration <= 0;
	}
}
