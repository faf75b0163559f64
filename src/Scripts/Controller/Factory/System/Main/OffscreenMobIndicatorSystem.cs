/*
 * Keeps a screen-edge arrow for each living character whose position falls outside the camera
 * view, and returns the arrow to the pool once the character is visible again or dead. The screen
 * point is clamped to an edge, 20 pixels in, and the arrow is turned to face that edge. That pixel
 * position is then converted into NGUI local units through a ratio. The ratio is worked out once,
 * from the first spawned indicator.
 */
using UnityEngine;
using Artemis;
using Artemis.System;
using rot.main.components;

namespace rot.main.systems
{
	public class OffscreenMobIndicatorSystem : EntityProcessingSystem
	{
		float							ratio ;
		/// <summary>
		/// Captured when the system is built, so later screen resizes are not reflected.
		/// </summary>
		Vector3							screenCenter = new Vector3(Screen.width,Screen.height,0) * 0.5f ;

		public OffscreenMobIndicatorSystem() : base(Aspect.All(typeof(OffscreenIndicatorComponent), typeof(CharacterMediatorComponent), typeof(HealthComponent)))
		{
		}

		public override void Process(Entity entity)
		{
			OffscreenIndicatorComponent indicatorComp = entity.GetComponent<OffscreenIndicatorComponent>() ;
			Transform	entityTransform = entity.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
			Vector3		screenPos = Camera.main.WorldToScreenPoint(entityTransform.position);
			if (!entity.GetComponent<HealthComponent>().IsAlive ())
			{
				if (indicatorComp.offscreenIndicator != null)
				{
					ObjectPool.Recycle(indicatorComp.offscreenIndicator);
					indicatorComp.offscreenIndicator = null ;
				}
				return ;
			}

			// Visible means in front of the camera and strictly inside the screen rectangle.
			if (screenPos.z > 0 && screenPos.x < Screen.width && screenPos.x > 0
			    && screenPos.y < Screen.height && screenPos.y > 0)
			{
				if (indicatorComp.offscreenIndicator != null)
				{
					ObjectPool.Recycle(indicatorComp.offscreenIndicator);
					indicatorComp.offscreenIndicator = null ;
				}
				return ;
			}

			float	newScreenPosX = screenPos.x ;
			float	newScreenPosY = screenPos.y ;
			float	inset = 20f;
			float	rotationAngle = 0f ;

			// A point behind the camera is negated before the edge tests so the arrow lands on the
			// side facing the character.
			if (screenPos.z < 0)
			{
				screenPos = -screenPos;
			}
			
			// Checks run in order and later matches win: a point past the right and top edges ends
			// at the top-right corner with rotation 180.
			if(screenPos.x > Screen.width)
			{
				rotationAngle = 90;
				newScreenPosX = Screen.width - inset;
			}
			
			if(screenPos.x < 0)
			{
				rotationAngle = -90;
				newScreenPosX = inset;
			}
			if(screenPos.y > Screen.height)
			{
				rotationAngle = 180;
				newScreenPosY = Screen.height - inset;
			}
			
			if(screenPos.y < 0)
			{
				newScreenPosY = inset;
			}

			
			Vector3 	newScreenPosition = new Vector3(newScreenPosX, newScreenPosY,0);
			if (indicatorComp.offscreenIndicator == null)
			{
				indicatorComp.SpawnIndicator() ;
			}

			// A ratio of zero means it has not been computed yet, because the conversion needs a
			// live indicator to find its UI camera.
			if (ratio == 0)
			{
				InitRatio(indicatorComp.offscreenIndicator) ;
			}
			// The pixel offset from the screen centre is scaled into UI units, which assumes the
			// indicator's parent is centred on screen.
			indicatorComp.offscreenIndicator.gameObject.transform.localPosition = (newScreenPosition - screenCenter) * ratio ;
			indicatorComp.offscreenIndicator.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0,0,rotationAngle));
		}

		public void	InitRatio(GameObject uiobject)
		{
			UIRoot uiroot = NGUITools.FindCameraForLayer(uiobject.layer).transform.parent.GetComponent<UIRoot>() ;
			if (uiroot == null)
			{
				DLog.LogError("cant get uiroot") ;
				this.ratio = 1.0f ;
				return ;
			}
			// For example, an activeHeight of 720 on a 1440-pixel-high screen gives 0.5, halving
			// every pixel offset.
			this.ratio = (float)uiroot.activeHeight / Screen.height ;
		}
	}
}
