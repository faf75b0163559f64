// Keeps the player's auto-target choice (settings "enableAutoTarget") and the arena's view range.
public class AutoTargetController
{
	static AutoTargetController instance;

	public static AutoTargetController Instance
	{
		get { return instance ?? (instance = new AutoTargetController()); }
	}

	public AutoTargetMode TargetMode { get; set; }
	public float PvPSquareAutoTargetRange { get; set; }

	AutoTargetController()
	{
		TargetMode = AutoTargetMode.AllInOne;
		PvPSquareAutoTargetRange = 30f * 30f;
	}

	public void Init()
	{
		TargetMode = PlayerPrefsX.GetBool("enableAutoTarget", true) ? AutoTargetMode.AllInOne : AutoTargetMode.Off;
	}
}
