// What the inventory view is doing (GameStaticData.GetCurViewState): showing items, or picking several to sell.
public enum ViewState
{
	NONE,
	MULTI_SELL
}
