using Artemis;
using Artemis.System;
using rot.main.components;
using UnityEngine;

namespace rot.main.systems
{
	// Keeps the battle camera on the tracked character (the entity with a CameraTrackingComponent): the camera's rig
	// (the root above Camera.main) glides to the character's ground point. Tracking stops while a scripted camera
	// (start, skill, victory) plays; affectRender also switches the battle camera itself off meanwhile.
	public class CameraSystem : EntityProcessingSystemWithTime
	{
		const float FOLLOW_SPEED = 5f;

		Camera cam;
		bool tracking = true;

		public CameraSystem(bool subscribeSimTime)
			: base(Aspect.All(typeof(CameraTrackingComponent), typeof(TransformComponent)), subscribeSimTime)
		{
			cam = Camera.main;
		}

		Transform Rig
		{
			get
			{
				if (cam == null)
					cam = Camera.main;
				if (cam == null)
					return null;
				Transform t = cam.transform;
				while (t.parent != null)
					t = t.parent;
				return t;
			}
		}

		public void EnableTracking(bool enable, bool affectRender)
		{
			tracking = enable;
			if (affectRender && cam != null)
				cam.enabled = enable;
		}

		// the rig's place that frames a focus point of the world view
		public Vector3 CorrectTargetPosition(Vector3 focus)
		{
			return new Vector3(focus.x, 0f, focus.z);
		}

		public void ForceSetPosition(Entity target)
		{
			Transform rig = Rig;
			if (rig == null || target == null || !target.HasComponent<TransformComponent>())
				return;
			rig.position = CorrectTargetPosition(target.GetComponent<TransformComponent>().absolutePosWorldView);
		}

		public override void Process(Entity entity, float deltaTime)
		{
			if (!tracking)
				return;
			Transform rig = Rig;
			if (rig == null)
				return;
			Vector3 goal = CorrectTargetPosition(entity.GetComponent<TransformComponent>().absolutePosWorldView);
			rig.position = Vector3.Lerp(rig.position, goal, Mathf.Clamp01(deltaTime * FOLLOW_SPEED));
		}
	}
}
