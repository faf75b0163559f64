/*
 * Registers itself as the NotifyObserverQueue service on construction. AddQueue runs the action
 * immediately and does not use hashId. Run is a coroutine over the stack stored for an id. It
 * shows the block-input popup and waits the configured delay, then pops and invokes actions
 * last-in first-out, waiting the delay after each. Finally it clears the running flag and hides
 * the popup.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
public class NotifyObserverQueue
{
	bool isRun = false;
	private Dictionary<int, Stack<Action>> dic = new Dictionary<int, Stack<Action>>();

	private Dictionary<int, bool> dicRunning = new Dictionary<int, bool>();

	public NotifyObserverQueue()
	{
		Service.Set<NotifyObserverQueue>(this);
	}

	public void AddQueue(int hashId, Action action)
	{
		action.Invoke ();
	}

	/// <summary>
	/// An id seen for the first time gets a false entry, so the lookup below always finds a key.
	/// </summary>
	private bool IsRunning(int hashId)
	{
		if (!dicRunning.ContainsKey(hashId))
		{
			dicRunning.Add(hashId, false);
		}

		return dicRunning[hashId];
	}

	IEnumerator Run(int hashId)
	{
		dicRunning[hashId] = true;

		// This requires an existing stack for hashId. The dictionary indexer throws if there is
		// none.
		var queue = dic[hashId];

		Service.Get<SignalManager> ().showBlockInputPopupSignal.Dispatch (new EventDelegate());

		float delay = Service.Get<ConfigManager> ().GetConstantConfig ().delayPerNotifyObserverUpdateTeam;
		yield return new WaitForSeconds (delay);

		while (queue.Count > 0) {
			var action =  queue.Pop();
			action.Invoke();
			yield return new WaitForSeconds (delay);
		}

		dicRunning[hashId] = false;
		Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}
}
