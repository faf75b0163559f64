/*
 * Holds an entity's movement state: speed, rotation, queued moving requests, projectile settings
 * and the counters that gate control. AddAccessLevel and RemoveAccessLevel keep a count per level
 * and track the highest level with a positive count in minimumAccessLevel, and SetRotateTo accepts
 * only requests at or above it. Lock keys are separate bit flags: while any are held,
 * AddMovingRequest only queues requests whose key shares a bit with them. Rooting is another
 * counter, and the direction indicator is spawned from the object pool and recycled to it on
 * demand.
 */
namespace rot.main.components
{
    using Artemis;
    using Artemis.Interface;
    using rot.effectEditor;
    using rot.utils;
    using System.Collections.Generic;
    using drataTo.Utils.Core;
    using UnityEngine;

    public class MovementComponent : IComponent
    {
        /// <summary>
        /// Stored in the w component of each rotate request by AddRotate.
        /// </summary>
        private static float ROTATE_TIMEOUT = 0.1f;
        public static float MOVE_SCALAR = 0.375f;
        /// <summary>
        /// Evaluated once when the class initialises (30 × 0.375 = 11.25); later changes to
        /// MOVE_SCALAR do not update it.
        /// </summary>
        public static float ENTITY_MAX_SPEED = (30f * MOVE_SCALAR);

        public float originalMovingSpeed;
        public float _movingSpeedDiffProp;
        public Queue<MovingRequest> movingRequestQueue;
        public Vector4 lastedRotateRequest;
        /// <summary>
        /// Per-level counts indexed by the AccessLevel value; RemoveAccessLevel only scans indices
        /// 5 down to 0 when lowering the level.
        /// </summary>
        public int[] accessLevelCount;
        public float immobilePeriod;
        public Vector3 immobilePos;
        public float comebackCountdown;
        public Entity target;
        public ProjectileTrajectory projectileTrajectory;
        public Vector3 projCenter;
        public float projTotalRotateAngle;
        public float angleSpeedDegree;

        public AccessLevel currentRotationAccessLevel = AccessLevel.AIAccess;
        private GameObject _directionIndicator;
        private int _rootedStatus;
        private int lockMobilityKey;

        public MovementComponent(float rotateSpeed, IHeuristic heuristic, float climbableHeight = 0.01f)
        {
            // Seeds one count at index 1 together with AIAccess. The other constructors seed no
            // count and leave minimumAccessLevel at the enum's zero value.
            this.minimumAccessLevel = AccessLevel.AIAccess;
            this.accessLevelCount = new int[10];
            this.accessLevelCount[1] = 1;
            this.heuristic = heuristic;
            this.climbableHeight = climbableHeight;
            this.rotateSpeed = rotateSpeed;
            this.Initialization();
        }

		public MovementComponent(float speed, ProjectileTrajectory projType, float comebackDelay = 1000, float rotateAcce = 0, Entity target = null)
        {
            this.accessLevelCount = new int[10];
            this.originalMovingSpeed = speed;
            this.rotateSpeed = 4.5f;
            this.rotateAcce = rotateAcce;
            this.comebackCountdown = comebackDelay;
            if (projType == ProjectileTrajectory.BoomerangAndAutoTarget)
            {
				// Boomerang-with-auto-target projectiles ignore comebackDelay and get 2.
				this.comebackCountdown = 2;
            }
            this.target = target;
            this.projectileTrajectory = projType;
            this.Initialization();
        }

        public MovementComponent(float speed)
        {
            this.accessLevelCount = new int[10];
            this.originalMovingSpeed = speed;
			this.rotateSpeed = 0;
            this.rotateAcce = 0;
            this.comebackCountdown = 1000;
            this.target = (null);
			this.projectileTrajectory = ProjectileTrajectory.Straight;
            this.Initialization();
        }

        public float movingSpeed
        {
            get
            {
                // Clamped to [0, 11.25]; rawMovingSpeed gives the unclamped value.
                return Mathf.Clamp(this.rawMovingSpeed, 0f, ENTITY_MAX_SPEED);
            }
            set
            {
                // Example: original 4, set to 6, stores (6 - 4) / 4 = 0.5 and reads back 4 × 1.5 =
                // 6. With an original of 0 the assignment is ignored.
                if (this.originalMovingSpeed != 0f)
                {
                    this._movingSpeedDiffProp = (value - this.originalMovingSpeed) / this.originalMovingSpeed;
                }
            }
        }

        public float rawMovingSpeed
        {
            get
            {
                return (this.originalMovingSpeed * (1f + this._movingSpeedDiffProp));
            }
        }

        public float rotateSpeed { get; set; }

        public float rotateAcce { get; set; }

        public float climbableHeight { get; set; }

        public Vector3 targetDirection { get; set; }

        public bool havingTargetDirection { get; set; }

        public bool isIntermediateRotation { get; set; }

        public IHeuristic heuristic { get; set; }

        public MovingRequest movingRequest { get; set; }

        public AccessLevel minimumAccessLevel { get; set; }

