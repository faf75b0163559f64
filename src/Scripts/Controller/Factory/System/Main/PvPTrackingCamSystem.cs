/*
 * Every half second while the battle runs, it gives the camera tracking component to the living
 * character with the most living characters close around it. The candidate list is taken once in
 * Init from the ally and enemy groups, so entities added later are never considered.
 */
using UnityEngine;
using rot.Animations;
using rot.main.components;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils.Core;


namespace rot.main.systems
{
    public class PvPTrackingCamSystem : EntitySystemWithTime
    {
		private const float DELAY_CHECK = 0.5f ;
		private const float CHECK_DISTANCE = 7 ;

		private float delay;
        private Bag<Entity> allChar;

		public PvPTrackingCamSystem() : base(true)
		{
			allChar = new Bag<Entity>();
			delay = DELAY_CHECK ;
		}
		
		public void	Init()
		{
			allChar.AddRange(entityWorld.GroupManager.GetEntities(EntityGroup.ALLY));
			allChar.AddRange(entityWorld.GroupManager.GetEntities(EntityGroup.ENEMY));
		}

		public override void Process(float deltaTime)
		{
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing)
			{
				delay -= deltaTime ;

				if (delay <= 0)
				{
					delay = DELAY_CHECK ;
					ProcessTracking() ;
				}
			}
		}

		private	void	ProcessTracking()
		{
			Entity	trackedChar = null ;
			int		maxChar = 0 ;
			int		count = allChar.Count ;
			for (int i=0; i<count; i++)
			{
				Entity	e = allChar[i] ;
				if (e == null || !e.HasComponent<HealthComponent>() ||
				    !e.GetComponent<HealthComponent>().IsAlive())
				{
					continue ;
				}
				// The component is stripped from every living character first so only the winner
				// of this pass keeps it.
				e.RemoveComponent<CameraTrackingComponent>() ;
				TransformComponent	trans = e.GetComponent<TransformComponent>() ;
				int	c = DetectEntityAround(trans, allChar) ;
				// The comparison is strict, so on a tie the earlier character in the list is kept.
				if (c > maxChar)
				{
					maxChar = c ;
					trackedChar = e ;
				}
			}
			trackedChar.AddComponent(new CameraTrackingComponent()) ;
		}

		private	int		DetectEntityAround(TransformComponent target, Bag<Entity> es)
		{
			int	count = es.Count ;
			int	res = 0 ;
			for (int i=0;i<count; i++)
			{
				if (es[i] == null || !es[i].HasComponent<HealthComponent>() ||
				    !es[i].GetComponent<HealthComponent>().IsAlive())
				{
					continue ;
				}
				TransformComponent	trans = es[i].GetComponent<TransformComponent>() ;
				// The limit is applied to the squared distance, so 7 means a radius of about 2.65
				// units. The target counts itself, so any living character scores at least 1.
				if ((target.absolutePos - trans.absolutePos).sqrMagnitude < CHECK_DISTANCE)
				{
					res++ ;
				}
			}
			return res ;
		}
	}
}
