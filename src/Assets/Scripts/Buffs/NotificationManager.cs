/*
 * Queues achievement notifications and shows them one at a time through a notification object that
 * is instantiated from a Resources prefab and parented beside the NGUI camera for its layer.
 * Update drives a state machine every frame. NotReady lasts until that object exists.
 * AvailableToShow dequeues an entry and shows it. IsShowing counts down to the hide moment.
 * IsHiding waits for the countdown to reach zero. The object is only created, and entries only
 * advance normally, while the mode is Infinity or the scene state is End. Outside that, a showing
 * entry is hidden, or re-queued if its object has been destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.systems;


/// <summary>
/// One pending notification: the achievement tab type and the title passed on to the controller
/// when it is shown.
/// </summary>
public class QueueingAchievementNotiData
{
	public AchievementTabType type;
	public string title;

	public QueueingAchievementNotiData(AchievementTabType type, string title)
	{
		this.type = type;
		this.title = title;
	}
}


public class NotificationManager : MonoBehaviour 
{
	/// <summary>
	/// Set by the latest Awake and returned by Get. It is null until some instance has awoken.
	/// </summary>
	static NotificationManager _instance;

	/// <summary>
	/// Entries waiting to be shown, in first-in first-out order, including any entry put back after
	/// its object disappeared.
	/// </summary>
	Queue<QueueingAchievementNotiData> achievementNotiQueue = new Queue<QueueingAchievementNotiData>();
	GameObject achievementNoti;
	AchievementNotiController achievementNotiController;

	/// <summary>
	/// Fallback display length in seconds, used only when no ConfigManager service is registered.
	/// </summary>
	float nextNotificationDelay = 2.2f;
	/// <summary>
	/// Counts down from the full display length. The notification is hidden once this reaches the
	/// hide moment, and the next one may start at zero. With the fallbacks 2.2 and 0.5, an entry is
	/// visible for 1.7 seconds and then hides for 0.5 seconds.
	/// </summary>
	float nextNotificationCountdown;
	float notificationHideMoment = 0.5f;
	/// <summary>
	/// Set as soon as creation starts, so the coroutine is not started again each frame while it
	/// waits for a camera. It is cleared only when the object is found destroyed.
	/// </summary>
	bool isNotificationObjectCreated;


	enum NotificationState
	{
		NotReady,
		AvailableToShow,
		IsShowing,
		IsHiding
	}

	NotificationState curNotiState;
	QueueingAchievementNotiData curShowingAchieve;

	#region Public API

	public static NotificationManager Get()
	{
		return _instance;
	}

	void Awake()
	{
		DontDestroyOnLoad(this);
		_instance = this;
	}

	public void AddAchievementNotification(AchievementTabType type, string title)
	{
		achievementNotiQueue.Enqueue(new QueueingAchievementNotiData(type, title));
		DLog.Log("0101 new notification: " + type + "   " + title);
	}

	#endregion

	void UpdateAchievementNotification()
	{
		// Nothing runs until GameStaticData is registered, because both the creation check and the
		// scene check read it.
		if (Service.Get<GameStaticData>() == null)
			return;

		// Creation needs pending entries, no object already made or in progress, and the same mode
		// or state condition that IsValidSceneToWorkWithNotification tests.
		if (achievementNotiQueue.Count > 0 && !isNotificationObjectCreated)
		{
			if (Service.Get<GameModeData>().CurrentMode == GameMode.Infinity || 
				Service.Get<GameStaticData>().gameCurState == GameSceneState.End)
			{
				StartCoroutine(CreateNotificationObject());
			}
		}

		if (IsValidSceneToWorkWithNotification())
		{
			switch (curNotiState)
			{
			case NotificationState.AvailableToShow:
				if (achievementNotiQueue.Count > 0)
				{
					// The countdown is set before showing, so both the hide moment and the end of
					// the IsHiding state are measured from this full duration.
					nextNotificationCountdown = GetNextNotificationDelay();
					curShowingAchieve = achievementNotiQueue.Dequeue();
					achievementNotiController.ShowAchievementNotification(curShowingAchieve.type, curShowingAchieve.title);
					curNotiState = NotificationState.IsShowing;
				}
				break;
			case NotificationState.IsShowing:
				nextNotificationCountdown -= Time.deltaTime;
				if (nextNotificationCountdown <= GetNotificationHideMoment())
				{
					achievementNotiController.HideAchievementNotification();
					curNotiState = NotificationState.IsHiding;
				}
				break;
			case NotificationState.IsHiding:
				nextNotificationCountdown -= Time.deltaTime;
				if (nextNotificationCountdown <= 0)
				{
					curNotiState = NotificationState.AvailableToShow;
				}
				break;
			}
		}
		else
		{
			// The scene is no longer valid for notifications. An entry in the middle of hiding is
			// left as it is, and only a showing entry is handled here.
			switch (curNotiState)
			{
			case NotificationState.IsShowing:

				// The object still exists: the countdown continues, and the entry is hidden at the
				// usual moment but goes straight to AvailableToShow with no hiding wait.
				if (achievementNoti != null)
				{
					nextNotificationCountdown -= Time.deltaTime;
					if (nextNotificationCountdown <= GetNotificationHideMoment())
					{
						achievementNotiController.HideAchievementNotification();
						curNotiState = NotificationState.AvailableToShow;
					}
				}
				else
				{
					// The object is gone, so the unfinished entry goes to the back of the queue
					// and will show after the ones already waiting.
					achievementNotiQueue.Enqueue(curShowingAchieve);
					curShowingAchieve = null;
					achievementNotiController.HideAchievementNotification();
					curNotiState = NotificationState.AvailableToShow;
				}
				break;
			}

			// Unity's null check is also true for a destroyed object. This lets the next valid
			// frame create a fresh object and start again from NotReady.
			if (achievementNoti == null)
			{
				isNotificationObjectCreated = false;
				curNotiState = NotificationState.NotReady;
			}
		}
	}

	/// <summary>
	/// True only when both the controller and the object are present and the mode is Infinity or
	/// the scene state is End.
	/// </summary>
	public bool IsValidSceneToWorkWithNotification()
	{
		return achievementNotiController != null &&
			achievementNoti != null &&
			(Service.Get<GameModeData>().CurrentMode == GameMode.Infinity ||
			Service.Get<GameStaticData>().gameCurState == GameSceneState.End);
	}

	IEnumerator CreateNotificationObject()
	{
		DLog.Log("111111 start to create noti object");
		isNotificationObjectCreated = true;

		achievementNoti = (GameObject)Instantiate(Resources.Load<GameObject>("Atlases/AchievementNotification"));
		Camera cam = NGUITools.FindCameraForLayer(achievementNoti.layer);
		// Polls every 3 seconds until NGUI finds a camera for the object's layer. It stops if the
		// object is destroyed meanwhile. An exception during a poll ends the coroutine without
		// assigning the controller.
		while (cam == null && achievementNoti != null)
		{
			yield return new WaitForSeconds(3);
			try
			{
				cam = NGUITools.FindCameraForLayer(achievementNoti.layer);
			}
			catch (System.Exception) 
			{
				yield break;
			}
		}

		if (achievementNoti != null)
		{
			// The object is placed under the camera's parent at local origin.
			achievementNoti.transform.parent = cam.transform.parent;
			achievementNoti.transform.localPosition = new Vector3(0f, 0f, 0f);

			achievementNotiController = achievementNoti.GetComponent<AchievementNotiController>();

			// Only NotReady advances here, so a state that was already set is not overwritten.
			if (curNotiState == NotificationState.NotReady)
			{
				curNotiState = NotificationState.AvailableToShow;
			}

			DLog.Log("2222222 finish creating noti object _ " + IsValidSceneToWorkWithNotification());
		}
	}

	void Update () 
	{
		UpdateAchievementNotification();
	}

	/// <summary>
	/// The configured duration is read on each call. The field is used only when ConfigManager is
	/// missing.
	/// </summary>
	float GetNextNotificationDelay()
	{
		if (Service.Get<ConfigManager>() != null)
		{
			return (float)Service.Get<ConfigManager>().GetConstantConfig().achievementNotifyDuration;
		}
		return nextNotificationDelay;
	}

	/// <summary>
	/// Same lookup as the delay, giving the countdown value at which hiding begins.
	/// </summary>
	float GetNotificationHideMoment()
	{
		if (Service.Get<ConfigManager>() != null)
		{
			return (float)Service.Get<ConfigManager>().GetConstantConfig().achievementNotifyHideDurtaion;
		}
		return notificationHideMoment;
	}
}
