// What the app-config address answers before login (read through LoadGameConstantConfigFromServer).
public class GameInitConfig
{
	public bool isLoginWithYoyo;
	public bool enableLog;
	public bool enableFirstTopup = true;
	public string staticUrl = string.Empty;
	public bool enableChooseServer;
	public bool enableUserNameInput;
}

public class GameConstantConfigBag
{
	public GameInitConfig gameInitConfig;
}
