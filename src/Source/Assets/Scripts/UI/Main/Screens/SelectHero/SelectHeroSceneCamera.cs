/*
 * Moves the hero selection camera between a wide view and four zoomed stops. ZoomIn and ZoomOut
 * load the FOV, position and rotation tween components on this object and start them as group 1
 * through the UIPlayTween on this object, with the field of view picked by screen aspect ratio.
 * While zoomed, OnDragEnd snaps to the nearest stop in the last drag direction using group 2
 * tweens and dispatches that stop's index.
 */
using strange.extensions.mediation.impl;
using rot.main.data;
using rot.main.datamanager;
using rot.utils;
using drataTo.Utils.Core;
using UnityEngine;
using System.Collections.Generic;

public class SelectHeroSceneCamera : MonoBehaviour
{
	private const float CONVERT_POINT = 100;
	private const float FIELD_OF_VIEW_ZOOM = 50;
	
	/// <summary>
	/// Zoom stops ordered by falling x; entry i pairs with CAMERA_ZOOM_ROTATION_Y[i], so both
	/// arrays must keep the same length and order.
	/// </summary>
	private readonly Vector3[] CAMERA_ZOOM_POSTION = new Vector3[]{
		new Vector3(-.17f, 0.205f, 1.03f), //part 1
		new Vector3(-.4f, 0.205f, .967f),  //part 2
		new Vector3(-1.05f, 0.205f, 1.007f),//part 3
		new Vector3(-1.67f, 0.205f, .956f), //part 4
	};
	private readonly float[] CAMERA_ZOOM_ROTATION_Y = new float[]{
		-171.46f,
		-156.4f,
		-164.56f,
		-172.2f,
	};

	private UIPlayTween playTween;
	private bool rotateAround;
	/// <summary>
	/// Keyed by width/height ratio; element 0 is the unzoomed field of view used by Start and
	/// ZoomOut, element 1 the zoomed one used by ZoomIn.
	/// </summary>
	private Dictionary<float, float[]> perCamSizes = new Dictionary<float, float[]>() ;
	public SelectHeroDrag drag;
	private bool inZoomState;
	
	private int direction = -1;

	void Awake ()
	{
		playTween = GetComponent<UIPlayTween>();
		perCamSizes [(float)4 / 3] = new float[2]{ 63.45082f, FIELD_OF_VIEW_ZOOM};
		perCamSizes [(float)16 / 9] = new float[2]{ 63.45082f, 38};
		perCamSizes[(float)17 / 10] = new float[2]{ 63.45082f, 38};
		perCamSizes[(float)5 / 3] = new float[2]{ 63.45082f, 41};
		perCamSizes[(float)16 / 10] = new float[2]{ 63.45082f, 38};
		perCamSizes[(float)3 / 2] = new float[2]{ 63.45082f, 44};
	}

	void Start ()
	{
		camera.fieldOfView = GetSize(perCamSizes)[0];
	}

	private float[] GetSize (Dictionary<float, float[]> camSize)
	{
		float currentRatio = (float)Screen.width / (float)Screen.height;

		//default size
		float[] p = new float[2] { 3, 3 };
		// Picks the entry whose key is closest to the current ratio, e.g. 1920x1080 gives 1.778,
		// nearest 16/9, so {63.45082, 38}; the {3, 3} fallback comes back only if no key is within
		// 777, such as with an empty table.
		float minDiff = 777;
		foreach (KeyValuePair<float, float[]> pair in camSize)
		{
			float diff = rot.utils.Tools.Abs(currentRatio - pair.Key);
			if (diff < minDiff)
			{
				minDiff = diff;
				p = pair.Value;
			}
		}
		return p;
	}

	public void ZoomIn (int index)
	{
		inZoomState = true;
		float fromFOV = camera.fieldOfView;
		float toFOV = GetSize(perCamSizes)[1];
		TweenFOV (fromFOV, toFOV);
		
		Vector3 fromPosition = transform.localPosition;
		Vector3 toPosition = CAMERA_ZOOM_POSTION[index];
		TweenPosition(fromPosition, toPosition, .5f, 1);


		TweenRotation (transform.localEulerAngles.y, CAMERA_ZOOM_ROTATION_Y[index], .5f, 1);
		playTween.tweenGroup = 1;
		playTween.Play(true);
	}

	public void ZoomOut ()
	{
		inZoomState = false;
		
		float fromFOV = camera.fieldOfView;
		float toFOV = GetSize(perCamSizes)[0];
	
		Vector3 fromPosition = transform.localPosition;
		Vector3 toPosition = new Vector3(-.842f, .651f, 1.606f);
		TweenFOV (fromFOV, toFOV);
		TweenPosition(fromPosition, toPosition, .5f, 1);
		
		TweenRotation (transform.localEulerAngles.y, -183, .5082621f, 1);
		playTween.tweenGroup = 1;
		playTween.Play(true);
	}

