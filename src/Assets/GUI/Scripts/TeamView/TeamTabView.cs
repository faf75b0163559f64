using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// A tab of the team view: one team (pupose, as the prefab names it); a tap shows that team.
public class TeamTabView : MonoBehaviour
{
	public Purpose pupose;
	public UISprite bg;
	public UILabel label;
	public Color selectedColor = Color.yellow;
	public Color normalColor = Color.white;

	private void Awake()
	{
		UIEventListener.Get(gameObject).onClick += OnClick;
	}

	public void SetSelected(bool selected)
	{
		if (bg != null)
		{
			bg.spriteName = selected ? "tab_active" : "tab_deactive";
		}
		if (label != null)
		{
			label.color = selected ? selectedColor : normalColor;
		}
	}

	private void OnClick(GameObject o)
	{
		Service.Get<SignalManager>().changeTeamTabSignal.Dispatch(pupose);
	}
}