        public GameObject directionIndcator
        {
            get
            {
                // Spawned lazily from the pool on first read.
                if (this._directionIndicator == null) {
                    this._directionIndicator = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().LeaderDirectionIndicatorEffect);
                }
                return this._directionIndicator;
            }
            set
            {
                // Only null is acted on, recycling the indicator to the pool; assigning a non-null
                // object changes nothing.
                if ((value == null) && (this._directionIndicator != null))
                {
                    ObjectPool.Recycle(this._directionIndicator);
                    this._directionIndicator = null;
                }
            }
        }

        public bool rootedStatus
        {
            get
            {
                if (this._rootedStatus > 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Each true adds a root and each false removes one, never going below 0, so
                // rooting lasts until every root is released.
                if (value)
                {
                    this._rootedStatus++;
                }
                else if (this._rootedStatus > 0)
                {
                    this._rootedStatus--;
                }
            }
        }

        public int GetLockMobilityKey()
        {
            // Finds the highest held bit among bits 0 to 29 and claims the next one up, wrapping
            // to 0 after 29; gaps below the highest bit are not reused. Example: with bits 0 and 2
            // held the new key is bit 3 (value 8), and with none held it is 1.
            int lockIndex = -1;
            for (int i = 0; i < 30; i++)
            {
                if ((this.lockMobilityKey & (1<<i)) > 0)
                {
                    lockIndex = i;
                }
            }
            lockIndex = (lockIndex + 1) % 30;
            int neoKey = 1 << lockIndex;
            // After a wrap the next bit can already be held; then no key is issued and 0 is
            // returned.
            if ((neoKey & this.lockMobilityKey) > 0)
            {
                DLog.Log("CODE_97544387 lock mobility key full");
                return 0;
            }
            this.lockMobilityKey = this.lockMobilityKey | neoKey;
            return neoKey;
        }

        public void RemoveLockMobilityKey(int key)
        {
            // Clears only the bits of the given key, leaving other locks in place.
            this.lockMobilityKey = this.lockMobilityKey & ~key;
        }

        public void RemoveAllLockMobilityKey()
        {
            this.lockMobilityKey = 0;
        }

        private void Initialization()
        {
            this.havingTargetDirection = false;
            this.movingRequest = null;
            this.movingRequestQueue = new Queue<MovingRequest>();
        }

        public void AddMovingRequest(MovingRequest request)
        {
            // With no lock held every request is queued. Otherwise the request's key must share a
            // bit with a held lock, and requests that don't are dropped.
            if (lockMobilityKey == 0 || ((request.lockMobilityKey & lockMobilityKey) > 0))
            {
                this.movingRequestQueue.Enqueue(request);
            }
        }

        public void AddRotate(Vector3 request)
        {
            // A new rotate request replaces any pending one rather than queuing behind it.
            this.lastedRotateRequest = new Vector4(request.x, request.y, request.z, ROTATE_TIMEOUT);
        }

        public Vector3 PopRotateRequest()
        {
            Vector3 result = new Vector3(this.lastedRotateRequest.x, this.lastedRotateRequest.y, this.lastedRotateRequest.z);
            // Popping clears the request, so a second pop with nothing new added returns
            // Vector3.zero.
            this.lastedRotateRequest = Vector4.zero;
            return result;
        }

        public void DeleteMovingRequest()
        {
            // With no current request the queue is left as it is. Otherwise the request's access
            // level is released, the request goes back to the pool and all queued requests are
            // discarded.
            if (this.movingRequest != null)
            {
                this.RemoveAccessLevel(this.movingRequest.accessLevel);
                MovingRequestPool.Instance.DeleteRequest(this.movingRequest);
                this.movingRequest = null;
                this.movingRequestQueue.Clear();
            }
        }

        public void AddAccessLevel(AccessLevel level)
        {
            // The level is raised only when this level gains its first count and ranks above the
            // current one.
            if ((this.accessLevelCount[(int) level] == 0) && (level > this.minimumAccessLevel))
            {
                this.minimumAccessLevel = level;
            }
            this.accessLevelCount[(int) level]++;
        }

        public void RemoveAccessLevel(AccessLevel level)
        {
            this.accessLevelCount[(int) level]--;
            if (this.accessLevelCount[(int) level] < 0)
            {
                this.accessLevelCount[(int) level] = 0;
            }
            // When the last count of the top level goes, the highest remaining level with a count
            // becomes the new minimum; if no level has a count, the minimum is left unchanged.
            if ((this.accessLevelCount[(int) level] == 0) && (level == this.minimumAccessLevel))
            {
                for (int i = 5; i >= 0; i--)
                {
                    if (this.accessLevelCount[i] > 0)
                    {
                        this.minimumAccessLevel = (AccessLevel) i;
                        break;
                    }
                }
            }
        }

        public void ResetAccessLevel()
        {
            // Drops the current request reference without returning it to the pool and restores
            // the single seeded count.
            this.movingRequest = null;
            this.accessLevelCount = new int[10];
            this.accessLevelCount[1] = 1;
            this.minimumAccessLevel = AccessLevel.AIAccess;
        }

        public void SetRotateTo(Vector3 dir, bool isIntermediate = false, AccessLevel accessLevel = AccessLevel.AIAccess)
        {
            // Requests below the current minimum access level are ignored, so lower-level control
            // cannot override a higher one.
            if (accessLevel >= this.minimumAccessLevel)
            {
                this.havingTargetDirection = true;
                this.targetDirection = dir;
                this.isIntermediateRotation = isIntermediate;
            }
        }
    }
}
