using drataTo.Utils.Core;
using UnityEngine;

// Where a socket gem (by gem id) can be won: the gem's card, and a go-to button for each place the popup lists
// (takenPlaceIds, set on the popup).
public class SocketGemPlacePopup : BasePopup
{
	public GameObject closeBtn;
	public UILabel lbName;
	public UISprite icon;
	public GameObject placeContainer;
	public int[] takenPlaceIds = new int[0];

	private CombineScrollGoToView[] goToViews;

	protected override void Awake()
	{
		base.Awake();
		goToViews = placeContainer.GetComponentsInChildren<CombineScrollGoToView>(true);
		UIEventListener.Get(closeBtn).onClick += Hide;
	}

	public void Show(int gemId)
	{
		NGUITools.SetActive(gameObject, true);
		rot.config.GemStats stats = Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gemId);
		lbName.text = Utils.GetSocketGemName(stats);
		icon.spriteName = Utils.GetSocketGemIcon(stats, icon);
		for (int i = 0; i < goToViews.Length; i++)
		{
			bool used = i < takenPlaceIds.Length;
			NGUITools.SetActive(goToViews[i].gameObject, used);
			if (used)
			{
				goToViews[i].Show(takenPlaceIds[i], null, true);
			}
		}
	}
}
