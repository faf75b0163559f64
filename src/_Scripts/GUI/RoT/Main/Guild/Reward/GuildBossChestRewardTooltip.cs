/*
 * A tooltip that lists gift rewards. Show activates the tooltip and fills a fixed set of item
 * views under the table. It then sets the background width to the table's width and places the
 * tooltip near the mouse cursor. The item views are collected once in Awake, so there can be no
 * more visible rewards than there are views. The close button hides the tooltip.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class GuildBossChestRewardTooltip : BasePopup
{
	public UISprite bg;
	public UITable table;
	public UIWidget widget;
	public GameObject btn_close;

	/// <summary>
	/// Holds the reward views found under the table at Awake. Its length caps how many rewards can
	/// be shown, and views without a reward are hidden.
	/// </summary>
	private ReciveGiftItemView[] rewardViews;
	
	protected override void Awake ()
	{
		base.Awake ();
		rewardViews = table.GetComponentsInChildren<ReciveGiftItemView> ();
		UIEventListener.Get (btn_close).onClick += Hide;
	}

	public void Show (List<GiftInfo> rewards)
	{
		NGUITools.SetActive (this.gameObject, true);
		ShowReward (rewards);
		SetBgSize ();
		SetPosition ();
	}
	
	private void ShowReward (List<GiftInfo> rewards)
	{
		for (int i = 0; i < rewardViews.Length; i++) {
			if (i < rewards.Count) {
				rewardViews [i].Show (rewards [i]);
			} else {
				rewardViews [i].Hide ();
			}
		}
		// Repositions after views are shown or hidden so the table lays out only the active ones.
		table.Reposition ();
	}
	
	private void	SetBgSize ()
	{
		int border = 0;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (this.table.transform);

		// With border at 0, the background is exactly as wide as the table's bounds, truncated to
		// an int.
		bg.width = (int)b.size.x + border * 2;
	}
	
	private void SetPosition ()
	{
		Vector3 pos = Input.mousePosition;
		Camera cam = NGUITools.FindCameraForLayer (gameObject.transform.gameObject.layer);

		// Converts the cursor from pixels to viewport coordinates in the 0..1 range, clamping
		// points outside the screen.
		pos.x = Mathf.Clamp01 (pos.x / Screen.width);
		pos.y = Mathf.Clamp01 (pos.y / Screen.height);
		// Keeps the tooltip on screen: x is capped at 1 - adjustment.x and y is raised to at least
		// adjustment.y. For example, with resizer 1 on a 1280x720 screen, pixelSizeAdjustment is
		// 360 and adjustment is (0.28125, 0.5).
		float resizer = cam.orthographicSize / base.transform.lossyScale.y;
		float pixelSizeAdjustment = Screen.height * 0.5f / resizer;
		Vector2 adjustment = new Vector2 (pixelSizeAdjustment / Screen.width, pixelSizeAdjustment / Screen.height);
		pos.x = Mathf.Min (pos.x, 1f - adjustment.x);
		pos.y = Mathf.Max (pos.y, adjustment.y);
		
		widget.transform.position = cam.ViewportToWorldPoint (pos);
		pos = widget.transform.localPosition;
		// Snaps the local position to whole units after converting from world space.
		pos.x = Mathf.Round (pos.x);
		pos.y = Mathf.Round (pos.y);
		widget.transform.localPosition = pos;
	}
}
