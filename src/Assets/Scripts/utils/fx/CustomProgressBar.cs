using UnityEngine;

// A bar with its count ("3/10"): the foreground's fill follows the current value against the maximum.
public class CustomProgressBar : MonoBehaviour
{
	public UISprite foreground;
	public UILabel label;
	private int curValue;
	private int maxValue = 1;

	public void SetMaxValue(int maxValue)
	{
		this.maxValue = maxValue;
		Refresh();
	}

	public void SetCurValue(int curValue)
	{
		this.curValue = curValue;
		Refresh();
	}

	private void Refresh()
	{
		if (foreground != null)
		{
			foreground.fillAmount = maxValue > 0 ? Mathf.Clamp01((float)curValue / maxValue) : 0f;
		}
		if (label != null)
		{
			label.text = curValue + "/" + maxValue;
		}
	}
}
