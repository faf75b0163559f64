/*
 * Positions a tooltip with info and edit buttons over an inventory card and enlarges the card
 * slightly while it is open. Show stores the parameter before Init runs, since every anchor
 * targets parameter.anchor. Closing plays the card's scale tween in reverse. Choosing edit or info
 * snaps the scale back at once and runs the matching callback from the parameter.
 */
using UnityEngine;

public class InventoryCardTooltipPopup : BasePopup
{
    public UIWidget anchor;
	public UIWidget bg;
	public GameObject btn_info;
	public GameObject btn_edit;
	public GameObject btn_close;

	public ShowInventoryCardTooltipParameter parameter;
	
	private TweenScale tweenScale;
	private bool isInit = true;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
		UIEventListener.Get(btn_edit).onClick += Edit;
		UIEventListener.Get(btn_info).onClick += Info;
	}

    protected override void onEnable()
    {
        base.onEnable();
        drataTo.Utils.Core.Service.Get<TutorialManager>().Dispatch(TutorialKey.ON_SHOW_INVENTORY_CARD_TOOLTIP);
    }

    private void Init()
	{
		// Left and right use relative 0.5 of the card, centring the tooltip horizontally; top and
		// bottom use relative 0, the card's bottom edge.
		anchor.leftAnchor.target = parameter.anchor.transform;
		anchor.leftAnchor.absolute = 0;
		anchor.leftAnchor.relative = 0.5f;
		anchor.rightAnchor.target = parameter.anchor.transform;
		anchor.rightAnchor.absolute = 0;
		anchor.rightAnchor.relative = 0.5f;
		anchor.topAnchor.target = parameter.anchor.transform;
		anchor.topAnchor.relative = 0.0f;
		anchor.topAnchor.absolute = 0;
		anchor.bottomAnchor.target = parameter.anchor.transform;
		anchor.bottomAnchor.relative = 0.0f;
		anchor.bottomAnchor.absolute = 0;
		anchor.ResetAndUpdateAnchors();

		// If the tooltip would fall outside the panel vertically, the top anchor moves to the
		// card's top edge plus 137 units.
		bool isVisible = IsVisibleInPanel ();
		if (!isVisible)
		{
			anchor.topAnchor.relative = 1.0f;
			anchor.topAnchor.absolute = 137;
			anchor.ResetAndUpdateAnchors();
		}
		// The card grows to 1.1 in 0.1 s; the tween is kept so it can later be reversed or
		// destroyed.
		tweenScale = TweenScale.Begin (parameter.anchor, 0.1f, new Vector3 (1.1f, 1.1f, 1.1f));
	}

	public void Show(ShowInventoryCardTooltipParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		this.parameter = parameter;
		Init ();
	}

	private void Hide(GameObject o)
	{
		Hide();
		ResetAnchor();
		ResetScale(false);
	}

	private void Edit(GameObject o)
	{
		Hide();
		ResetScale(true);
		parameter.onEdit.Execute ();
	}

	private void Info(GameObject o)
	{
		Hide();
		ResetScale(true);
		parameter.onViewInfo.Execute ();
	}

	private void ResetScale(bool instance)
	{
		if (instance)
		{
			NGUITools.Destroy (tweenScale);
			parameter.anchor.transform.localScale = Vector3.one;
		}
		else
		{
			EventDelegate end = new EventDelegate (() => {
				NGUITools.Destroy (tweenScale);
			});
			// onFinished is cleared so that only the destroy runs when the reverse tween ends.
			tweenScale.onFinished.Clear ();
			tweenScale.onFinished.Add (end);
			tweenScale.PlayReverse ();
		}
	}

	private void ResetAnchor()
	{
	}

	private bool IsVisibleInPanel()
	{
		// Checks two y values, the anchor position and one lower by bg.width, against the panel's
		// bottom corner 0 and top corner 1; if either lies outside, it returns false.
		UIPanel panel = GetComponent<UIPanel> ();
		Vector3[] localCorners = panel.localCorners;
		
		Vector3[] positions = new Vector3[2];
		positions [0] = anchor.transform.localPosition;
		positions [1] = anchor.transform.localPosition - new Vector3 (0, bg.width, 0);

		for (int i = 0; i < positions.Length; i++)
		{
			if (positions[i].y < localCorners[0].y || positions[i].y > localCorners[1].y)
			{
				return false;
			}
		}
		return true;
	}
}
