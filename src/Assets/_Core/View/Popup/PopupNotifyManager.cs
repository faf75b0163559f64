using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.story;

// The queue of notification popups (made by InitDataManager). Check(scene, onFinish) shows, one after another, each
// notification that has something to tell in that scene; each popup gets a ShowPopupNotifyParameter and runs its
// onContinueQueue when closed (the next one shows) or its onBreakQueue when the player leaves for another screen (the
// queue stops there and onFinish is dropped). onFinish runs once the queue is through (at once when nothing is due).
public class PopupNotifyManager
{
	private class Notify
	{
		public SceneType[] scenes;
		public Func<bool> isDue;
		public Action<ShowPopupNotifyParameter> show;
	}

	private readonly List<Notify> notifies = new List<Notify>();
	private readonly List<EventDelegate> waiting = new List<EventDelegate>();
	private bool running;
	private int runId;

	public PopupNotifyManager()
	{
		Service.Set<PopupNotifyManager>(this);

		// the daily check-in: a day's gift received and not yet claimed (the popup lights that day)
		Add(new[] { SceneType.MAIN },
			() => rot.tools.gameEvent.GameEventTool.GetEventInfo(rot.tools.gameEvent.GameEventType.CheckIn) != null && CheckIn != null
				&& CheckIn.claimedGifts.Length < CheckIn.receivedGifts.Length,
			p => Signals.showCheckInPopupSignal.Dispatch(p));
		Add(new[] { SceneType.MAIN },
			() => Service.Get<StoryLineRewardManager>() != null && Service.Get<StoryLineRewardManager>().HasStoryReward(),
			p => Signals.showStoryLineRewardNotyfiSignal.Dispatch(p));
		Add(new[] { SceneType.MAIN },
			() => Service.Get<FreeGemDataManager>() != null && Service.Get<FreeGemDataManager>().IsNotifyHasReward,
			p => Signals.showFreeGemRewardPopupSignal.Dispatch(p));
		Add(new[] { SceneType.MAIN, SceneType.WORLDMAP },
			() => Service.Get<NewEliteDungeonUnlockData>() != null && Service.Get<NewEliteDungeonUnlockData>().GetNewEliteDungeon() > 0,
			p => Signals.showNewEliteDungeonUnlockNotiSignal.Dispatch(p));
	}

	private static SignalManager Signals
	{
		get { return Service.Get<SignalManager>(); }
	}

	private static rot.net.CheckInData CheckIn
	{
		get { return Service.Get<UserData>().eventData == null ? null : Service.Get<UserData>().eventData.checkInData; }
	}

	private void Add(SceneType[] scenes, Func<bool> isDue, Action<ShowPopupNotifyParameter> show)
	{
		Notify n = new Notify();
		n.scenes = scenes;
		n.isDue = isDue;
		n.show = show;
		notifies.Add(n);
	}

	public void Check(SceneType scene, EventDelegate onFinish)
	{
		if (onFinish != null)
		{
			waiting.Add(onFinish);
		}
		if (running)
		{
			return;
		}
		running = true;
		runId++;
		ShowNext(scene, 0, runId);
	}

	private void ShowNext(SceneType scene, int from, int id)
	{
		for (int i = from; i < notifies.Count; i++)
		{
			Notify n = notifies[i];
			if (Array.IndexOf(n.scenes, scene) < 0 || !n.isDue())
			{
				continue;
			}
			int next = i + 1;
			bool done = false;
			EventDelegate onContinue = new EventDelegate(() =>
			{
				if (!done && id == runId)
				{
					done = true;
					ShowNext(scene, next, id);
				}
			});
			EventDelegate onBreak = new EventDelegate(() =>
			{
				if (!done && id == runId)
				{
					done = true;
					Break();
				}
			});
			n.show(new ShowPopupNotifyParameter(onContinue, onBreak));
			return;
		}
		Finish();
	}

	private void Finish()
	{
		running = false;
		List<EventDelegate> callbacks = new List<EventDelegate>(waiting);
		waiting.Clear();
		for (int i = 0; i < callbacks.Count; i++)
		{
			callbacks[i].Execute();
		}
	}

	private void Break()
	{
		running = false;
		waiting.Clear();
	}
}
