/*
 * Moves a tracking point to the centre of all living tracked entities and zooms the main camera in
 * or out to fit how far apart they are. The constructor inserts a new transform between the main
 * camera and its parent, so zoom changes only that transform's local z and leaves the camera's own
 * offset alone. Bounds are recomputed every 0.25 seconds, while the zoom eases toward its target
 * on every frame. Init must run before the centre can be written to the tracking entity.
 */
using UnityEngine;
using Artemis;
using Artemis.System;
using System.Collections;
using rot.main.components;
using rot.main.datamanager ;
using drataTo.Utils.Core;

namespace rot.main.systems
{
	public class MultiTrackingCameraSystem : EntityProcessingSystemWithTime
	{
		private	const	float	DELAY_CHECK = 0.25f ;

		private	Transform	zoomTrans ;
		private	Entity		targetEntity ;
		private	Vector3		minPos ;
		private	Vector3		maxPos ;
		private	Vector3		targetPos ;
		/// <summary>
		/// These values start the bounds inverted, so the first living entity replaces both
		/// corners. Positions beyond plus or minus 777 on x or z would not.
		/// </summary>
		private	readonly	Vector3		DEFAULT_MIN_POS = new Vector3(777,0,777);
		private	readonly	Vector3		DEFAULT_MAX_POS = new Vector3(-777,0,-777);
		
		private	float		delay ;
		private	CameraInfo	camInfo ;

		public MultiTrackingCameraSystem() : base(Aspect.All(typeof(MultiCamTrackingComponent)), true)
		{
			Camera		cam = Camera.main ;
			Transform	par = cam.transform.parent ;
			zoomTrans = new GameObject().transform ;
			zoomTrans.parent = par ;
			zoomTrans.localPosition = Vector3.zero ;
			zoomTrans.localRotation = Quaternion.identity ;
			cam.transform.parent = zoomTrans ;

			delay = DELAY_CHECK ;
			// Zoom offset, factor and smoothing all come from the AUTO camera entry.
			camInfo = Service.Get<GameStaticData>().camConfig.GetCameraInfo(CameraType.AUTO) ;
		}

		public void	Init()
		{
			// This entity carries the camera tracking component, and the computed centre is
			// written to its transform.
			targetEntity = entityWorld.CreateEntity() ;
			targetEntity.AddComponent(new CameraTrackingComponent()) ;
			targetEntity.AddComponent(new TransformComponent()) ;
		}
		protected override void ProcessEntities (System.Collections.Generic.IDictionary<int, Entity> entities)
		{
			float	dt = entityWorld.SimTimeDelta ;
			delay -= dt ;
			if (delay <= 0)
			{
				delay = DELAY_CHECK ;
				ProcessTracking(entities) ;
			}

			// The target z is zoomOffset minus the squared half-diagonal times zoomFactor. With
			// bounds (0,0,0) to (4,0,6), targetPos is (2,0,3), the half-diagonal squared is 13,
			// and z heads toward zoomOffset - 13*zoomFactor.
			zoomTrans.localPosition = Vector3.Lerp(zoomTrans.localPosition,
			                                       new Vector3(0,0,camInfo.zoomOffset - (targetPos - minPos).sqrMagnitude * camInfo.zoomFactor),
			                                       dt*camInfo.zoomSmooth) ;
		}

		private	void	ProcessTracking(System.Collections.Generic.IDictionary<int, Entity> entities)
		{
			minPos = DEFAULT_MIN_POS ;
			maxPos = DEFAULT_MAX_POS ;
			bool	haveAtLeastOneAlive = false ;
			foreach (Entity e in entities.Values)
			{
				if (e == null || !e.HasComponent<HealthComponent>() ||
				    !e.GetComponent<HealthComponent>().IsAlive())
				{
					continue ;
				}
				Vector3	pos = e.GetComponent<TransformComponent>().absolutePosWorldView ;
				if (pos.x > maxPos.x)
				{
					maxPos.x = pos.x ;
				}
				if (pos.z > maxPos.z)
				{
					maxPos.z = pos.z ;
				}
				if (pos.x < minPos.x)
				{
					minPos.x = pos.x ;
				}
				if (pos.z < minPos.z)
				{
					minPos.z = pos.z ;
				}
				haveAtLeastOneAlive = true ;
			}
			// With no one alive both corners collapse to the origin, so the centre is the origin
			// and zoom returns to zoomOffset.
			if (!haveAtLeastOneAlive)
			{
				maxPos = minPos = Vector3.zero ;
			}

			targetPos = (maxPos + minPos)/2f ;
			if (targetEntity != null)
			{
				TransformComponent	trans = targetEntity.GetComponent<TransformComponent>() ;
				if (trans != null)
				{
					trans.UpdateAbsoluteWorldViewPosition(targetPos);
				}
			}
		}

		/// <summary>
		/// Left empty because ProcessEntities is overridden and handles the whole set at once.
		/// </summary>
		public override void Process(Entity entity, float deltaTime)
		{

		}

	}
}
