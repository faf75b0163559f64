// The amount picker of a bought-item panel: the most that can be bought, the least, the step of its big buttons,
// and what to run when the amount changes.
public class SetupBoughtPanelParameter
{
	public int max;
	public int min;
	public int step;
	public BoughtItemPanel.OnChangeValue onChangeValue;

	public SetupBoughtPanelParameter(int max, int min, int step, BoughtItemPanel.OnChangeValue onChangeValue)
	{
		this.max = max;
		this.min = min;
		this.step = step;
		this.onChangeValue = onChangeValue;
	}
}
