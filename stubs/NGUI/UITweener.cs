// Stand-in for the NGUI UI plug-in: UITweener and the tweens, run by the engine stand-in's frame loop; UIPlayTween.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public Style style = Style.Once;
	public AnimationCurve animationCurve;
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mStarted;
	float mWait;
	float mFactor;
	float mDir = 1f;

	float amountPerDelta { get { return (duration > 0f ? 1f / duration : 1000f) * mDir; } }

	// Each frame: waits out the delay, moves the factor by the time passed, applies the value; at the end runs onFinished.
	protected virtual void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mWait = delay;
			delta = 0f;
		}
		if (mWait > 0f)
		{
			mWait -= delta;
			if (mWait > 0f) return;
			delta = -mWait;
			mWait = 0f;
		}
		mFactor += amountPerDelta * delta;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
			else if (mFactor < 0f) mFactor += Mathf.Ceil(-mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mDir = -mDir; }
			else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mDir = -mDir; }
		}
		if (style == Style.Once && (duration <= 0f || (mFactor >= 1f && mDir > 0f) || (mFactor <= 0f && mDir < 0f)))
		{
			mFactor = duration <= 0f ? (mDir > 0f ? 1f : 0f) : Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			Finish();
		}
		else Sample(mFactor, false);
	}

	void Finish()
	{
		UITweener prev = current;
		current = this;
		List<EventDelegate> copy = new List<EventDelegate>(onFinished);
		for (int i = 0; i < copy.Count; i++)
		{
			EventDelegate del = copy[i];
			if (del == null) continue;
			if (del.oneShot) onFinished.Remove(del);
			del.Execute();
		}
		current = prev;
	}

	public void Sample(float factor, bool isFinished)
	{
		float f = Mathf.Clamp01(factor);
		if (animationCurve != null && animationCurve.length > 0) f = animationCurve.Evaluate(f);
		OnUpdate(f, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void Play(bool forward)
	{
		mDir = forward ? 1f : -1f;
		enabled = true;
		Update();
	}

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	// Back to the start of the current direction ('from' when playing forward), without running.
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDir < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

	public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }

	public void ClearOnFinishedEvent() { onFinished.Clear(); }

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.mDir = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}

	protected void EndIfInstant()
	{
		if (duration > 0f) return;
		Sample(1f, true);
		enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition t = Begin<TweenPosition>(go, duration);
		t.from = t.value;
		t.to = pos;
		t.EndIfInstant();
		return t;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale t = Begin<TweenScale>(go, duration);
		t.from = t.value;
		t.to = scale;
		t.EndIfInstant();
		return t;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f, bool isFinished)
	{
		transform.localRotation = Quaternion.Euler(from * (1f - f) + to * f);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	float mOwn = 1f;

	UIRect rect
	{
		get
		{
			UIRect r = GetComponent<UIRect>();
			return r != null ? r : GetComponentInChildren<UIRect>();
		}
	}

	public float value
	{
		get { UIRect r = rect; return r != null ? r.alpha : mOwn; }
		set { UIRect r = rect; if (r != null) r.alpha = value; else mOwn = value; }
	}

	protected override void OnUpdate(float f, bool isFinished) { value = Mathf.Lerp(from, to, f); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
	public bool useSharedMaterial;
	Color mOwn = Color.white;

	public Color value
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) return w.color;
			Material m = material;
			return m != null ? m.color : mOwn;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) { w.color = value; return; }
			Material m = material;
			if (m != null) m.color = value;
			else mOwn = value;
		}
	}

	Material material
	{
		get
		{
			Renderer r = GetComponent<Renderer>();
			if (r == null) return null;
			return useSharedMaterial ? r.sharedMaterial : r.material;
		}
	}

	protected override void OnUpdate(float f, bool isFinished) { value = Color.Lerp(from, to, f); }
}

public class TweenFOV : UITweener
{
	public float from = 45f;
	public float to = 45f;

	protected override void OnUpdate(float f, bool isFinished)
	{
		Camera cam = GetComponent<Camera>();
		if (cam != null) cam.fieldOfView = Mathf.Lerp(from, to, f);
	}
}

// Plays (forward or back) every tween of the chosen group on the target object.
public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public int tweenGroup;
	public bool includeChildren;

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (!go.activeInHierarchy) return;
		UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
		for (int i = 0; i < tweens.Length; i++)
		{
			if (tweens[i].tweenGroup != tweenGroup) continue;
			tweens[i].Play(forward);
		}
	}
}
