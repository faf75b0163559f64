// Stand-in for StrangeIoC: commands bound to signals (values injected by type, sequences, Once, Pooled, Retain/Release/Fail).
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.injector;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.pool.api;
using strange.extensions.signal.impl;

namespace strange.extensions.command.api
{
	public interface ICommandBinding
	{
		ICommandBinding To<T>();
		ICommandBinding InSequence();
		ICommandBinding Once();
		ICommandBinding Pooled();
	}

	public interface ICommandBinder
	{
		ICommandBinding Bind<T>();
	}
}

namespace strange.extensions.command.impl
{
	public class Command : IPoolable
	{
		internal SignalCommandBinder.Run run;
		internal bool executing, finished;

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public bool retain { get; private set; }
		public bool cancelled { get; private set; }

		public virtual void Execute()
		{
		}

		public void Retain()
		{
			if (!finished) retain = true;
		}

		public void Release()
		{
			retain = false;
			if (!executing && !finished && run != null) run.Done(this);
		}

		public void Fail()
		{
			cancelled = true;
			retain = false;
			if (!executing && !finished && run != null) run.Done(this);
		}

		public void Restore()
		{
			retain = false;
			cancelled = false;
			executing = false;
			finished = false;
			run = null;
		}
	}

	public class CommandBinding : ICommandBinding
	{
		internal readonly Type signalType;
		internal readonly BaseSignal signal;
		internal readonly List<Type> commands = new List<Type>();
		internal bool sequence, once, pooled;
		internal Action<BaseSignal, object[]> listener;

		internal CommandBinding(Type signalType, BaseSignal signal)
		{
			this.signalType = signalType;
			this.signal = signal;
		}

		public ICommandBinding To<T>()
		{
			commands.Add(typeof(T));
			return this;
		}

		public ICommandBinding InSequence() { sequence = true; return this; }
		public ICommandBinding Once() { once = true; return this; }
		public ICommandBinding Pooled() { pooled = true; return this; }
	}

	public class SignalCommandBinder : ICommandBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, CommandBinding> bindings = new Dictionary<Type, CommandBinding>();
		readonly Dictionary<Type, Stack<Command>> pools = new Dictionary<Type, Stack<Command>>();

		public SignalCommandBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public ICommandBinding Bind<T>()
		{
			CommandBinding b;
			if (bindings.TryGetValue(typeof(T), out b)) return b;
			if (!typeof(BaseSignal).IsAssignableFrom(typeof(T)))
				throw new InjectionException("commandBinder.Bind<" + typeof(T).FullName + ">: only signals can be bound to commands.");
			if (injectionBinder.GetBinding<T>() == null) injectionBinder.Bind<T>().ToSingleton();
			var signal = (BaseSignal)injectionBinder.GetInstance(typeof(T));
			b = new CommandBinding(typeof(T), signal);
			b.listener = (s, args) => React(b, args);
			signal.AddCommandListener(b.listener);
			bindings[typeof(T)] = b;
			return b;
		}

		void React(CommandBinding b, object[] args)
		{
			if (b.once)
			{
				b.signal.RemoveCommandListener(b.listener);
				bindings.Remove(b.signalType);
			}
			var extras = new Extras();
			var types = b.signal.GetTypes();
			for (int i = 0; i < types.Count && i < args.Length; i++) extras.Add(types[i], args[i]);
			var run = new Run(this, b, extras);
			if (b.sequence) run.Next();
			else foreach (var t in run.commands) run.Start(t);
		}

		Command Make(Type type, Extras extras, bool pooled)
		{
			Stack<Command> pool;
			if (pooled && pools.TryGetValue(type, out pool) && pool.Count > 0)
			{
				var c = pool.Pop();
				c.Restore();
				injectionBinder.Injector.Inject(c, extras);
				return c;
			}
			if (!typeof(Command).IsAssignableFrom(type))
				throw new InjectionException(type.FullName + " is bound as a command but isn't a Command.");
			return (Command)injectionBinder.Injector.Instantiate(type, extras);
		}

		void Recycle(Command c, bool pooled)
		{
			if (!pooled) return;
			Stack<Command> pool;
			if (!pools.TryGetValue(c.GetType(), out pool)) pools[c.GetType()] = pool = new Stack<Command>();
			pool.Push(c);
		}

		internal sealed class Run
		{
			readonly SignalCommandBinder binder;
			readonly CommandBinding binding;
			readonly Extras extras;
			internal readonly Type[] commands;
			int next;

			internal Run(SignalCommandBinder binder, CommandBinding binding, Extras extras)
			{
				this.binder = binder;
				this.binding = binding;
				this.extras = extras;
				commands = binding.commands.ToArray();
			}

			internal void Next()
			{
				while (next < commands.Length)
				{
					var c = Start(commands[next++]);
					if (!c.finished || c.cancelled) return;
				}
			}

			internal Command Start(Type type)
			{
				var c = binder.Make(type, extras, binding.pooled);
				c.run = this;
				c.executing = true;
				try
				{
					c.Execute();
				}
				catch
				{
					c.executing = false;
					c.finished = true;
					throw;
				}
				c.executing = false;
				if (!c.retain && !c.finished)
				{
					c.finished = true;
					binder.Recycle(c, binding.pooled);
				}
				return c;
			}

			internal void Done(Command c)
			{
				c.finished = true;
				binder.Recycle(c, binding.pooled);
				if (binding.sequence && !c.cancelled) Next();
			}
		}
	}
}
