/*
 * Holds an entity's position, facing, collider and targeting state, and keeps a map offset so
 * positions can be read in world-view space. Constructors that take a position read the offset
 * from the MapData blackboard entry. UpdatePosition snaps the stored position by converting it to
 * cell coordinates and back.
 */
using UnityEngine;
using Artemis.Interface;
using Artemis.Manager;
using Artemis.System;
using Artemis.Utils;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;

namespace rot.main.components
{
    public class TransformComponent : IComponent
    {
        public ICollider Collider { get; set; }
        /// <summary>
        /// Derived from absolutePos on every read and never stored.
        /// </summary>
        public CellPos pos { get { return Tools.Vector3ToCellPos(absolutePos); } }
        public float modelRadius = .4f;
        public Vector3 absolutePos;
		public Vector3 absolutePosWorldView
		{
			// For example, absolutePos (12,0,7) with offset (10,0,5) gives (2,0,2);
			// UpdateAbsoluteWorldViewPosition does the reverse.
			get{ return absolutePos - worldViewDifference; }
		}
        /// <summary>
        /// Counts outstanding untargetable requests. Each true adds one, and each false removes one
        /// but never goes below zero. So setting true twice and false once still leaves the entity
        /// untargetable.
        /// </summary>
        int _isUntargetable = 0;
        public bool isUntargetable { 
			get{ return _isUntargetable > 0; } 
			set{ 
				if (value)
					_isUntargetable++;
				else if (_isUntargetable > 0)
					_isUntargetable--;
			}
        }
		public Vector3 forward;
		public int heroId;

		public Vector3 worldViewDifference;	//use this to beware of synchronization along level change.
        /// <summary>
        /// Use this variable for setting custom radius while playing normal hit animation clip in case you don't want to use 0.07 which is default setting
        /// </summary>
        public bool isOverrideNormalRadius = false;
        public float overridedNormalRadiusValue;
        public bool isBoss = false;
        public float bossScale = 2f;

        /// <summary>
        /// Unlike the other position constructors, keeps forward as given without normalizing it.
        /// </summary>
        public TransformComponent(Vector3 pos, Vector3 forward)
        {
            absolutePos = pos;
            this.forward = forward;
            SetOffset();
        }

        public TransformComponent(Vector3 pos, Vector3 forward, ICollider collider)
        {
            absolutePos = pos;
            this.forward = forward.normalized;
            Collider = collider;
            SetOffset();
        }

        public TransformComponent(Vector3 pos, Vector3 forward, ICollider collider, int heroId)
        {
            absolutePos = pos;
            this.forward = forward.normalized;
            Collider = collider;
            this.heroId = heroId;
            SetOffset();
        }

        /// <summary>
        /// Neither heroId nor the source's offset is taken over; the offset is read again from
        /// MapData.
        /// </summary>
        public TransformComponent(TransformComponent trans, ICollider collider)
        {
            absolutePos = trans.absolutePos;
            forward = trans.forward;
            Collider = collider;
            SetOffset();
        }

        public TransformComponent()
        {
            absolutePos = Vector3.zero;
            forward = Vector3.right;
			worldViewDifference = Vector3.zero;
        }

        public void UpdateCharaterColliderRadius(GameObject characterObject)
        {
			if (characterObject == null)
				return;
            // With no override, the radius is 0.07 times the x scale, e.g. a scale of 5 gives
            // 0.35, doubled to 0.7 for a boss with the default bossScale; the collider must be a
            // CircleCollider.
            float scale = (isOverrideNormalRadius ? overridedNormalRadiusValue : 0.07f * characterObject.transform.localScale.x) * (isBoss ? this.bossScale : 1f);
            
            this.modelRadius = scale;
            ((CircleCollider)this.Collider).radius = scale;
        }

        public void UpdatePosition(Vector3 pos, Vector3 forward)
        {
			// Converts to cell coordinates and back so the position lands on the cell grid.
			absolutePos = Tools.CellPosToVector3 (Tools.Vector3ToCellPos (pos));
            this.forward = forward;
            SetOffset();
        }

        public void SetCollider(ICollider collider)
        {
            Collider = collider;
        }

		public void UpdateAbsoluteWorldViewPosition(Vector3 pos)
		{
			absolutePos = pos + worldViewDifference;
		}

		private void SetOffset()
		{
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData> ("MapData");
			// Only the x and z offsets are used; without map data the offset is zero.
			if (mapData != null)
				worldViewDifference = new Vector3 (mapData.offsetX, 0.0f, mapData.offsetZ);
			else
				worldViewDifference = Vector3.zero;
		}
	}
}
