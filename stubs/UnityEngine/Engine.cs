// Stand-in for the Unity engine (UnityEngine.dll): the frame loop that Unity's player runs (messages, coroutines, destroys, trigger messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;
		public static readonly List<Exception> Exceptions = new List<Exception>();

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Pending> pending = new List<Pending>();
		static readonly List<Collider> touched = new List<Collider>();
		static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();
		static readonly string[] names = { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnDisable", "OnDestroy" };
		const int AWAKE = 0, ONENABLE = 1, START = 2, FIXEDUPDATE = 3, UPDATE = 4, LATEUPDATE = 5, ONDISABLE = 6, ONDESTROY = 7;

		class Pending { public Object obj; public float due; }

		public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }

		public static void Frame()
		{
			Time.Advance();
			foreach (var b in behaviours.ToArray())
			{
				if (b.destroyed || b.started || !Active(b) || !b.go.inScene) continue;
				b.started = true;
				var r = Send(b, START) as IEnumerator;
				if (r != null && !b.destroyed) StartCoroutine(b, r);
			}
			Each(FIXEDUPDATE);
			Triggers();
			Each(UPDATE);
			Step(false);
			Each(LATEUPDATE);
			Step(true);
			foreach (var p in pending.ToArray())
			{
				if (p.due > Time.time) continue;
				pending.Remove(p);
				DestroyNow(p.obj);
			}
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done);
		}

		public static void Reset()
		{
			foreach (var go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); pending.Clear(); touched.Clear(); Exceptions.Clear();
			Time.Reset();
		}

		public static bool IsPlaceholder(GameObject go) { return !Object.IsNull(go) && go.placeholder; }

		static bool Active(MonoBehaviour b) { return b.isEnabled && b.go.activeInHierarchy; }
		static void Each(int msg)
		{
			foreach (var b in behaviours.ToArray())
				if (!b.destroyed && b.started && Active(b)) Send(b, msg);
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> Live()
		{
			objects.RemoveAll(o => o.destroyed);
			return objects.ToArray();
		}

		static MethodInfo[] Messages(Type t)
		{
			MethodInfo[] m;
			if (messages.TryGetValue(t, out m)) return m;
			m = new MethodInfo[names.Length];
			for (int i = 0; i < names.Length; i++) m[i] = FindMethod(t, names[i], 0);
			messages[t] = m;
			return m;
		}
		static MethodInfo FindMethod(Type t, string name, int args)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length == args) return mi;
			return null;
		}
		static object Send(MonoBehaviour b, int msg)
		{
			var m = Messages(b.GetType())[msg];
			return m == null ? null : Call(b, m, null);
		}
		static object Call(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Fail(e.InnerException ?? e); }
			return null;
		}
		internal static void Fail(Exception e)
		{
			if (Exceptions.Count < 1000) Exceptions.Add(e);
			Console.Error.WriteLine("Exception: " + e);
		}
		internal static object CallByName(MonoBehaviour b, string name, object arg)
		{
			// as Unity: a value may go to a method without parameters; no value reaches no method that needs one
			var m = FindMethod(b.GetType(), name, arg == null ? 0 : 1) ?? (arg == null ? null : FindMethod(b.GetType(), name, 0));
			if (m == null) return null;
			return Call(b, m, m.GetParameters().Length == 0 ? null : new object[] { arg });
		}

		// components and activation
		internal static Component Add(GameObject go, Type type, int fillDepth)
		{
			if (Object.IsNull(go)) return null;
			if (type == typeof(Transform)) return go.transform;
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters) return null;
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { c = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type); }
			catch (TargetInvocationException e) { Fail(e.InnerException ?? e); c = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type); }
			c.go = go;
			go.components.Add(c);
			if (fillDepth >= 0) Placeholders.Fill(c, go, fillDepth);
			var b = c as MonoBehaviour;
			if (b != null && go.inScene)
			{
				Track(b);
				if (go.activeInHierarchy) Wake(b);
			}
			return c;
		}
		internal static Component MakeAsked(GameObject go, Type type) { return Add(go, type, 0); }
		internal static GameObject Placeholder(string name, Transform parent)
		{
			var go = new GameObject(name, parent == null || parent.gameObject.inScene);
			go.placeholder = true;
			if (parent != null) go.transform.AttachRaw(parent);
			return go;
		}

		internal static void UnloadScene()
		{
			foreach (var go in Live())
				if (go.inScene && !go.kept && go.transform.parent == null) Object.Destroy(go);
		}

		internal static GameObject Asset(string name)
		{
			var go = new GameObject(name, false);
			go.placeholder = true;
			return go;
		}

		static void Track(MonoBehaviour b) { if (!b.tracked) { b.tracked = true; behaviours.Add(b); } }
		static void Wake(MonoBehaviour b)
		{
			Track(b);
			if (!b.awoken) { b.awoken = true; Send(b, AWAKE); }
			if (b.isEnabled && !b.enabledSent && !b.destroyed && b.go.activeInHierarchy) { b.enabledSent = true; Send(b, ONENABLE); }
		}
		static void Sleep(MonoBehaviour b)
		{
			StopCoroutines(b, c => true);
			if (b.enabledSent) { b.enabledSent = false; Send(b, ONDISABLE); }
		}
		internal static void HierarchyActiveChanged(GameObject go, bool active)
		{
			if (!go.inScene) return;
			foreach (var c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				if (active) Wake(b); else Sleep(b);
			}
			foreach (var ch in go.transform.children.ToArray())
				if (ch.go.selfActive) HierarchyActiveChanged(ch.go, active);
		}
		internal static void Awaken(GameObject go)
		{
			if (!go.inScene) return;
			foreach (var c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null) continue;
				Track(b);
				if (go.activeInHierarchy) Wake(b);
			}
			foreach (var ch in go.transform.children.ToArray()) Awaken(ch.go);
		}
		internal static void EnabledChanged(Behaviour c, bool enabled)
		{
			var b = c as MonoBehaviour;
			if (b == null) return;
			if (enabled) Wake(b);
			else if (b.enabledSent) { b.enabledSent = false; Send(b, ONDISABLE); }
		}

		// physics: only OnTriggerEnter, sent to both sides when a collider made or enabled since the last step overlaps
		// (by bounds) another enabled collider of an active object in the scene
		internal static void Touched(Collider c) { touched.Add(c); }
		static void Triggers()
		{
			if (touched.Count == 0) return;
			var fresh = touched.ToArray();
			touched.Clear();
			var all = new Dictionary<Collider, Bounds>();
			foreach (var go in Live())
				if (go.inScene && go.activeInHierarchy)
					foreach (var c in go.components) { var col = c as Collider; if (col != null && col.enabled && !col.destroyed) all[col] = col.bounds; }
			var done = new HashSet<Collider>();
			foreach (var a in fresh)
			{
				if (!all.ContainsKey(a) || !done.Add(a)) continue;
				foreach (var b in all)
					if (!done.Contains(b.Key) && Overlap(all[a], b.Value))
					{
						a.gameObject.SendMessage("OnTriggerEnter", b.Key);
						b.Key.gameObject.SendMessage("OnTriggerEnter", a);
					}
			}
		}
		static bool Overlap(Bounds a, Bounds b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
		}

		// destroying
		internal static void QueueDestroy(Object obj, float t) { pending.Add(new Pending { obj = obj, due = Time.time + t }); }
		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			var go = obj as GameObject;
			if (go != null)
			{
				go.transform.Detach();
				DestroyTree(go);
				return;
			}
			var c = obj as Component;
			if (c is Transform) return;
			if (c != null)
			{
				DestroyComponent(c);
				c.go.components.Remove(c);
				return;
			}
			obj.destroyed = true;
		}
		static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			foreach (var c in go.components.ToArray()) DestroyComponent(c);
			foreach (var ch in go.transform.children.ToArray()) DestroyTree(ch.go);
		}
		static void DestroyComponent(Component c)
		{
			var b = c as MonoBehaviour;
			if (b != null)
			{
				Sleep(b);
				if (b.awoken) Send(b, ONDESTROY);
			}
			c.destroyed = true;
		}

		// coroutines
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			var c = new Coroutine { owner = owner, root = routine };
			c.stack.Push(routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (var c in coroutines) if (c.owner == owner && !c.done && which(c)) c.done = true;
		}
		static void Step(bool endOfFrame)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (Object.IsNull(c.owner)) { c.done = true; continue; }
				if (c.Ready(endOfFrame)) c.Step();
			}
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal bool done;
		object wait;
		List<Coroutine> waiters;
		int frame;
		float until;

		internal bool Ready(bool endOfFrame)
		{
			if (wait is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (Time.frameCount <= frame) return false;
			if (wait is WaitForSeconds) return Time.time >= until;
			var co = wait as Coroutine;
			if (co != null) return co.done;
			var op = wait as AsyncOperation;
			if (op != null) return op.isDone;
			return true;
		}

		internal void Step()
		{
			while (!done)
			{
				if (stack.Count == 0)
				{
					done = true;
					if (waiters != null) foreach (var w in waiters) if (!w.done && w.wait == this) w.Step();
					return;
				}
				var top = stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Engine.Fail(e); done = true; return; }
				if (!moved) { stack.Pop(); continue; }
				var y = top.Current;
				var inner = y as IEnumerator;
				if (inner != null) { stack.Push(inner); continue; }
				wait = y;
				frame = Time.frameCount;
				var co = y as Coroutine;
				if (co != null && !co.done) (co.waiters ?? (co.waiters = new List<Coroutine>())).Add(this);
				var ws = y as WaitForSeconds;
				if (ws != null) until = Time.time + ws.seconds;
				if (y is WaitForEndOfFrame) frame = -1;
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; } = true;
		public float progress { get { return isDone ? 1f : 0f; } }
	}

	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; } = Engine.FrameTime;
		public static float unscaledDeltaTime { get; private set; } = Engine.FrameTime;
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void Advance()
		{
			frameCount++;
			unscaledDeltaTime = Engine.FrameTime;
			deltaTime = Engine.FrameTime * scale;
			time += deltaTime;
		}
		internal static void Reset() { scale = 1f; deltaTime = unscaledDeltaTime = Engine.FrameTime; time = 0f; frameCount = 0; }
	}
}
