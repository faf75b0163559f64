// Stand-in for StrangeIoC: the injection binder (bindings by type and name, values, singletons, cross-context) and the injector.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using strange.extensions.injector.api;

namespace strange.extensions.injector
{
	public class InjectionException : Exception
	{
		public InjectionException(string message) : base(message) { }
	}
}

namespace strange.extensions.injector.api
{
	public enum InjectionBindingScope
	{
		SINGLE_CONTEXT,
		CROSS_CONTEXT
	}

	public interface IInjectionBinding
	{
		IInjectionBinding To<T>();
		IInjectionBinding ToValue(object value);
		IInjectionBinding ToSingleton();
		IInjectionBinding ToName(object name);
		IInjectionBinding CrossContext();
	}

	public interface IInjector
	{
		object Inject(object target);
	}

	public interface IInjectionBinder
	{
		IInjector injector { get; }
		IInjectionBinding Bind<T>();
		IInjectionBinding GetBinding<T>();
		IInjectionBinding GetBinding<T>(object name);
		T GetInstance<T>();
		T GetInstance<T>(object name);
		object GetInstance(Type type);
		object GetInstance(Type type, object name);
		void Unbind<T>();
		void Unbind<T>(object name);
	}
}

namespace strange.extensions.injector.impl
{
	public class InjectionBinding : IInjectionBinding
	{
		readonly InjectionBinder binder;
		internal readonly Type type;
		internal object name;
		internal Type concrete;
		internal object value;
		internal bool hasValue, singleton, cross, injected;
		internal InjectionBinding displaced;

		internal InjectionBinding(InjectionBinder binder, Type type)
		{
			this.binder = binder;
			this.type = type;
			concrete = type;
		}

		public IInjectionBinding To<T>()
		{
			if (!type.IsAssignableFrom(typeof(T)))
				throw new InjectionException("Binding " + type + " can't be bound to " + typeof(T) + ": not assignable.");
			concrete = typeof(T);
			return this;
		}

		public IInjectionBinding ToValue(object v)
		{
			value = v;
			hasValue = true;
			injected = false;
			return this;
		}

		public IInjectionBinding ToSingleton()
		{
			singleton = true;
			return this;
		}

		public IInjectionBinding ToName(object n)
		{
			binder.Rename(this, n);
			return this;
		}

		public IInjectionBinding CrossContext()
		{
			cross = true;
			binder.Share(this);
			return this;
		}

		public override string ToString()
		{
			return "binding " + type.FullName + (name == null ? "" : " named " + name);
		}
	}

	public class InjectionBinder : IInjectionBinder
	{
		readonly Dictionary<(Type, object), InjectionBinding> bindings = new Dictionary<(Type, object), InjectionBinding>();
		readonly InjectionBinder crossBinder;
		readonly Injector inj;

		public InjectionBinder() : this(null) { }

		public InjectionBinder(InjectionBinder crossContextBinder)
		{
			crossBinder = crossContextBinder;
			inj = new Injector(this);
			Bind<IInjectionBinder>().ToValue(this);
		}

		public IInjector injector { get { return inj; } }
		internal Injector Injector { get { return inj; } }

		public IInjectionBinding Bind<T>() { return Bind(typeof(T)); }

		internal IInjectionBinding Bind(Type type)
		{
			var b = new InjectionBinding(this, type);
			var key = (type, (object)null);
			InjectionBinding old;
			bindings.TryGetValue(key, out old);
			b.displaced = old;
			bindings[key] = b;
			return b;
		}

		internal void Rename(InjectionBinding b, object name)
		{
			Take(b);
			if (crossBinder != null && b.cross) crossBinder.Take(b);
			b.name = name;
			bindings[(b.type, name)] = b;
			if (crossBinder != null && b.cross) crossBinder.bindings[(b.type, name)] = b;
		}

		void Take(InjectionBinding b)
		{
			var key = (b.type, b.name);
			InjectionBinding cur;
			if (!bindings.TryGetValue(key, out cur) || cur != b) return;
			if (b.displaced != null) bindings[key] = b.displaced;
			else bindings.Remove(key);
			b.displaced = null;
		}

		internal void Share(InjectionBinding b)
		{
			if (crossBinder != null) crossBinder.bindings[(b.type, b.name)] = b;
		}

		public IInjectionBinding GetBinding<T>() { return GetBinding(typeof(T), null); }
		public IInjectionBinding GetBinding<T>(object name) { return GetBinding(typeof(T), name); }

		internal InjectionBinding GetBinding(Type type, object name)
		{
			InjectionBinding b;
			if (bindings.TryGetValue((type, name), out b)) return b;
			return crossBinder == null ? null : crossBinder.GetBinding(type, name);
		}

		public T GetInstance<T>() { return (T)GetInstance(typeof(T), null); }
		public T GetInstance<T>(object name) { return (T)GetInstance(typeof(T), name); }
		public object GetInstance(Type type) { return GetInstance(type, null); }

		public object GetInstance(Type type, object name)
		{
			var b = GetBinding(type, name);
			if (b == null) throw new InjectionException("No binding for " + type.FullName + (name == null ? "" : " named " + name) + ".");
			return Instance(b);
		}

		internal object Instance(InjectionBinding b)
		{
			if (b.hasValue)
			{
				if (!b.injected)
				{
					b.injected = true;
					if (b.value != null) inj.InjectOnce(b.value);
				}
				return b.value;
			}
			if (!b.singleton) return inj.Instantiate(b.concrete, null);
			var o = inj.Construct(b.concrete, null);
			b.value = o;
			b.hasValue = true;
			b.injected = true;
			inj.Inject(o, null);
			return o;
		}

