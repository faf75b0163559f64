/// <summary>
/// Shows hero details from the injected HeroCollectData along with the injected showStats flag. It
/// uses MonsterInfoPopup, loaded from the DungeonHeroInfoPopup prefab, on the UI_2 camera.
/// </summary>
public class ShowDungeonHeroPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public HeroCollectData heroCollectData { get; set; }

	[Inject]
	public bool showStats { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<MonsterInfoPopup>();

		popup.Show(heroCollectData, showStats);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/DungeonHeroInfoPopup";
	}

	protected override string GetInjectName() 
	{
		return "DungeonHeroInfoPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_2;
	}
}
