// Stand-in for StrangeIoC: contexts (first context, cross-context binder, SignalContext with its StartSignal) and the ContextView.
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	public enum ContextKeys
	{
		CONTEXT_VIEW
	}
}

namespace strange.extensions.context.impl
{
	public class Context
	{
		public static Context firstContext;
		static readonly List<View> waitingViews = new List<View>();
		readonly bool autoStartup;

		public Context(MonoBehaviour view) : this(view, true) { }

		public Context(MonoBehaviour view, bool autoStartup)
		{
			if (firstContext == null) firstContext = this;
			contextView = view == null ? null : view.gameObject;
			var cv = view as ContextView;
			if (cv != null) cv.context = this;
			this.autoStartup = autoStartup;
			if (autoStartup) Start();
		}

		public GameObject contextView { get; private set; }

		public virtual Context Start()
		{
			instantiateCoreComponents();
			addCoreComponents();
			mapBindings();
			postBindings();
			if (autoStartup) Launch();
			return this;
		}

		public virtual void Launch() { }
		protected virtual void instantiateCoreComponents() { }
		protected virtual void addCoreComponents() { }
		protected virtual void mapBindings() { }
		protected virtual void postBindings() { }

		public virtual void OnRemove()
		{
			if (firstContext == this) firstContext = null;
		}

		internal virtual void AddView(View view) { }
		internal virtual void RemoveView(View view) { }

		// A view registers with the context of a ContextView among its parents; with none there, it waits for its Start
		// (fallBack) and takes the first context then (a popup is parented by its maker after its Awake).
		internal static void Bubble(View view, bool add, bool fallBack = true)
		{
			if (!add)
			{
				waitingViews.Remove(view);
				if (view.registeredContext != null) view.registeredContext.RemoveView(view);
				return;
			}
			Context found = null;
			for (var t = view.transform; t != null && found == null; t = t.parent)
				foreach (var cv in t.gameObject.GetComponents<ContextView>())
					if (cv.context != null) { found = cv.context; break; }
			if (found == null && !fallBack && firstContext != null) return;
			if (found == null) found = firstContext;
			if (found != null)
			{
				waitingViews.Remove(view);
				found.AddView(view);
			}
			else if (!waitingViews.Contains(view)) waitingViews.Add(view);
		}

		internal static View[] TakeWaitingViews()
		{
			var a = waitingViews.ToArray();
			waitingViews.Clear();
			return a;
		}
	}

	public class StartSignal : Signal
	{
	}

	public class SignalContext : Context
	{
		internal InjectionBinder crossContextBinder;

		public SignalContext(MonoBehaviour view) : base(view) { }
		public SignalContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup) { }

		public IInjectionBinder injectionBinder { get; set; }
		public ICommandBinder commandBinder { get; set; }
		public IMediationBinder mediationBinder { get; set; }

		protected override void instantiateCoreComponents()
		{
			var first = firstContext as SignalContext;
			crossContextBinder = first != null && first != this && first.crossContextBinder != null ? first.crossContextBinder : new InjectionBinder(null);
			var binder = new InjectionBinder(crossContextBinder);
			injectionBinder = binder;
			commandBinder = new SignalCommandBinder(binder);
			mediationBinder = new MediationBinder(binder);
		}

		protected override void addCoreComponents()
		{
			if (contextView != null) injectionBinder.Bind<GameObject>().ToValue(contextView).ToName(ContextKeys.CONTEXT_VIEW);
			injectionBinder.Bind<ICommandBinder>().ToValue(commandBinder);
			injectionBinder.Bind<IMediationBinder>().ToValue(mediationBinder);
			injectionBinder.Bind<StartSignal>().ToSingleton();
		}

		protected override void postBindings()
		{
			foreach (var v in TakeWaitingViews()) if (v != null) AddView(v);
			if (contextView != null)
				foreach (var v in contextView.GetComponentsInChildren<View>(true)) AddView(v);
		}

		public override void Launch()
		{
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}

		internal override void AddView(View view)
		{
			var binder = mediationBinder as MediationBinder;
			if (binder != null) binder.Register(view, this);
		}

		internal override void RemoveView(View view)
		{
			var binder = mediationBinder as MediationBinder;
			if (binder != null) binder.Unregister(view);
		}
	}

	public class ContextView : MonoBehaviour
	{
		public Context context { get; set; }
		public GameObject obj;

		protected virtual void OnDestroy()
		{
			if (context != null) context.OnRemove();
		}
	}
}
