/*
 * Paces chat-preview notifications on the SimTimeEngine clock it registers with, and registers
 * itself as a service. Chat, event and item messages, and a periodic tooltip, go into a single
 * pending slot, where a newer message replaces one not yet shown. Server notices skip the slot and
 * are dispatched at once. Each tick shows the pending message when enableNotify allows it. That
 * message becomes curObj, and its type decides how long it stays before the next may show or the
 * preview is hidden. All public entry points do nothing in the login scene.
 */
using UnityEngine;
using drataTo.Utils.Scheduling;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.sea.guild.notify;

public class NotificationSystemManager : drataTo.Utils.Scheduling.ISimTimeObserver
{
	/// <summary>
	/// Elapsed seconds since the last shown message, stored as a negative number. Notify and Reset
	/// set it to 0, and each tick subtracts. A value of -3 means 3 seconds have passed.
	/// </summary>
	private float time = 0;

	/// <summary>
	/// Holds one message waiting to be shown, or null when none is waiting.
	/// </summary>
	private NotifyObject notifyObject;



	private NotifyObject curObj;
	/// <summary>
	/// Seconds left until the next tooltip may be queued. It starts at 0, so the first tooltip
	/// waits only for the 20-second quiet period.
	/// </summary>
	private float tooltipDelay = 0;

	public NotificationSystemManager()
	{
		Service.Get<SimTimeEngine>().RegisterSimTimeObserver(this);
		Service.Set<NotificationSystemManager>(this);
	}

	public void NotifyServer(PublicMessageObject obj)
	{
		// Server notices bypass the pending slot and the timing, and dispatch both the server
		// popup and the chat preview straight away.
		if (obj != null && Service.Get<GameStaticData>().currentScene != SceneType.LOGIN)
		{
			Service.Get<SignalManager>().showServerNotifyPopupSignal.Dispatch(obj.message);
			Service.Get<SignalManager>().showChatPreviewSignal.Dispatch(obj);
		}
	}

	public void NotifyChat(PublicMessageObject publicMessageObject)
	{
		if (publicMessageObject != null && Service.Get<GameStaticData>().currentScene != SceneType.LOGIN)
		{
			NotifyObject notifyObject = new NotifyObject { type = NotifyType.CHAT, publicMessageObject = publicMessageObject };
			SetQueue(notifyObject);
		}
	}

	public void NotifyEvent(PublicMessageObject publicMessageObject)
	{
		if (publicMessageObject != null && Service.Get<GameStaticData>().currentScene != SceneType.LOGIN)
		{
			NotifyObject notifyObject = new NotifyObject { type = NotifyType.EVENT, publicMessageObject = publicMessageObject };
			SetQueue(notifyObject);
		}
	}

	public void NotifyItem(PublicMessageObject publicMessageObject)
	{
		if (publicMessageObject != null && Service.Get<GameStaticData>().currentScene != SceneType.LOGIN)
		{
			NotifyObject notifyObject = new NotifyObject { type = NotifyType.ITEM, publicMessageObject = publicMessageObject };
			SetQueue(notifyObject);
		}
	}

	private void NotifyToolTip()
	{
		if (Service.Get<GameStaticData>().currentScene != SceneType.LOGIN)
		{
			// The tooltip text is localised from the config entry and attached to the user's
			// current NORMAL chat room.
			ToolTipData toolTipData = Service.Get<ConfigManager>().GetToolTipConfig().GetToolTipData();
			PublicMessageObject publicMessageObject = new PublicMessageObject
			{
				publicMessagePreviewType = PublicMessagePreviewType.ENABLE,
				message = Localization.Get(toolTipData.contentLocalize),
				roomName = Service.Get<ChatDataManager>().currentRoom[ChatGroupType.NORMAL]
			};
			NotifyObject notifyObject = new NotifyObject { type = NotifyType.TOOLTIP, publicMessageObject = publicMessageObject };
			SetQueue(notifyObject);
		}
	}



	/// <summary>
	/// Overwrites the pending message, so of several messages arriving between shows, only the last
	/// one is displayed.
	/// </summary>
	void SetQueue(NotifyObject obj)
	{
		GameLog.Log("add queue: " + obj.type, obj);
		notifyObject = obj;
	}

	public void OnSimTime(uint dt)
	{
		// dt is in milliseconds. A dt of 500 moves both counters down by 0.5 seconds.
		time -= dt / 1000f;
		tooltipDelay -= dt / 1000f;
		// Notify runs before the tooltip check. Because it resets time to 0, no tooltip can be
		// queued in the same tick that a message is shown.
		if (notifyObject != null && enableNotify)
			Notify();
		// A tooltip is queued after 20 quiet seconds once the delay has run out. The delay is
		// reset even in the login scene, where nothing is queued.
		if (tooltipDelay <= 0f && time <= 0 - 20)
		{
			NotifyToolTip();
			tooltipDelay = Service.Get<ConfigManager>().GetConstantConfig().tooltipDelay;
		}
		if (curObj != null)
		{
			switch (curObj.type)
			{
				case NotifyType.CHAT:
				case NotifyType.ITEM:
					// A chat or item message stays at least 3 seconds. If something is pending
					// after that, showing is re-enabled. Otherwise the preview is hidden once
					// itemShowTime has passed, and enableNotify stays false until a message
					// arrives.
					if (time <= 0 - 3)
					{
						if (notifyObject == null)
						{
							if (time <= 0 - ScriptableObjectData.notificationDevTool.itemShowTime)
								Service.Get<SignalManager>().hideChatPreviewSignal.Dispatch();

                        }
						else
						{
							enableNotify = true;
						}
					}

					break;
				case NotifyType.TOOLTIP:
				case NotifyType.EVENT:
					// Tooltips and events stay for tooltipShowTime. After that, showing is
					// re-enabled, and the preview is hidden if nothing is pending.
					if (time <= 0 - ScriptableObjectData.notificationDevTool.tooltipShowTime)
					{
						enableNotify = true;
						if (notifyObject == null)
							Service.Get<SignalManager>().hideChatPreviewSignal.Dispatch();
					}

					break;
			}
		}
	}

	void Notify()
	{
		if (notifyObject != null)
		{
			Service.Get<SignalManager>().showChatPreviewSignal.Dispatch(notifyObject.publicMessageObject);

			curObj = notifyObject;
			notifyObject = null;
			// Further messages are blocked until OnSimTime re-enables showing for the current
			// message's type.
			enableNotify = false;
			time = 0f;
		}
	}

	/// <summary>
	/// Restores the start state: nothing pending or shown, and the next pending message can be
	/// shown on the next tick.
	/// </summary>
	public void Reset()
	{
		time = 0f;
		notifyObject = null;
		curObj = null;
		enableNotify = true;
		tooltipDelay = 0f;
	}


	private class NotifyObject
	{
		public PublicMessageObject publicMessageObject;
		public NotifyType type;
	}

	/// <summary>
	/// Gates Notify. Notify clears it when a message is shown, and only OnSimTime and Reset set it
	/// again.
	/// </summary>
	private bool enableNotify = true;
}
