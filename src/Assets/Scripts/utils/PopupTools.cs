using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// Skill and item tooltips: asking for the skill info popup, and placing a tooltip beside what it tells about.
public static class PopupTools
{
	public static void DispatchShowSkillInfo(SKillBaseInfoType type, int heroId, GameObject target, int offset, bool showArrow)
	{
		Service.Get<SignalManager>().showSkillBaseInfoPopupSignal.Dispatch(new ShowSkillBaseInfoParameter(type, heroId, target, offset, showArrow));
	}

	// Puts the tooltip's widget beside the anchor (side 1: to its right, -1: to its left; it turns to the other side
	// when it would leave the area) and keeps its background (bgWidth x bgHeight) within the area of maxWidth x
	// maxHeight around the tooltip's parent.
	public static void SkillInfoSetWidgetAnchor(UIWidget widget, int bgWidth, int bgHeight, int side, int maxWidth, int maxHeight, GameObject anchor)
	{
		if (widget == null || anchor == null)
		{
			return;
		}
		Transform t = widget.transform;
		t.position = anchor.transform.position;
		Vector3 local = t.localPosition;
		float halfW = maxWidth / 2f;
		float halfH = maxHeight / 2f;
		float x = local.x + side * bgWidth / 2f;
		if (x + bgWidth / 2f > halfW || x - bgWidth / 2f < -halfW)
		{
			x = local.x - side * bgWidth / 2f;
		}
		x = Mathf.Clamp(x, -halfW + bgWidth / 2f, Mathf.Max(-halfW + bgWidth / 2f, halfW - bgWidth / 2f));
		float y = Mathf.Clamp(local.y, -halfH + bgHeight / 2f, Mathf.Max(-halfH + bgHeight / 2f, halfH - bgHeight / 2f));
		t.localPosition = new Vector3(x, y, local.z);
	}
}
