using UnityEngine;

// A glow that runs round the border of a widget to point at it (tutorial-like highlights of slots, cards and buttons).
// Setup gives the widget, the seconds one round takes, whether it keeps running, and the padding (a share of the
// widget's width and height) it keeps outside the border.
public class ParticleRunAroundFx : MonoBehaviour
{
	private GameObject target;
	private float roundTime = 1f;
	private bool loop;
	private float paddingX;
	private float paddingY;
	private float elapsed;
	private bool playing;

	public void Setup(GameObject target, float roundTime, bool loop)
	{
		Setup(target, roundTime, loop, 0.025f, 0.05f);
	}

	public void Setup(GameObject target, float roundTime, bool loop, float paddingX, float paddingY)
	{
		this.target = target;
		this.roundTime = roundTime > 0f ? roundTime : 1f;
		this.loop = loop;
		this.paddingX = paddingX;
		this.paddingY = paddingY;
	}

	public void Play()
	{
		elapsed = 0f;
		playing = target != null;
		NGUITools.SetActive(gameObject, playing);
		Move();
	}

	public void Stop()
	{
		playing = false;
		NGUITools.SetActive(gameObject, false);
	}

	void Update()
	{
		if (!playing)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (!loop && elapsed >= roundTime)
		{
			Stop();
			return;
		}
		Move();
	}

	// Places the glow on the border: the round's share done is a share of the rectangle's perimeter, clockwise from
	// the top left corner.
	private void Move()
	{
		if (target == null)
		{
			return;
		}
		UIWidget widget = target.GetComponent<UIWidget>();
		float width = widget != null ? widget.width : 0f;
		float height = widget != null ? widget.height : 0f;
		width += width * paddingX * 2f;
		height += height * paddingY * 2f;
		float perimeter = 2f * (width + height);
		float d = perimeter > 0f ? (elapsed / roundTime % 1f) * perimeter : 0f;
		Vector3 offset;
		if (d < width)
		{
			offset = new Vector3(-width / 2f + d, height / 2f, 0f);
		}
		else if (d < width + height)
		{
			offset = new Vector3(width / 2f, height / 2f - (d - width), 0f);
		}
		else if (d < 2f * width + height)
		{
			offset = new Vector3(width / 2f - (d - width - height), -height / 2f, 0f);
		}
		else
		{
			offset = new Vector3(-width / 2f, -height / 2f + (d - 2f * width - height), 0f);
		}
		transform.position = target.transform.TransformPoint(offset);
	}
}
