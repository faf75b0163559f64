/*
 * Oscillates the projectile along a direction, up by default, between lower and upper. It adds
 * only the change in height each frame, so the motion stacks on other modules' movement. The ideal
 * height follows constant-acceleration arcs over half periods, and the acceleration sign flips at
 * each half period when isSinCurve is set. The applied height chases the ideal height with steps
 * of 1.2 times the current speed, and the step never finishes.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	public class PFUpDownTrajectory : IProjectileModule {
		float upper;
		float lower;
		float center;
		float ideaCurHeight;//疊代算出來的高度
		float prevHeight;
		float actualCurHeight;//真正的高度，
		float speed;
		float initSpd;
		float acce;
		float duration;
		float countdown;
		Vector3 unitDirection = Vector3.up;
		bool isSinCurve = false;

		public PFUpDownTrajectory(float upper, float lower, float periodicDuration, float progress = 0, bool isSinCurve = true)
		{
			Initialization(upper, lower, periodicDuration, progress, isSinCurve);
		}
		public PFUpDownTrajectory(float upper, float lower, float periodicDuration, Vector3 unitDirection, float progress = 0, bool isSinCurve = true)
		{
			this.unitDirection =unitDirection.normalized;
			Initialization(upper, lower, periodicDuration, progress, isSinCurve);
		}

		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			ideaCurHeight += speed * dt;
			speed += acce*dt;
			countdown-= dt;
			if(countdown <= 0 && isSinCurve)
			{
				acce = -acce;
				// countdown is zero or negative here, so the time that overshot the half period is
				// folded into the arc restarted from the center.
				ideaCurHeight = center+ initSpd* countdown +acce*countdown*countdown*0.5f;
				speed = (acce < 0 ? 1 : -1)* initSpd+ acce*countdown;
				countdown +=duration;
			}

			actualCurHeight = Mathf.MoveTowards(actualCurHeight, ideaCurHeight,  Mathf.Abs(speed)*dt* 1.2f );
			Vector3 diff = unitDirection*(actualCurHeight-prevHeight);
			prevHeight = actualCurHeight;
			posAbs += diff;
			return true;
		}
		//progress: 上升還下降模式
		void Initialization(float upper, float lower, float periodicDuration, float progress, bool isSinCurve)
		{
			if(upper<lower)
			{
				float temp = upper;
				upper = lower;
				lower = temp;
			}

			this.upper = upper;
			this.lower = lower;
			center = (upper +lower)*0.5f;
			float radius = upper - center;
			// A quarter period covers center to apex: starting speed 2r/T with deceleration -2r/T²
			// travels exactly r and reaches speed 0. For example, upper 3, lower 1 and period 4
			// give center 2, speed 2 and acce -2, which reach 3 after 1 second.
			float timeTilApex = periodicDuration * 0.25f;
			speed = 2f*radius/timeTilApex;
			acce = -speed/timeTilApex;
			initSpd = speed;
			duration = periodicDuration *0.5f;
			countdown = duration;
			// progress is wrapped into [0,1); for example, -0.25 becomes 0.75, which starts on the
			// descending half.
			progress = progress % 1f;
			progress =  (progress + 1) % 1f;
			if(progress < 0.5f )
			{
				timeTilApex = periodicDuration * progress;
				ideaCurHeight = center + initSpd* timeTilApex +acce*timeTilApex*timeTilApex*0.5f;
				speed = initSpd+ acce*timeTilApex;
				countdown = duration - timeTilApex;
			}
			else
			{
				timeTilApex = periodicDuration * progress - duration;
				acce = -acce;
				ideaCurHeight = center - initSpd* timeTilApex +acce*timeTilApex*timeTilApex*0.5f;
				speed = -initSpd+ acce*timeTilApex;
				countdown = duration - timeTilApex;
			}
			prevHeight = ideaCurHeight;
			actualCurHeight = ideaCurHeight;
			this.isSinCurve = isSinCurve;
		}
	}
}
