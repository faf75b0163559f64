/*
 * Main-screen icon for the hot-time double-resources event, visible only while the remaining time
 * is positive. It hides itself in Awake and then follows HotTimeManager time updates, showing or
 * hiding itself and its aura and setting the gold or hero label. Clicking opens the event popup
 * and then switches it to the gold-buff event.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class MainDoubleResourcesIcon : MonoBehaviour, Observer<HotTimeManager>
{
	public GameObject btn_click; 
	public UILabel lb_time;
	public UITable table;
	public GameObject fx_aura;
	public bool enableClick = true;

	void Awake()
	{
		NGUITools.SetActive(gameObject, false);
		Service.Get<HotTimeManager>().AddObserver(this, UpdateType.TIME.GetHashCode());
		UIEventListener.Get(btn_click).onClick += OnClickObj;
	}

	void OnDestroy()
	{
		Service.Get<HotTimeManager>().RemoveObserver(this);
	}

	void OnEnable()
	{
		Setup();
	}

	void Setup()
	{
		HotTimeManager manager = Service.Get<HotTimeManager>();
		int second = manager.GetEndTimeInSecond();
		CheckActive(second);
		if(second > 0)
		{
			HotTimeDayConfig dayConfig = Service.Get<HotTimeManager>().GetDayHotTimeConfig();
            // Resource type 0 selects the gold-drop text, and any other value selects the
            // hero-drop text.
            string text = (int)dayConfig.GetResoucesType  == 0 ? LocalizationText.HOT_TIME_GOLD_DROP : LocalizationText.HOT_TIME_HERO_DROP;
			lb_time.text = text ;
		}

	}

	public void UpdateObserver(HotTimeManager subcriber, int type)
	{
		if(type == UpdateType.TIME.GetHashCode())
		{
			Setup();
		}
	}

	/// <summary>
	/// Visibility changes only on a change of state. An active icon hides at zero or fewer seconds,
	/// and an inactive one appears above zero. The aura follows when fx_aura is assigned.
	/// </summary>
	void CheckActive(int second)
	{
		if(NGUITools.GetActive(gameObject))
		{
			if(second <= 0)
			{
				NGUITools.SetActive(gameObject, false);
				if(fx_aura != null)
				{
					NGUITools.SetActiveSelf(fx_aura, false);
				}
			}
		}
		else
		{
			if(second > 0)
			{
				NGUITools.SetActive(gameObject, true);
				if(fx_aura != null)
				{
					NGUITools.SetActiveSelf(fx_aura, true);
				}
			}
		}

		if(table)
		{
			table.Reposition();
		}
	}

	void OnClickObj(GameObject o)
	{
		if(enableClick)
		{
			Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
			RotCoroutiner.StartCoroutine(Delay());
		}
	}

	IEnumerator Delay()
	{
		// The popup is fetched from the cache only after the show signal has had a frame to run.
		yield return null;
		EventPopup eventPopup = Service.Get<GameStaticData>().GetCachePopup(typeof(EventPopup)).GetComponent<EventPopup>();
		eventPopup.SetActiveEvent(rot.tools.gameEvent.GameEventType.BuffGold);
	}
}
