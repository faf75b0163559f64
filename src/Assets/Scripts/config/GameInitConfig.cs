// What the app-config address answers before login (read through LoadGameConstantConfigFromServer).
public class GameInitConfig
{
	public bool isLoginWithYoyo;
	public bool enableLog;
}

public class GameConstantConfigBag
{
	public GameInitConfig gameInitConfig;
}
