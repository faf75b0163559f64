/// <summary>
/// Supplies the injected HeroAndItemPopup to the shared hero-and-item mediator base.
/// </summary>
public class HeroAndItemMediator : AbsHeroAndItemMediator
{
	[Inject]
	public HeroAndItemPopup view { get; set; }

	protected override HeroAndItemPopup GetView()
	{
		return view;
	}
}
