// Stand-in for the Unity engine (UnityEngine.dll): rendering, animation, particles, audio and colliders; they draw and simulate nothing (colliders keep their bounds for the frame loop's trigger messages), properties keep their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		internal static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Placeholders.NewBlank(type, type.Name); }
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}

	public class Renderer : Component
	{
		Material[] mats = { new Material() };
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
		public Bounds bounds { get; set; }
		public bool useLightProbes { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones { get; set; } = new Transform[0];
		public Mesh sharedMesh { get; set; }
		public Transform rootBone { get; set; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { if (source != null) foreach (var kv in source.props) props[kv.Key] = kv.Value; }
		public Color color { get { object v; return props.TryGetValue("_Color", out v) ? (Color)v : Color.white; } set { props["_Color"] = value; } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public int renderQueue { get; set; }
		public bool HasProperty(string name) { return props.ContainsKey(name); }
		public void SetFloat(string name, float v) { props[name] = v; }
		public void SetColor(string name, Color v) { props[name] = v; }
		public void SetTexture(string name, Texture v) { props[name] = v; }
		public Texture GetTexture(string name) { object v; return props.TryGetValue(name, out v) ? v as Texture : null; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}
	public class Texture2D : Texture
	{
		internal Texture2D() { width = height = 2; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public byte[] EncodeToPNG() { return new byte[0]; }
	}
	public enum TextureFormat { ARGB32 = 5 }
	public enum RenderTextureFormat { ARGB32 = 0 }
	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
	}
	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; } = new Mesh();
	}

	// An orthographic camera looking down its forward axis; the viewport is 2*orthographicSize high.
	public class Camera : Behaviour
	{
		static Camera mainCam;
		public static Camera main
		{
			get
			{
				if (!IsNull(mainCam) && mainCam.go.activeInHierarchy && mainCam.go.tag == "MainCamera") return mainCam;
				foreach (var go in Engine.Live())
					if (go.inScene && go.tag == "MainCamera" && go.activeInHierarchy) { var c = go.GetComponent<Camera>(); if (c != null) return mainCam = c; }
				return null;
			}
		}
		public static Camera[] allCameras
		{
			get
			{
				var list = new List<Camera>();
				foreach (var go in Engine.Live())
					if (go.inScene && go.activeInHierarchy) foreach (var c in go.GetComponents<Camera>()) if (c.enabled) list.Add(c);
				return list.ToArray();
			}
		}
		public float depth { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public Color backgroundColor { get; set; }
		public int cullingMask { get; set; } = -1;
		public RenderTexture targetTexture { get; set; }
		public void Render() { }
		public float fieldOfView { get; set; } = 60f;
		float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var local = transform.InverseTransformPoint(p);
			float h = orthographicSize * 2f, w = h * aspect;
			return new Vector3(local.x / w + 0.5f, local.y / h + 0.5f, local.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = orthographicSize * 2f, w = h * aspect;
			return transform.TransformPoint(new Vector3((v.x - 0.5f) * w, (v.y - 0.5f) * h, v.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0f)), transform.forward); }
	}

	public class Light : Behaviour { }

	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
	}
	public class AnimationState
	{
		internal AnimationClip clip;
		public float speed { get; set; } = 1f;
		public float length { get { return clip.length; } }
	}

	// Keeps its clips and which one was asked to play; with nothing to animate, a clip ends as soon as it starts.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState State(string name)
		{
			AnimationState s;
			if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { clip = new AnimationClip { name = name } };
			return s;
		}
		public AnimationState this[string name] { get { return State(name); } }
		public AnimationClip GetClip(string name) { return State(name).clip; }
		public bool playAutomatically { get; set; }
		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play(string name) { State(name); return true; }
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public AnimationState CrossFadeQueued(string name, float fadeLength) { return State(name); }
		public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode queue) { return State(name); }
		public AnimationState PlayQueued(string name) { return State(name); }
		public void Rewind(string name) { State(name); }
		public void Stop() { }
	}

	[Serializable]
	public class AnimationCurve
	{
		readonly float t0, v0, t1, v1;
		readonly bool ease;
		public AnimationCurve() { } // an empty curve (as a serialized field starts): Evaluate gives 0
		AnimationCurve(float t0, float v0, float t1, float v1, bool ease) { this.t0 = t0; this.v0 = v0; this.t1 = t1; this.v1 = v1; this.ease = ease; }
		public static AnimationCurve Linear(float t0, float v0, float t1, float v1) { return new AnimationCurve(t0, v0, t1, v1, false); }
		public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) { return new AnimationCurve(t0, v0, t1, v1, true); }
		public int length { get { return 2; } }
		public float Evaluate(float t)
		{
			if (t <= t0) return v0;
			if (t >= t1) return v1;
			float u = (t - t0) / (t1 - t0);
			if (ease) u = u * u * (3f - 2f * u);
			return v0 + (v1 - v0) * u;
		}
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
		public void Stop() { }
	}

	public class AudioClip : Object { }
	public class AudioSource : Behaviour { }

	// A collider made or switched on is handed to the frame loop, which sends the trigger messages of its overlaps.
	public class Collider : Component
	{
		bool on = true;
		public Collider() { Engine.Touched(this); }
		public bool enabled { get { return on; } set { if (value && !on) Engine.Touched(this); on = value; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		// the world box that holds the turned and scaled box
		public override Bounds bounds
		{
			get
			{
				Quaternion r = transform.rotation;
				Vector3 s = Vector3.Scale(transform.lossyScale, size) * 0.5f;
				Vector3 x = r * new Vector3(s.x, 0f, 0f), y = r * new Vector3(0f, s.y, 0f), z = r * new Vector3(0f, 0f, s.z);
				var e = new Vector3(Math.Abs(x.x) + Math.Abs(y.x) + Math.Abs(z.x), Math.Abs(x.y) + Math.Abs(y.y) + Math.Abs(z.y), Math.Abs(x.z) + Math.Abs(y.z) + Math.Abs(z.z));
				return new Bounds(transform.TransformPoint(center), e * 2f);
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}
	public struct RaycastHit
	{
		public Vector3 point;
	}
	public struct Plane
	{
		Vector3 normal;
		float distance;
		public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
		public bool Raycast(Ray ray, out float enter)
		{
			float vd = Vector3.Dot(ray.direction, normal), nd = -Vector3.Dot(ray.origin, normal) - distance;
			if (Mathf.Approximately(vd, 0f)) { enter = 0f; return false; }
			enter = nd / vd;
			return enter > 0f;
		}
	}
}
