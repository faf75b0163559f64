// Stand-in for the Unity engine (UnityEngine.dll): Instantiate, a deep copy of a GameObject tree and its components' serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	static class Cloner
	{
		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var comp = original as Component;
			var srcGo = comp != null ? comp.gameObject : original as GameObject;
			if (srcGo == null)
			{
				var copy = (Object)Copy(original);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			var root = CopyTree(srcGo, map, true);
			root.name = srcGo.name + "(Clone)";
			if (place) { root.transform.position = position; root.transform.rotation = rotation; }
			foreach (var kv in map)
			{
				var c = kv.Key as Component;
				if (c == null || c is Transform) continue;
				Fields(c, kv.Value, map, 0);
			}
			Engine.Awaken(root);
			return comp != null ? map[comp] : root;
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, bool inScene)
		{
			var go = new GameObject(src.name, inScene);
			go.selfActive = src.selfActive;
			go.placeholder = src.placeholder;
			go.layer = src.layer;
			go.tag = src.tag;
			map[src] = go;
			var st = src.transform;
			map[st] = go.transform;
			go.transform.localPosition = st.localPosition;
			go.transform.localRotation = st.localRotation;
			go.transform.localScale = st.localScale;
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Copy(c);
				n.go = go;
				var b = n as MonoBehaviour;
				if (b != null) { b.awoken = b.started = b.enabledSent = b.tracked = false; b.isEnabled = ((MonoBehaviour)c).isEnabled; }
				go.components.Add(n);
				map[c] = n;
			}
			foreach (var ch in st.children) CopyTree(ch.gameObject, map, inScene).transform.AttachRaw(go.transform);
			return go;
		}

		// A fresh instance with its constructor's values; serialized fields are written afterwards.
		static object Copy(Object o)
		{
			var t = o.GetType();
			object n;
			try { n = Activator.CreateInstance(t, true); }
			catch (Exception) { n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
			if (!(o is Component)) Fields(o, n, null, 0);
			var b = o as Behaviour;
			if (b != null) ((Behaviour)n).isEnabled = b.isEnabled;
			var r = o as Renderer;
			if (r != null) ((Renderer)n).materials = (Material[])r.materials.Clone();
			return n;
		}

		static object Value(object v, Type declared, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			var uo = v as Object;
			if (!ReferenceEquals(uo, null))
			{
				Object m;
				return map != null && map.TryGetValue(uo, out m) ? m : v;
			}
			var t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (depth > 7) return Skip;
			var arr = v as Array;
			if (arr != null && arr.Rank == 1)
			{
				var na = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) { var e = Value(arr.GetValue(i), t.GetElementType(), map, depth + 1); if (e != Skip) na.SetValue(e, i); }
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var nl = (IList)Activator.CreateInstance(t);
				foreach (var e in (IList)v) { var x = Value(e, t.GetGenericArguments()[0], map, depth + 1); nl.Add(x == Skip ? null : x); }
				return nl;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !(v is Delegate))
			{
				object n;
				try { n = Activator.CreateInstance(t, true); }
				catch (Exception) { n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
				Fields(v, n, map, depth + 1);
				return n;
			}
			return Skip;
		}

		static readonly object Skip = new object();

		// Copies what Unity would serialize; other references keep the copy's own constructor value.
		static void Fields(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			foreach (var f in Placeholders.SerializedFields(from.GetType()))
			{
				var v = Value(f.GetValue(from), f.FieldType, map, depth);
				if (v != Skip) f.SetValue(to, v);
			}
		}
	}
}
