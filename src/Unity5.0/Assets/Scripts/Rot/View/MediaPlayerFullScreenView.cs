using System.Collections;
using UnityEngine;

// Plays a video over the whole screen (MediaPlayerCtrl) and runs finishDelegate when it is over; a tap skips it.
// The video player's stand-in plays nothing, so the video is over at once.
public class MediaPlayerFullScreenView : MonoBehaviour
{
	public MediaPlayerCtrl player;
	public GameObject skipBtn;

	private EventDelegate finishDelegate;

	void Awake()
	{
		if (skipBtn != null)
		{
			UIEventListener.Get(skipBtn).onClick += Skip;
		}
	}

	public void Play(string moviePath, EventDelegate finishDelegate)
	{
		this.finishDelegate = finishDelegate;
		gameObject.SetActive(true);
		if (player == null)
		{
			player = GetComponent<MediaPlayerCtrl>();
		}
		player.Load(moviePath);
		StartCoroutine(WaitEnd());
	}

	private IEnumerator WaitEnd()
	{
		yield return null;
		Finish();
	}

	void Skip(GameObject o)
	{
		Finish();
	}

	private void Finish()
	{
		StopAllCoroutines();
		if (finishDelegate == null)
		{
			return;
		}
		EventDelegate finish = finishDelegate;
		finishDelegate = null;
		ObjectPool.Recycle(gameObject);
		finish.Execute();
	}
}
