using System.Collections;
using drataTo.Utils.Core;
using rot.utils;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class FrameworkTests
	{
		int steps;

		IEnumerator CountThreeFrames()
		{
			for (int i = 0; i < 3; i++)
			{
				steps++;
				yield return null;
			}
		}

		[Fact]
		public void RoutineRunnerRegistersItselfAsAServiceAndRunsCoroutinesOnTheContextView()
		{
			Engine.Reset();
			var contextView = new GameObject("context");
			var injectionBinder = new InjectionBinder();
			injectionBinder.Bind<GameObject>().ToValue(contextView).ToName(ContextKeys.CONTEXT_VIEW);
			injectionBinder.Bind<IRoutineRunner>().To<RoutineRunner>().ToSingleton();

			var runner = injectionBinder.GetInstance<IRoutineRunner>();

			Assert.Same(runner, Service.Get<IRoutineRunner>());
			Assert.NotNull(contextView.GetComponent<RoutineRunnerBehaviour>());
			runner.StartCoroutine(CountThreeFrames());
			Engine.Run(5);
			Assert.Equal(3, steps);
		}
	}
}