	private void TweenFOV (float from, float to)
	{
		TweenFOV tW = GetComponent<TweenFOV>();
		tW.from = from;
		tW.to = to;
	}

	private void TweenPosition (Vector3 from, Vector3 to, float duration, int group)
	{
		TweenPosition tP = GetComponent<TweenPosition>();
		tP.duration = duration;
		tP.from = from;
		tP.to = to;
		tP.tweenGroup = group;
	}
	
	private void TweenRotation (float fromY, float toY, float duration, int group)
	{
		TweenRotation tRO = GetComponent<TweenRotation>();
		tRO.duration = duration;
		// localEulerAngles.y reads as 0 to 360, so subtracting 360 puts the start in the same
		// negative range as the targets; e.g. 188.54 becomes -171.46.
		tRO.from = new Vector3(transform.localEulerAngles.x, fromY - 360, transform.localEulerAngles.z);
		tRO.to = new Vector3(transform.localEulerAngles.x, toY, transform.localEulerAngles.z);
		tRO.tweenGroup = group;
	}

	void OnDrag (Vector2 delta)
	{
		direction = delta.x < 0 ? -1 : 1;
	}

	void OnDragEnd ()
	{
		// Snapping happens only in the zoomed state; after ZoomOut a drag end does nothing here.
		if (inZoomState)
		{
			int index = FindMearestPositionZoom();

			Vector3 fromPosition = transform.localPosition;
			Vector3 toPosition = CAMERA_ZOOM_POSTION[index];
			TweenPosition(fromPosition, toPosition, .2f, 2);
			TweenRotation(transform.localEulerAngles.y, CAMERA_ZOOM_ROTATION_Y[index], .2f, 2);
			playTween.tweenGroup = 2;
			playTween.Play(true);
			Service.Get<SignalManager>().selectHeroDragEndSignal.Dispatch(index);
		}
	}

	private int FindMearestPositionZoom ()
	{
		float tDiff = 1000;
		// Looks only at stops on the drag side of the current x and keeps the closest. E.g. x =
		// -0.7 with direction -1 picks -1.05 (index 2), with direction 1 picks -0.4 (index 1); if
		// no stop lies on that side, the start value stands: the last index for -1, index 0 for 1.
		int index = direction == -1 ? CAMERA_ZOOM_POSTION.Length - 1 : 0;
		for (int i = 0; i < CAMERA_ZOOM_POSTION.Length; i++)
		{
			float diff = Mathf.Abs(CAMERA_ZOOM_POSTION[i].x - transform.localPosition.x);
			bool isThan = direction == -1
				? CAMERA_ZOOM_POSTION[i].x < transform.localPosition.x
				: CAMERA_ZOOM_POSTION[i].x > transform.localPosition.x;
			if (diff < tDiff && isThan)
			{
				index = i;
				tDiff = diff;
			}
		}
		return index;
	}

	/// <summary>
	/// Scanning from index 0, returns the first stop whose x is below the current x; since x falls
	/// with index this is the nearest stop on that side, or null if none.
	/// </summary>
	private MoveCameraData GetNextPosition ()
	{
		MoveCameraData data = null;
		for (int i = 0; i < CAMERA_ZOOM_POSTION.Length; i++)
		{
			Vector3 pos = CAMERA_ZOOM_POSTION[i];
			if (transform.localPosition.x > pos.x)
			{
				data = new MoveCameraData(CAMERA_ZOOM_POSTION[i], CAMERA_ZOOM_ROTATION_Y[i], i);
				break;
			}
		}
		return data;
	}
	
	/// <summary>
	/// Scans from the last index for the first stop whose x is above the current x, the nearest one
	/// on that side, or null if none.
	/// </summary>
	private MoveCameraData GetPrePosition ()
	{
		MoveCameraData data = null;
		for (int i = CAMERA_ZOOM_POSTION.Length - 1; i >= 0; i--)
		{
			Vector3 pos = CAMERA_ZOOM_POSTION[i];
			if (transform.localPosition.x < pos.x)
			{
				data = new MoveCameraData(CAMERA_ZOOM_POSTION[i], CAMERA_ZOOM_ROTATION_Y[i], i);
				break;
			}
		}
		return data;
	}
	
	private class MoveCameraData
	{
		public Vector3 position;
		public float rotationY;
		public int index;
	
		public MoveCameraData (Vector3 position, float rotationY, int index)
		{
			this.position = position;
			this.rotationY = rotationY;
			this.index = index;
		}
	}
}
