using System.Collections;
using UnityEngine;

// The popup that blocks input while a request waits for the server; its spinner shows only after the delay.
public class WaitingResponsePopup : BasePopup
{
	public GameObject spinner;

	private bool waiting;

	public void Show(float delay)
	{
		waiting = true;
		NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(spinner, false);
		StartCoroutine(ShowSpinner(delay));
	}

	public void OnReceiveResponse()
	{
		waiting = false;
		NGUITools.SetActive(spinner, false);
		NGUITools.SetActive(gameObject, false);
	}

	public bool IsWaiting()
	{
		return waiting;
	}

	protected override bool AutoInitAtlas()
	{
		return false;
	}

	private IEnumerator ShowSpinner(float delay)
	{
		yield return new WaitForSeconds(delay);
		if (waiting)
		{
			NGUITools.SetActive(spinner, true);
		}
	}

	// The device back key doesn't close it while the server is still to answer.
	protected override void BackPopup(GameObject o)
	{
	}
}
