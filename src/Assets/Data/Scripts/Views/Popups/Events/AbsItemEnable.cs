using UnityEngine;

// An entry of the events popup's table that shows only while its event (or feature) is on: EventPopup asks
// IsEnableEvent and calls Show or Hide, then lays the table out again.
public abstract class AbsItemEnable : MonoBehaviour
{
	public abstract bool IsEnableEvent();

	public virtual void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	public virtual void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
