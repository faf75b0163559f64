// Stand-in for StrangeIoC: views and mediators; a view that wakes registers with its context, which adds, injects and registers its mediators.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.api
{
	public interface IMediationBinding
	{
		IMediationBinding To<T>();
	}

	public interface IMediationBinder
	{
		IMediationBinding Bind<T>();
	}
}

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour
	{
		internal Context registeredContext;
		internal List<Mediator> mediators;

		public bool registeredWithContext { get; internal set; }

		protected virtual void Awake()
		{
			if (!registeredWithContext) Context.Bubble(this, true, false);
		}

		protected virtual void Start()
		{
			if (!registeredWithContext) Context.Bubble(this, true);
		}

		protected virtual void OnDestroy()
		{
			Context.Bubble(this, false);
		}
	}

	public class Mediator : MonoBehaviour
	{
		public bool hasRegister { get; internal set; }

		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}

	public class MediationBinding : IMediationBinding
	{
		internal readonly Type view;
		internal readonly List<Type> mediators = new List<Type>();

		internal MediationBinding(Type view) { this.view = view; }

		public IMediationBinding To<T>()
		{
			if (!typeof(Mediator).IsAssignableFrom(typeof(T)))
				throw new InjectionException(typeof(T).FullName + " is bound as the mediator of " + view.FullName + " but isn't a Mediator.");
			mediators.Add(typeof(T));
			return this;
		}
	}

	public class MediationBinder : IMediationBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		public MediationBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public IMediationBinding Bind<T>()
		{
			MediationBinding b;
			if (!bindings.TryGetValue(typeof(T), out b)) bindings[typeof(T)] = b = new MediationBinding(typeof(T));
			return b;
		}

		internal void Register(View view, Context context)
		{
			if (view == null || view.registeredWithContext) return;
			view.registeredWithContext = true;
			view.registeredContext = context;
			// as StrangeIoC's injectViewAndChildren: the child views (last to first) before the view's own mediators
			var children = view.GetComponentsInChildren<View>(true);
			for (int i = children.Length - 1; i >= 0; i--)
				if (!children[i].registeredWithContext) Register(children[i], context);
			injectionBinder.Injector.Inject(view, null);
			MediationBinding b;
			if (bindings.TryGetValue(view.GetType(), out b))
			{
				foreach (var type in b.mediators)
				{
					var m = (Mediator)view.gameObject.AddComponent(type);
					if (m == null) continue;
					var extras = new Extras { view = view };
					extras.Add(b.view, view);
					injectionBinder.Injector.Inject(m, extras);
					if (view.mediators == null) view.mediators = new List<Mediator>();
					view.mediators.Add(m);
					m.hasRegister = true;
					m.OnRegister();
				}
			}
		}

		internal void Unregister(View view)
		{
			if (!view.registeredWithContext) return;
			view.registeredWithContext = false;
			view.registeredContext = null;
			var list = view.mediators;
			view.mediators = null;
			if (list == null) return;
			foreach (var m in list)
			{
				if (m.hasRegister)
				{
					m.hasRegister = false;
					m.OnRemove();
				}
				if (m != null) UnityEngine.Object.Destroy(m);
			}
		}
	}
}
