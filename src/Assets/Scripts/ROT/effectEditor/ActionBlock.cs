using System;
using UnityEngine;

namespace rot.effectEditor
{
	// One timed step of a skill as the effect editor lays it out (frames at 30 fps): an effect, a move, a projectile …
	[Serializable]
	public class ActionBlock
	{
		public const ActionType Type_Effect = ActionType.Effect;
		public const ActionType Type_Projectile = ActionType.Projectile;
		public const ActionType Type_Move = ActionType.Move;
		public const ActionType Type_Rotate = ActionType.Rotate;
		public const ActionType Type_BehitEffect = ActionType.BehitEffect;
		public const ActionType Type_Falling = ActionType.FallingProjectile;
		public const ActionType Type_Sound = ActionType.AudioClip;
		public const ActionType Type_cameraZoom = ActionType.CameraZoom;
		public const ActionType Type_detectRange = ActionType.DetectRange;

		public ActionType type;
		public int startFrame;
		public int endFrame;
		public float countdown;
		public string effectPath;
		public string audioClipPath;
		public FollowedObject followedObject;
		public int index;
		public float offset;
		public Vector3 distanceOffset;
		public bool isTrail;
		public float moveDistance;
		public bool rotateTowardTarget;
		public float rotateAngle;
		public float speed;
		public float acce;
		public ProjectileTrajectory trajectory;
		public bool disappearAfterCollision;
		public ConcentrateInfo concentrateInfo = new ConcentrateInfo();
	}
}
