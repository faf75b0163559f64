/*
 * Moves the projectile straight toward a target point at a constant speed per second and never
 * overshoots, because Vector3.MoveTowards caps each step at the remaining distance. The target is
 * checked in order: a TransformComponent's absolutePos plus offset, then a Transform's position
 * plus offset, then a fixed point. The step never reports finished, so another module must end it.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.utils;

	public class PFMoveToTarget : IProjectileModule 
	{
		float speed;
		TransformComponent trans;
		Transform go;
		Vector3 targetPosAbs = new Vector3();
		Vector3 offset;

		public PFMoveToTarget(Transform go, float speed, Vector3 offset)
		{
			this.go = go;
			this.speed =speed;
			this.offset = offset;
		}
		public PFMoveToTarget(TransformComponent trans, float speed, Vector3 offset)
		{
			this.trans = trans;
			this.speed =speed;
			this.offset = offset;
		}
		public PFMoveToTarget(Vector3 targetPosAbs, float speed)
		{
			this.targetPosAbs = targetPosAbs;
			this.speed = speed;
		}

		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			posAbs = Vector3.MoveTowards(posAbs, GetTargetPos(), speed *dt);
			return true;
		}

		public Vector3 GetTargetPos()
		{
			if(trans != null)
			{
				return trans.absolutePos+offset;
			}
			else if(go != null)
			{
				return go.position+offset;
			}
			else
			{
				return targetPosAbs;
			}
		}
	}
}
