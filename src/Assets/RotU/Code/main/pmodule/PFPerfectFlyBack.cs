/*
 * Plans an arc that turns a projectile back toward its origin. CalculateTrajectory places a circle
 * of the given radius beside the current position, on the side that matches the original forward
 * direction. It then stores the offsets to the center, the total turn angle and the turn
 * direction.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.utils;

	public class PFPerfectFlyBack : IProjectileModule 
	{
		float totalRotateAngle;
		float totalTime = 0;
		Vector3 startCenterToProj;
		Vector3 projToCenter;
		float angleSpdInDegree;
		bool init = false;
		Vector3 originalForward;
		Vector3 originalPos;
		float radius;

		public PFPerfectFlyBack(Vector3 originalForward, Vector3 originalPos, float radius, float longSpeed)
		{
			this.originalForward = originalForward;
			this.originalPos = originalPos;
			this.radius = radius;
			// Linear speed divided by radius gives radians per second, which is then converted to
			// degrees; for example, speed 5 and radius 2 give about 143.2.
			this.angleSpdInDegree = longSpeed / radius * Mathf.Rad2Deg;
		}
		public void CalculateTrajectory(Vector3 posAbs,  Vector3 movingDir)
		{
			init = true;
			Vector3 curDirection = (posAbs - originalPos).normalized;
			// (-z, 0, x) is curDirection turned 90 degrees in the horizontal plane.
			Vector3 tentativeDirection = new Vector3(-curDirection.z, 0 , curDirection.x);
			if(Tools.Left(curDirection, originalForward ) != Tools.Left(curDirection, tentativeDirection))//，兩個值不相等，代表方向不同邊
			{
				tentativeDirection = -tentativeDirection;
			}
			Vector3 center = posAbs + tentativeDirection*radius;
			projToCenter = center - posAbs;
			startCenterToProj = -projToCenter;
			totalRotateAngle = 2 * Vector3.Angle(posAbs-center, center - originalPos) ;
			//判斷是逆時針還是順時針
			if(Tools.Left(curDirection, tentativeDirection))
			{
				angleSpdInDegree = -angleSpdInDegree;//是向左圈圈
			}
		}

	}
}
