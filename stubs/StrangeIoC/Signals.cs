// Stand-in for StrangeIoC: signals with 0 to 4 typed values; listeners run in the order they were added, then the bound commands.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	public abstract class BaseSignal
	{
		struct Entry
		{
			public Delegate callback;
			public bool once;
		}

		readonly List<Entry> listeners = new List<Entry>();
		readonly List<Action<BaseSignal, object[]>> commandListeners = new List<Action<BaseSignal, object[]>>();

		protected void Add(Delegate callback, bool once)
		{
			if (callback == null) return;
			foreach (var e in listeners) if (e.callback.Equals(callback)) return;
			listeners.Add(new Entry { callback = callback, once = once });
		}

		protected void Remove(Delegate callback)
		{
			if (callback == null) return;
			int i = listeners.FindIndex(e => e.callback.Equals(callback));
			if (i >= 0) listeners.RemoveAt(i);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public abstract List<Type> GetTypes();

		protected abstract void Call(Delegate callback, object[] args);

		protected void Fire(object[] args)
		{
			if (listeners.Count > 0)
			{
				var now = listeners.ToArray();
				listeners.RemoveAll(e => e.once);
				foreach (var e in now) Call(e.callback, args);
			}
			if (commandListeners.Count > 0)
				foreach (var c in commandListeners.ToArray()) c(this, args);
		}

		internal void AddCommandListener(Action<BaseSignal, object[]> callback) { commandListeners.Add(callback); }
		internal void RemoveCommandListener(Action<BaseSignal, object[]> callback) { commandListeners.Remove(callback); }
	}

	public class Signal : BaseSignal
	{
		public void AddListener(Action callback) { Add(callback, false); }
		public void AddOnce(Action callback) { Add(callback, true); }
		public void RemoveListener(Action callback) { Remove(callback); }
		public void Dispatch() { Fire(new object[0]); }
		public override List<Type> GetTypes() { return new List<Type>(); }
		protected override void Call(Delegate callback, object[] args) { ((Action)callback)(); }
	}

	public class Signal<T> : BaseSignal
	{
		public void AddListener(Action<T> callback) { Add(callback, false); }
		public void AddOnce(Action<T> callback) { Add(callback, true); }
		public void RemoveListener(Action<T> callback) { Remove(callback); }
		public void Dispatch(T a) { Fire(new object[] { a }); }
		public override List<Type> GetTypes() { return new List<Type> { typeof(T) }; }
		protected override void Call(Delegate callback, object[] args) { ((Action<T>)callback)((T)args[0]); }
	}

	public class Signal<T, U> : BaseSignal
	{
		public void AddListener(Action<T, U> callback) { Add(callback, false); }
		public void AddOnce(Action<T, U> callback) { Add(callback, true); }
		public void RemoveListener(Action<T, U> callback) { Remove(callback); }
		public void Dispatch(T a, U b) { Fire(new object[] { a, b }); }
		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U) }; }
		protected override void Call(Delegate callback, object[] args) { ((Action<T, U>)callback)((T)args[0], (U)args[1]); }
	}

	public class Signal<T, U, V> : BaseSignal
	{
		public void AddListener(Action<T, U, V> callback) { Add(callback, false); }
		public void AddOnce(Action<T, U, V> callback) { Add(callback, true); }
		public void RemoveListener(Action<T, U, V> callback) { Remove(callback); }
		public void Dispatch(T a, U b, V c) { Fire(new object[] { a, b, c }); }
		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V) }; }
		protected override void Call(Delegate callback, object[] args) { ((Action<T, U, V>)callback)((T)args[0], (U)args[1], (V)args[2]); }
	}

	public class Signal<T, U, V, W> : BaseSignal
	{
		public void AddListener(Action<T, U, V, W> callback) { Add(callback, false); }
		public void AddOnce(Action<T, U, V, W> callback) { Add(callback, true); }
		public void RemoveListener(Action<T, U, V, W> callback) { Remove(callback); }
		public void Dispatch(T a, U b, V c, W d) { Fire(new object[] { a, b, c, d }); }
		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V), typeof(W) }; }
		protected override void Call(Delegate callback, object[] args) { ((Action<T, U, V, W>)callback)((T)args[0], (U)args[1], (V)args[2], (W)args[3]); }
	}
}
