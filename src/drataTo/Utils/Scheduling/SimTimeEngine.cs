using System.Collections.Generic;
using UnityEngine;

namespace drataTo.Utils.Scheduling
{
	// Once made, it registers itself as a service and calls its observers every frame
	// with the frame's time in milliseconds.
	public class SimTimeEngine
	{
		readonly List<ISimTimeObserver> observers = new List<ISimTimeObserver>();
		float pendingMilliseconds;

		public SimTimeEngine()
		{
			GameObject go = new GameObject("SimTimeEngine");
			Object.DontDestroyOnLoad(go);
			go.AddComponent<SimTimeEngineBehaviour>().engine = this;
			global::drataTo.Utils.Core.Service.Set<SimTimeEngine>(this);
		}

		public void RegisterSimTimeObserver(ISimTimeObserver observer)
		{
			if (!observers.Contains(observer))
			{
				observers.Add(observer);
			}
		}

		internal void Advance(float seconds)
		{
			pendingMilliseconds += seconds * 1000f;
			uint dt = (uint)pendingMilliseconds;
			if (dt == 0)
			{
				return;
			}
			pendingMilliseconds -= dt;
			foreach (ISimTimeObserver observer in observers.ToArray())
			{
				observer.OnSimTime(dt);
			}
		}
	}

	public class SimTimeEngineBehaviour : MonoBehaviour
	{
		internal SimTimeEngine engine;

		void Update()
		{
			engine.Advance(Time.deltaTime);
		}
	}
}
