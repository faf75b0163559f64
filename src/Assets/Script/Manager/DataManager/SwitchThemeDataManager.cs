using System.Collections.Generic;
using drataTo.Utils.Core;

// The main screen's themes (UserData.themeId picks one; theme 1 is the default) and their background textures.
public class SwitchThemeDataManager
{
	public const int DEFAULT_THEME_ID = 1;

	private readonly List<ThemeInfo> themes = new List<ThemeInfo>();

	public SwitchThemeDataManager()
	{
		themes.Add(new ThemeInfo(1, RotTextureTools.MAIN_THEME_1_FULL, RotTextureTools.MAIN_THEME_1_SMALL));
		themes.Add(new ThemeInfo(2, RotTextureTools.MAIN_THEME_2_FULL, RotTextureTools.MAIN_THEME_2_SMALL));
		themes.Add(new ThemeInfo(3, RotTextureTools.MAIN_THEME_3_FULL, RotTextureTools.MAIN_THEME_3_SMALL));
		Service.Set<SwitchThemeDataManager>(this);
	}

	public ThemeInfo GetThemeInfo(int themeId)
	{
		for (int i = 0; i < themes.Count; i++)
		{
			if (themes[i].id == themeId)
			{
				return themes[i];
			}
		}
		return themes[0];
	}

	public ThemeInfo GetCurrentThemeSelectInfo()
	{
		UserData userData = Service.Get<UserData>();
		return GetThemeInfo(userData != null ? userData.themeId : DEFAULT_THEME_ID);
	}

	public void GetDefaultThemeTextureFull(RotTextureTools.OnGetTextureSuccess success)
	{
		GetTexture(GetThemeInfo(DEFAULT_THEME_ID).textureFull, success);
	}

	public void GetTexture(string texturePath, RotTextureTools.OnGetTextureSuccess success)
	{
		Service.Get<RotTextureTools>().GetTexture(texturePath, success);
	}
}
