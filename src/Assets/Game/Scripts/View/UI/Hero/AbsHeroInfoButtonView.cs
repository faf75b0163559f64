using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// A button of the hero info popup (enhance, rank up, combine, transcend, equipment) for the hero the popup shows
// (CacheHeroInfoPopup, set by ShowHeroInfoPopupCmd): a tap does the button's work when IsValid, else shows WarningText.
public abstract class AbsHeroInfoButtonView : MonoBehaviour
{
	protected int HeroCollectId
	{
		get { return Service.Get<CacheHeroInfoPopup>().collectID; }
	}

	protected virtual void Awake()
	{
		UIEventListener.Get(gameObject).onClick += OnClick;
	}

	protected virtual void OnEnable()
	{
	}

	protected abstract bool IsValid();

	protected abstract void OnClickSuccess();

	protected abstract string WarningText();

	private void OnClick(GameObject o)
	{
		if (IsValid())
		{
			OnClickSuccess();
		}
		else if (!string.IsNullOrEmpty(WarningText()))
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(WarningText());
		}
	}
}
