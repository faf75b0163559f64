// GameStaticData: the inventory's current view state.
public partial class GameStaticData
{
	private ViewState curViewState = ViewState.NONE;

	public ViewState GetCurViewState()
	{
		return curViewState;
	}

	public void SetCurViewState(ViewState state)
	{
		curViewState = state;
	}
}