		public void Unbind<T>() { Unbind(typeof(T), null); }
		public void Unbind<T>(object name) { Unbind(typeof(T), name); }

		internal void Unbind(Type type, object name)
		{
			var key = (type, name);
			InjectionBinding b;
			if (!bindings.TryGetValue(key, out b)) return;
			bindings.Remove(key);
			InjectionBinding shared;
			if (crossBinder != null && crossBinder.bindings.TryGetValue(key, out shared) && shared == b) crossBinder.bindings.Remove(key);
		}
	}

	// Values that one injection hands out by type ahead of the bindings: a signal's dispatched values, a mediated view.
	internal sealed class Extras
	{
		internal readonly List<KeyValuePair<Type, object>> values = new List<KeyValuePair<Type, object>>();
		internal object view;

		internal void Add(Type type, object value) { values.Add(new KeyValuePair<Type, object>(type, value)); }
	}

	public class Injector : IInjector
	{
		sealed class Target
		{
			internal readonly List<KeyValuePair<PropertyInfo, object>> props = new List<KeyValuePair<PropertyInfo, object>>();
			internal readonly List<MethodInfo> post = new List<MethodInfo>();
		}

		static readonly ConcurrentDictionary<Type, Target> targets = new ConcurrentDictionary<Type, Target>();
		static readonly ConditionalWeakTable<object, object> injectedObjects = new ConditionalWeakTable<object, object>();
		readonly InjectionBinder binder;
		int depth;

		internal Injector(InjectionBinder binder) { this.binder = binder; }

		public object Inject(object target) { return Inject(target, null); }

		internal void InjectOnce(object target)
		{
			object seen;
			if (!injectedObjects.TryGetValue(target, out seen)) Inject(target, null);
		}

		internal object Instantiate(Type type, Extras extras)
		{
			return Inject(Construct(type, extras), extras);
		}

		internal object Construct(Type type, Extras extras)
		{
			if (type.IsAbstract || type.IsInterface)
				throw new InjectionException("Can't make an instance of " + type.FullName + ": bind it To<> a concrete type or ToValue.");
			Enter(type);
			try
			{
				var ctors = type.GetConstructors();
				ConstructorInfo pick = null;
				foreach (var c in ctors)
					if (pick == null || c.GetParameters().Length < pick.GetParameters().Length) pick = c;
				if (pick == null) return Activator.CreateInstance(type, true);
				var ps = pick.GetParameters();
				var args = new object[ps.Length];
				var counts = new Dictionary<Type, int>();
				for (int i = 0; i < ps.Length; i++)
					if (!Resolve(ps[i].ParameterType, null, extras, counts, out args[i]))
						throw new InjectionException("No binding for " + ps[i].ParameterType.FullName + ", a constructor parameter of " + type.FullName + ".");
				return Invoke(() => pick.Invoke(args));
			}
			finally
			{
				depth--;
			}
		}

		internal object Inject(object target, Extras extras)
		{
			if (target == null) return null;
			var t = Describe(target.GetType());
			var counts = new Dictionary<Type, int>();
			Enter(target.GetType());
			try
			{
				foreach (var p in t.props)
				{
					object v;
					if (!Resolve(p.Key.PropertyType, p.Value, extras, counts, out v))
						throw new InjectionException("No binding for " + p.Key.PropertyType.FullName + (p.Value == null ? "" : " named " + p.Value)
							+ ", injected into " + target.GetType().FullName + "." + p.Key.Name + ".");
					var setter = p.Key.GetSetMethod(true);
					Invoke(() => setter.Invoke(target, new[] { v }));
				}
			}
			finally
			{
				depth--;
			}
			injectedObjects.AddOrUpdate(target, null);
			foreach (var m in t.post) Invoke(() => m.Invoke(target, null));
			return target;
		}

		void Enter(Type type)
		{
			if (++depth <= 64) return;
			depth--;
			throw new InjectionException("Injection of " + type.FullName + " goes too deep (a cycle of non-singleton bindings?).");
		}

		bool Resolve(Type type, object name, Extras extras, Dictionary<Type, int> counts, out object value)
		{
			if (extras != null && name == null)
			{
				var same = extras.values.FindAll(kv => kv.Key == type);
				if (same.Count > 0)
				{
					int n;
					counts.TryGetValue(type, out n);
					counts[type] = n + 1;
					value = same[Math.Min(n, same.Count - 1)].Value;
					return true;
				}
			}
			var b = binder.GetBinding(type, name);
			if (b != null)
			{
				value = binder.Instance(b);
				return true;
			}
			if (extras != null && name == null)
			{
				foreach (var kv in extras.values)
					if (type.IsAssignableFrom(kv.Key)) { value = kv.Value; return true; }
				if (extras.view != null && type.IsInstanceOfType(extras.view)) { value = extras.view; return true; }
			}
			value = null;
			return false;
		}

		static Target Describe(Type type)
		{
			return targets.GetOrAdd(type, ty =>
			{
				var t = new Target();
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				foreach (var p in ty.GetProperties(flags))
				{
					var a = p.GetCustomAttribute<InjectAttribute>(true);
					if (a != null && p.GetSetMethod(true) != null) t.props.Add(new KeyValuePair<PropertyInfo, object>(p, a.name));
				}
				foreach (var m in ty.GetMethods(flags))
					if (m.GetParameters().Length == 0 && m.GetCustomAttribute<PostConstructAttribute>(true) != null) t.post.Add(m);
				return t;
			});
		}

		static object Invoke(Func<object> call)
		{
			try { return call(); }
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
				throw;
			}
		}
	}
}
