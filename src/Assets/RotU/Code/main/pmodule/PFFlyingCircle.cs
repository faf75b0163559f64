/*
 * Moves a projectile along a horizontal circle of a given radius at a given linear speed, and
 * never finishes. On its first frame it places the center to the right or left of the current
 * forward direction. Each frame it rotates the saved start offset about Y by the angle speed times
 * the elapsed time, then sets forward to the tangent. The center either trails the projectile's
 * own position or follows a Transform's x and z at the projectile's height.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.utils;

	public class PFFlyingCircle : IProjectileModule {
		int angleMultiplier = 1;
		int forwardMultiplier = 1;
		float radius; //radius是半徑
		float angleSpeedInDegree;
		bool rotateToTheRight;
		Vector3 centerToProj;
		Vector3 startCenterToProj;
		Vector3 center;
		float totalTime = 0;
		bool isInit = false;
		Transform centerTrans;//使用此Object當中心,center = centerTrans.position 
		public PFFlyingCircle(float velocity , float radius, bool rotateToTheRight, Transform centerTrans = null){
			// Linear speed becomes degrees per second as v/r radians times 360/2π; for example,
			// speed 2π and radius 1 give 360 degrees per second.
			this.angleSpeedInDegree = velocity/ radius *360f/(Mathf.PI*2f);
			this.radius = radius;
			this.rotateToTheRight = rotateToTheRight;
			this.centerTrans = centerTrans;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			// The start offset must come from the forward direction on the first frame;
			// recomputing it later would shift the circle.
			if(!isInit)//只能在第一個frame設定這些變數
			{
				Initialization(forwardDir, posAbs);
			}

			totalTime += dt;
			if(centerTrans == null)
			{
				center = posAbs - centerToProj;
			}
			else
			{
				center = new Vector3(centerTrans.position.x, posAbs.y, centerTrans.position.z);
			}
			centerToProj = Tools.RotateAroundY(startCenterToProj, angleSpeedInDegree*totalTime*angleMultiplier);
			posAbs = center + centerToProj;
			forwardDir = (forwardMultiplier*Tools.Perpendicular(centerToProj)).normalized;

			return true;
		}
		public void Initialization(Vector3 forwardDir, Vector3 posAbs)
		{
			totalTime = 0;
			isInit = true;
			if(rotateToTheRight)
			{
				angleMultiplier = 1;
				forwardMultiplier = -1;
				centerToProj =  Tools.Perpendicular(forwardDir)*radius;
			}
			else
			{
				angleMultiplier =  -1;
				forwardMultiplier = 1;
				centerToProj =  -Tools.Perpendicular(forwardDir)*radius;
			}
			startCenterToProj = centerToProj;
		}
	}
}
