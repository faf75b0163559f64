using UnityEngine;

// The amount picker of a purchase popup: minus and plus buttons move the amount by one, the step buttons by the
// parameter's step, always between its min and max; each change is reported through OnChangeValue.
public class BoughtItemPanel : MonoBehaviour
{
	public delegate void OnChangeValue(int value);

	public UILabel lb_value;
	public UIButton btn_minus;
	public UIButton btn_plus;
	public UIButton btn_minusStep;
	public UIButton btn_plusStep;

	private SetupBoughtPanelParameter parameter;
	private int value;

	public void Setup(SetupBoughtPanelParameter parameter)
	{
		this.parameter = parameter;
		Listen(btn_minus, -1);
		Listen(btn_plus, 1);
		Listen(btn_minusStep, -parameter.step);
		Listen(btn_plusStep, parameter.step);
		SetValue(parameter.min);
	}

	public void EnableBuy(bool enable)
	{
		UIButton[] buttons = { btn_minus, btn_plus, btn_minusStep, btn_plusStep };
		for (int i = 0; i < buttons.Length; i++) {
			if (buttons[i] != null) {
				buttons[i].isEnabled = enable;
			}
		}
	}

	private void Listen(UIButton button, int delta)
	{
		if (button == null) {
			return;
		}
		UIEventListener.Get(button.gameObject).onClick = delegate(GameObject o) {
			if (button.isEnabled) {
				SetValue(value + delta);
			}
		};
	}

	private void SetValue(int newValue)
	{
		int max = Mathf.Max(parameter.min, parameter.max);
		value = Mathf.Clamp(newValue, parameter.min, max);
		if (lb_value != null) {
			lb_value.text = value.ToString();
		}
		if (parameter.onChangeValue != null) {
			parameter.onChangeValue(value);
		}
	}
}
