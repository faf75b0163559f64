// Stand-in for the Unity engine (UnityEngine.dll): blank placeholders for prefabs and art that are not in the repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// A component asked of a placeholder GameObject gets blank values in its serialized fields, as if a prefab had set them:
	// GameObject -> a placeholder child, Component -> that component on a placeholder child (filled in turn, to a few levels,
	// never a type already being filled above it; a [HideInInspector] engine object, which a prefab leaves empty, stays null), other engine objects -> a blank instance, arrays and lists -> empty, strings -> "".
	static class Placeholders
	{
		const int MaxDepth = 3;
		static readonly List<Type> filling = new List<Type>();

		internal static void Fill(object target, GameObject owner, int depth)
		{
			var t = target.GetType();
			if (filling.Contains(t) || filling.Count > MaxDepth) return;
			filling.Add(t);
			try
			{
				foreach (var f in SerializedFields(t))
				{
					if (f.GetValue(target) != null) continue;
					if (typeof(Object).IsAssignableFrom(f.FieldType) && f.IsDefined(typeof(HideInInspector), true)) continue;
					var v = Blank(f.FieldType, f.Name, owner, depth);
					if (v != null) f.SetValue(target, v);
				}
			}
			finally { filling.RemoveAt(filling.Count - 1); }
		}

		static object Blank(Type ft, string name, GameObject owner, int depth)
		{
			if (ft == typeof(string)) return "";
			if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
			if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
			if (ft == typeof(GameObject)) return Engine.Placeholder(name, owner.transform);
			if (typeof(Component).IsAssignableFrom(ft))
			{
				if (ft.IsAbstract || ft.ContainsGenericParameters) return null;
				var child = Engine.Placeholder(name, owner.transform);
				return filling.Contains(ft) ? Engine.Add(child, ft, -1) : Engine.Add(child, ft, depth + 1);
			}
			if (typeof(ScriptableObject).IsAssignableFrom(ft))
			{
				if (ft.IsAbstract) return null;
				var so = ScriptableObject.CreateInstance(ft);
				if (so != null) { so.name = name; if (!filling.Contains(ft)) Fill(so, owner, depth + 1); }
				return so;
			}
			if (typeof(Object).IsAssignableFrom(ft)) return NewBlank(ft, name);
			if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute), false) && ft.Assembly != typeof(object).Assembly
				&& !typeof(Delegate).IsAssignableFrom(ft) && !ft.IsAbstract && !filling.Contains(ft))
			{
				object o;
				try { o = Activator.CreateInstance(ft, true); } catch (Exception) { return null; }
				Fill(o, owner, depth + 1);
				return o;
			}
			return null;
		}

		internal static Object NewBlank(Type ft, string name)
		{
			if (ft.IsAbstract || ft.ContainsGenericParameters) return null;
			try
			{
				var o = (Object)Activator.CreateInstance(ft, true);
				o.name = name;
				return o;
			}
			catch (Exception) { return null; }
		}

		static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();
		static readonly Assembly engine = typeof(Object).Assembly;

		// Fields that Unity would serialize: public or [SerializeField], not static, const, readonly or [NonSerialized].
		internal static FieldInfo[] SerializedFields(Type type)
		{
			FieldInfo[] r;
			if (cache.TryGetValue(type, out r)) return r;
			var list = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object) && t.Assembly != engine; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					if (typeof(Delegate).IsAssignableFrom(f.FieldType) || f.FieldType.IsPointer) continue;
					list.Add(f);
				}
			r = list.ToArray();
			cache[type] = r;
			return r;
		}
	}
}
