using Artemis;
using UnityEngine;

namespace rot.main.logic
{
	// Runs the entity world that SubscribeUpdate hands it, once a frame: its update loop with the frame's time, then its
	// draw loop. Unsubcribe pauses it (the world stays), Subcribe resumes it, UnSubscribeUpdate lets the world go.
	public class FrameTimeSubscriber
	{
		private EntityWorld world;
		private bool subscribed;
		private FrameTimeBehaviour behaviour;

		public void SubscribeUpdate(EntityWorld world)
		{
			this.world = world;
			Subcribe();
		}

		public void UnSubscribeUpdate()
		{
			Unsubcribe();
			world = null;
		}

		public void Subcribe()
		{
			subscribed = true;
			if (behaviour == null)
			{
				GameObject go = new GameObject("FrameTimeSubscriber");
				Object.DontDestroyOnLoad(go);
				behaviour = go.AddComponent<FrameTimeBehaviour>();
				behaviour.subscriber = this;
			}
		}

		public void Unsubcribe()
		{
			subscribed = false;
		}

		internal void OnFrame(float deltaTime)
		{
			if (!subscribed || world == null)
			{
				return;
			}
			world.Update(deltaTime);
			world.Draw();
		}
	}

	public class FrameTimeBehaviour : MonoBehaviour
	{
		internal FrameTimeSubscriber subscriber;

		void Update()
		{
			if (subscriber != null)
			{
				subscriber.OnFrame(Time.deltaTime);
			}
		}
	}
}
