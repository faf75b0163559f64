/*
 * Hot-time screen that marks today's day view with a particle effect and shows a countdown to the
 * hot time's start or end. The day views and the effect are set up in Awake. Each enable re-runs
 * the day setup and the countdown, and HotTimeManager time updates re-run the countdown. A button
 * loads the world map scene.
 */
using UnityEngine;
using drataTo.Utils.Core;
using System;
using rot.main.datamanager;

public class HotTimeView : MonoBehaviour, Observer<HotTimeManager>
{
	public UILabel lb_info;
	public UISprite icon_clock;
	public GameObject btn_scenario;
	public GameObject particle_root;

	private DayDoubleResourcesView[] dayDoubleResourcesViews;
	private ParticleRunAroundFx particleRunAroundFx;

	void Awake()
	{
		Service.Get<HotTimeManager>().AddObserver(this, UpdateType.TIME.GetHashCode());
		UIEventListener.Get(btn_scenario).onClick += GoToScenario;

		dayDoubleResourcesViews = GetComponentsInChildren<DayDoubleResourcesView>(true);
		InitParticle();
	}

	void InitParticle()
	{
		particleRunAroundFx = Utils.SpawnParticleRunAroundFx(particle_root);
	}

	void OnDestroy()
	{
		Service.Get<HotTimeManager>().RemoveObserver(this);
	}

	void OnEnable()
	{
		Init();
		CheckTime();
	}

	void Init()
	{
		DateTime now = RotTime.GetCurrentTimeWithTimeZone();
		for(int i =0; i< dayDoubleResourcesViews.Length; i++)
		{
			dayDoubleResourcesViews[i].Init(i);
			// The day view whose index matches today's weekday, as mapped by RotTime.GetInt, gets
			// the circling particle effect.
			if(i == RotTime.GetInt(now.DayOfWeek))
			{
				particleRunAroundFx.Setup(dayDoubleResourcesViews[i].gameObject, 0.6f, true);
				particleRunAroundFx.Play();
			}
		}
	}

	void GoToScenario(GameObject o)
	{
		Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
	}

    void CheckTime()
    {
		HotTimeManager manager = Service.Get<HotTimeManager>();
        // The config offset is in hours and is converted to seconds here. For example, 7 becomes
        // 25200 seconds, which is added to both times.
        int offSetTimeSecond =  Service.Get<ConfigManager>().GetConstantConfig().timeZoneOffset * 3600;
        int startSecond = manager.GetPrepareTimeInSecond() + offSetTimeSecond;
        int endSecond = manager.GetEndTimeInSecond() + offSetTimeSecond;

        NGUITools.SetActive(lb_info.gameObject, startSecond > 0 || endSecond > 0);
        // The clock icon follows the label's state as set above. In the "End" case below, the
        // label is shown but the icon stays hidden.
        NGUITools.SetActive(icon_clock.gameObject, NGUITools.GetActive(lb_info.gameObject));
        if(startSecond > 0)
        {
            SetText(LocalizationText.START_IN, startSecond);
           
        }
        else if(endSecond > 0)
        {
            SetText(LocalizationText.END_IN2, endSecond);
        }
        else
        {
            NGUITools.SetActive(lb_info.gameObject, true);
            lb_info.text = "End";
        }
    }

    void SetText(string format, int second)
    {
        string text = Utils.TimeSecondFormat(second);
        string s = string.Format(format, text);
        // Under a minute, the plain number with the short seconds suffix replaces the formatted
        // time, so 45 seconds shows as 45 plus that suffix. The result is uppercased.
        if(second < 60)
        {
            s = string.Format(format, second + LocalizationText.SECONDS_SHORT);
        }
        lb_info.text = s.ToUpper();
    }

	public void UpdateObserver(HotTimeManager subcriber, int type)
	{
		if(type == UpdateType.TIME.GetHashCode())
		{
			CheckTime();
		}

	}
}
