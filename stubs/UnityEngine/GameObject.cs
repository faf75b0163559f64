// Stand-in for the Unity engine (UnityEngine.dll): GameObject with its components, active flags and placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool inScene = true;
		internal bool placeholder, kept;
		Transform _transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			Engine.Register(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get
			{
				for (var t = _transform; t != null; t = t.parent) if (!t.go.selfActive) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (selfActive == value || destroyed) return;
			bool before = activeInHierarchy;
			selfActive = value;
			bool after = activeInHierarchy;
			if (before != after) Engine.HierarchyActiveChanged(this, after);
		}

		public Component AddComponent(Type type) { return Engine.Add(this, type, -1); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			if (placeholder) return Engine.MakeAsked(this, type);
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		Component GetComponentInChildren(Type type, bool includeInactive)
		{
			var found = Find(type, includeInactive);
			if (found == null && placeholder) return Engine.MakeAsked(this, type);
			return found;
		}
		Component Find(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return null;
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			foreach (var ch in _transform.children)
			{
				var r = ch.go.Find(type, includeInactive);
				if (r != null) return r;
			}
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (var c in components) if (c is T && !c.destroyed) list.Add((T)(object)c);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Collect(list, includeInactive);
			return list.ToArray();
		}
		void Collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in components) if (c is T && !c.destroyed) list.Add((T)(object)c);
			foreach (var ch in _transform.children) ch.go.Collect(list, includeInactive);
		}
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour) Engine.CallByName((MonoBehaviour)c, methodName, value);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (var go in Engine.Live())
			{
				if (!go.inScene || go.name != first || !go.activeInHierarchy) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				if (slash < 0) return go;
				var t = go.transform.Find(path.Substring(slash + 1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (var go in Engine.Live()) if (go.inScene && go.tag == tag && go.activeInHierarchy) list.Add(go);
			return list.ToArray();
		}
	}
}
