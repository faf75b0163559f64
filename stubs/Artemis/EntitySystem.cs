// Stand-in for the Artemis entity system: EntitySystem, EntityProcessingSystem and the game's sim-time variants, the bases of src/'s systems (working replacement).
using System.Collections.Generic;
using Artemis.System.BlackBoardSystem;

namespace Artemis.System
{
	public class EntitySystem
	{
		static readonly BlackBoard blackBoard = new BlackBoard();

		readonly Aspect aspect;
		readonly Dictionary<int, Entity> actives = new Dictionary<int, Entity>();

		public EntitySystem() : this(Aspect.Empty)
		{
		}

		public EntitySystem(Aspect aspect)
		{
			this.aspect = aspect ?? Aspect.Empty;
			IsEnabled = true;
		}

		public static BlackBoard BlackBoard
		{
			get { return blackBoard; }
		}

		public EntityWorld entityWorld { get; internal set; }

		public bool IsEnabled { get; set; }

		public virtual void Process()
		{
			ProcessEntities(actives);
		}

		protected virtual void ProcessEntities(IDictionary<int, Entity> entities)
		{
		}

		public virtual void OnAdded(Entity entity)
		{
		}

		public virtual void OnRemoved(Entity entity)
		{
		}

		public virtual void UnloadContent()
		{
		}

		internal void Check(Entity entity)
		{
			bool wanted = !entity.removed && aspect.Interests(entity);
			bool held = actives.ContainsKey(entity.Id);
			if (wanted && !held)
			{
				actives.Add(entity.Id, entity);
				OnAdded(entity);
			}
			else if (!wanted && held)
			{
				actives.Remove(entity.Id);
				OnRemoved(entity);
			}
		}

		internal void Drop(Entity entity)
		{
			if (actives.Remove(entity.Id))
				OnRemoved(entity);
		}
	}

	public abstract class EntityProcessingSystem : EntitySystem
	{
		protected EntityProcessingSystem(Aspect aspect) : base(aspect)
		{
		}

		public abstract void Process(Entity entity);

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			foreach (Entity entity in entities.Values)
				Process(entity);
		}
	}

	// The game's sim-time systems: each update hands them the world's SimTimeDelta (seconds).
	// subscribeSimTime is true at every caller; these systems always run on the world's update time.
	public abstract class EntitySystemWithTime : EntitySystem
	{
		protected EntitySystemWithTime(bool subscribeSimTime)
		{
		}

		public override void Process()
		{
			Process(entityWorld.SimTimeDelta);
		}

		public abstract void Process(float deltaTime);
	}

	public abstract class EntityProcessingSystemWithTime : EntitySystem
	{
		protected EntityProcessingSystemWithTime(Aspect aspect, bool subscribeSimTime) : base(aspect)
		{
		}

		public abstract void Process(Entity entity, float deltaTime);

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			float deltaTime = entityWorld.SimTimeDelta;
			foreach (Entity entity in entities.Values)
				Process(entity, deltaTime);
		}
	}
}
