/*
 * Shows the hero disassemble success popup on the UI_2 camera. It passes the injected
 * HeroDisassembleSuccessParameter, which is declared below. That parameter is a plain holder of
 * three ints.
 */
using strange.extensions.command.impl;

public class ShowHeroDisassembleSuccessPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public HeroDisassembleSuccessParameter parameter { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroDisassembleSuccessPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroDisassembleSuccessPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_2;
	}
}

/// <summary>
/// The constructor copies its three arguments into public fields in declaration order, and callers
/// can still change those fields after construction.
/// </summary>
public class HeroDisassembleSuccessParameter
{
    public int heroConfigId;
    public int scrollId;
    public int amount;

    public HeroDisassembleSuccessParameter(int heroConfigId, int scrollId, int amount)
    {
        this.heroConfigId = heroConfigId;
        this.scrollId = scrollId;
        this.amount = amount;
    }
}
