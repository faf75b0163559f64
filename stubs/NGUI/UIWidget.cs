// Stand-in for the NGUI UI plug-in: UIRect, UIWidget and the widgets (UISprite, UITexture, UILabel), atlases and fonts.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }
		public void Set(Transform target, float relative, int absolute) { this.target = target; this.relative = relative; this.absolute = absolute; }
	}

	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	float mAlpha = 1f;

	public Transform cachedTransform { get { return transform; } }

	public virtual float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public UIRect parent
	{
		get
		{
			Transform p = transform.parent;
			return p != null ? NGUITools.FindInParents<UIRect>(p) : null;
		}
	}

	public bool isAnchored { get { return leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null; } }

	// Corners in world space: bottom-left, top-left, top-right, bottom-right.
	public virtual Vector3[] worldCorners
	{
		get
		{
			Vector3 p = transform.position;
			return new Vector3[] { p, p, p, p };
		}
	}

	public void SetAnchor(GameObject go)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor.Set(t, 0f, 0);
		rightAnchor.Set(t, 1f, 0);
		bottomAnchor.Set(t, 0f, 0);
		topAnchor.Set(t, 1f, 0);
		ResetAndUpdateAnchors();
	}

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor.Set(t, 0f, left);
		rightAnchor.Set(t, 1f, right);
		bottomAnchor.Set(t, 0f, bottom);
		topAnchor.Set(t, 1f, top);
		ResetAndUpdateAnchors();
	}

	public void ResetAndUpdateAnchors() { UpdateAnchors(); }

	public void UpdateAnchors() { if (isAnchored) OnAnchor(); }

	protected virtual void OnAnchor() { }

	protected virtual void OnEnable() { if (updateAnchors == AnchorUpdate.OnEnable) UpdateAnchors(); }

	protected virtual void Start() { if (updateAnchors == AnchorUpdate.OnStart) UpdateAnchors(); }

	protected virtual void Update() { if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors(); }

	// Where an anchor puts a side, in the space of 'space' (null: world).
	protected static float AnchorSide(AnchorPoint a, Transform space, bool horizontal)
	{
		UIRect r = a.target.GetComponent<UIRect>();
		Vector3[] c = r != null ? r.worldCorners : new Vector3[] { a.target.position, a.target.position, a.target.position, a.target.position };
		for (int i = 0; i < 4; i++) if (space != null) c[i] = space.InverseTransformPoint(c[i]);
		float min = horizontal ? c[0].x : c[0].y;
		float max = horizontal ? c[2].x : c[1].y;
		return Mathf.Lerp(min, max, a.relative) + a.absolute;
	}
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	float aspectRatio = 1f;

	Color mColor = Color.white;
	Pivot mPivot = Pivot.Center;
	int mWidth = 100;
	int mHeight = 100;
	int mDepth;
	AspectRatioSource mKeep = AspectRatioSource.Free;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha { get { return mColor.a; } set { Color c = mColor; c.a = Mathf.Clamp01(value); mColor = c; } }

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public AspectRatioSource keepAspectRatio
	{
		get { return mKeep; }
		set
		{
			mKeep = value;
			if (value != AspectRatioSource.Free && mHeight > 0) aspectRatio = (float)mWidth / mHeight;
		}
	}

	public int width
	{
		get { return mWidth; }
		set
		{
			mWidth = Mathf.Max(2, value);
			if (mKeep == AspectRatioSource.BasedOnWidth && aspectRatio > 0f) mHeight = Mathf.Max(2, Mathf.RoundToInt(mWidth / aspectRatio));
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = Mathf.Max(2, value);
			if (mKeep == AspectRatioSource.BasedOnHeight) mWidth = Mathf.Max(2, Mathf.RoundToInt(mHeight * aspectRatio));
		}
	}

	// Where the pivot sits inside the rectangle: (0,0) bottom-left, (1,1) top-right.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	public Vector3[] localCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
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

	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
	}

	protected override void OnAnchor()
	{
		Transform space = transform.parent;
		Vector2 po = pivotOffset;
		Vector3 pos = transform.localPosition;
		float lt = pos.x - po.x * mWidth, rt = lt + mWidth, bt = pos.y - po.y * mHeight, tp = bt + mHeight;
		bool l = leftAnchor.target != null, r = rightAnchor.target != null, b = bottomAnchor.target != null, t = topAnchor.target != null;
		if (l) lt = AnchorSide(leftAnchor, space, true);
		if (r) rt = AnchorSide(rightAnchor, space, true);
		if (l && !r) rt = lt + mWidth;
		if (r && !l) lt = rt - mWidth;
		if (b) bt = AnchorSide(bottomAnchor, space, false);
		if (t) tp = AnchorSide(topAnchor, space, false);
		if (b && !t) tp = bt + mHeight;
		if (t && !b) bt = tp - mHeight;
		mWidth = Mathf.Max(2, Mathf.RoundToInt(rt - lt));
		mHeight = Mathf.Max(2, Mathf.RoundToInt(tp - bt));
		transform.localPosition = new Vector3(lt + po.x * mWidth, bt + po.y * mHeight, pos.z);
	}
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }

	public Type type = Type.Simple;
	float mFill = 1f;

	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sp == null || type == Type.Sliced || type == Type.Tiled) return;
		width = sp.width + sp.paddingLeft + sp.paddingRight;
		height = sp.height + sp.paddingTop + sp.paddingBottom;
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Material material;

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}

public class UILabel : UIWidget
{
	public int fontSize = 16;
	public int spacingY;
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
	public int paddingLeft, paddingRight, paddingTop, paddingBottom;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name) || spriteList == null) return null;
		for (int i = 0; i < spriteList.Count; i++)
			if (spriteList[i] != null && spriteList[i].name == name) return spriteList[i];
		return null;
	}

	public void MarkSpriteListAsChanged() { }

	public void MarkAsChanged() { }
}

public class UIFont : MonoBehaviour
{
	public UIFont replacement;
}
