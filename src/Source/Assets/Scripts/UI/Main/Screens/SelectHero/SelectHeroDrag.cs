using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// The drag area of the first hero choice: a swipe long enough turns to the next or previous of the heroes and tells
// the scene which one faces the camera now (selectHeroDragEndSignal).
public class SelectHeroDrag : MonoBehaviour
{
	public int heroCount = 4;
	public float swipeLength = 100f;

	private float dragged;
	private int index;

	void OnPress(bool pressed)
	{
		if (pressed)
		{
			dragged = 0f;
			return;
		}
		if (Mathf.Abs(dragged) < swipeLength || heroCount <= 0)
		{
			return;
		}
		index = (index + (dragged > 0f ? heroCount - 1 : 1)) % heroCount;
		Service.Get<SignalManager>().selectHeroDragEndSignal.Dispatch(index);
	}

	void OnDrag(Vector2 delta)
	{
		dragged += delta.x;
	}
}
