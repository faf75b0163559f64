using rot.command;
using rot.main.signals;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class CommandBindingTests
	{
		[Fact]
		public void PauseSignalRunsItsCommandWithTheDispatchedValue()
		{
			var injectionBinder = new InjectionBinder();
			var commandBinder = new SignalCommandBinder(injectionBinder);
			commandBinder.Bind<PauseGameTimeSignal>().To<PauseGameTimeCmd>();
			var signal = injectionBinder.GetInstance<PauseGameTimeSignal>();

			signal.Dispatch(true);
			Assert.Equal(0f, Time.timeScale);
			signal.Dispatch(false);
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
