// Stand-in for the NGUI UI plug-in: UIPanel, UIRoot, scroll views, SpringPanel, UIWrapContent and UIFollowTarget.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public int depth;
	public int startingRenderQueue = 3000;
	Vector2 mClipOffset;

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset.x == value.x && mClipOffset.y == value.y) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	// The visible area: the screen, centred on the clip offset, in the panel's own space.
	public Vector3[] localCorners
	{
		get
		{
			float hw = Screen.width * 0.5f, hh = Screen.height * 0.5f;
			float x0 = mClipOffset.x - hw, x1 = mClipOffset.x + hw, y0 = mClipOffset.y - hh, y1 = mClipOffset.y + hh;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
			return c;
		}
	}

	public static UIPanel Find(Transform trans, bool createIfMissing)
	{
		if (trans == null) return null;
		UIPanel p = NGUITools.FindInParents<UIPanel>(trans);
		if (p == null && createIfMissing) p = trans.gameObject.AddComponent<UIPanel>();
		return p;
	}
}

public class UIRoot : MonoBehaviour
{
	public int activeHeight = 720;
}

public class UIScrollView : MonoBehaviour
{
	Vector3 mStartPos;
	bool mHasStart;

	void Awake() { Remember(); }

	void Remember()
	{
		if (mHasStart) return;
		mStartPos = transform.localPosition;
		mHasStart = true;
	}

	public void ResetPosition()
	{
		Remember();
		UIPanel panel = GetComponent<UIPanel>();
		Vector3 delta = transform.localPosition - mStartPos;
		transform.localPosition = mStartPos;
		if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x + delta.x, panel.clipOffset.y + delta.y);
	}

	public void Press(bool pressed) { Remember(); }
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	// Moves the panel to its target at once, shifting the clip offset the other way as NGUI's spring does.
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		Vector3 before = go.transform.localPosition;
		go.transform.localPosition = pos;
		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector3 d = pos - before;
			panel.clipOffset = new Vector2(panel.clipOffset.x - d.x, panel.clipOffset.y - d.y);
		}
		return sp;
	}
}

public enum UpdateItemPivot { TOP, BOTTOM }

public enum LockUpdateItem { NONE, TOP, BOTTOM }

// Keeps a few rows under a clipped panel and moves the one that leaves the view to the other end.
public class UIWrapContent : MonoBehaviour
{
	public int itemSize = 100;
	public Transform anchor;
	public LockUpdateItem lockUpdateItem = LockUpdateItem.NONE;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected UIScrollView mScroll;
	protected List<Transform> mChildren = new List<Transform>();

	protected virtual void Start()
	{
		SortBasedOnScrollMovement();
		WrapContent();
		if (mPanel != null)
		{
			mPanel.onClipMove -= OnMove;
			mPanel.onClipMove += OnMove;
		}
	}

	void OnMove(UIPanel panel) { WrapContent(); }

	public bool CacheScrollView()
	{
		mTrans = transform;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
		return mScroll != null;
	}

	public void SortBasedOnScrollMovement()
	{
		if (!CacheScrollView()) { mTrans = transform; }
		mChildren.Clear();
		for (int i = 0; i < mTrans.childCount; i++) mChildren.Add(mTrans.GetChild(i));
		ResetChildPositions();
	}

	public void ResetChildPositions()
	{
		for (int i = 0; i < mChildren.Count; i++)
			mChildren[i].localPosition = new Vector3(0f, -i * itemSize, 0f);
	}

	// Vertical wrap: rows further than half the ring from the panel's centre jump to the other end.
	public void WrapContent()
	{
		if (mPanel == null || mChildren.Count == 0) return;
		float ext = itemSize * mChildren.Count * 0.5f;
		Vector3[] c = mPanel.worldCorners;
		for (int i = 0; i < 4; i++) c[i] = mTrans.InverseTransformPoint(c[i]);
		float centerY = (c[0].y + c[1].y) * 0.5f;
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			float d = t.localPosition.y - centerY;
			if (d < -ext && CheckUpdateItem(i, UpdateItemPivot.TOP))
			{
				t.localPosition = t.localPosition + new Vector3(0f, ext * 2f, 0f);
				UpdateItem(t, i, UpdateItemPivot.TOP);
			}
			else if (d > ext && CheckUpdateItem(i, UpdateItemPivot.BOTTOM))
			{
				t.localPosition = t.localPosition - new Vector3(0f, ext * 2f, 0f);
				UpdateItem(t, i, UpdateItemPivot.BOTTOM);
			}
		}
	}

	protected virtual bool CheckUpdateItem(int index, UpdateItemPivot pivot) { return true; }

	protected virtual void UpdateItem(Transform item, int index, UpdateItemPivot pivot) { }
}

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;
	public bool disableAffectVisible = true;

	void Start()
	{
		if (target != null && gameCamera == null) gameCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
	}

	void LateUpdate()
	{
		if (target == null || gameCamera == null || uiCamera == null) return;
		Vector3 vp = gameCamera.WorldToViewportPoint(target.position);
		transform.position = uiCamera.ViewportToWorldPoint(vp);
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), 0f);
	}
}
