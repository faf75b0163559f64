// Stand-in for the Artemis entity system: the world's managers (entities, systems by loop and layer, tags, groups) and the loop enums (working replacement).
using System;
using System.Collections.Generic;
using Artemis.System;
using Artemis.Utils;

namespace Artemis.Manager
{
	public enum GameLoopType
	{
		Update = 0,
		Draw = 1,
		UPDATE = Update,
		RENDER = Draw
	}

	// Every system runs on the calling thread; the kinds are kept as given.
	public enum ExecutionType
	{
		Synchronous = 0,
		LOCAL = Synchronous
	}

	public sealed class EntityManager
	{
		internal EntityManager()
		{
			ActiveEntities = new Bag<Entity>();
		}

		public Bag<Entity> ActiveEntities { get; private set; }
	}

	public sealed class SystemManager
	{
		sealed class Entry
		{
			public EntitySystem Target;
			public GameLoopType Loop;
			public int Layer;
			public int Order;
			public ExecutionType Execution;
		}

		readonly EntityWorld world;
		readonly List<Entry> entries = new List<Entry>();
		Entry[] snapshot;
		int added;

		internal SystemManager(EntityWorld world)
		{
			this.world = world;
		}

		public T SetSystem<T>(T system, GameLoopType gameLoopType, int layer = 0, ExecutionType executionType = ExecutionType.Synchronous) where T : EntitySystem
		{
			if (system == null)
				throw new ArgumentNullException("system");
			system.entityWorld = world;
			entries.Add(new Entry { Target = system, Loop = gameLoopType, Layer = layer, Order = added++, Execution = executionType });
			entries.Sort((a, b) => a.Layer != b.Layer ? a.Layer.CompareTo(b.Layer) : a.Order.CompareTo(b.Order));
			snapshot = null;
			world.Introduce(system);
			return system;
		}

		public T GetSystem<T>() where T : EntitySystem
		{
			for (int i = 0; i < entries.Count; i++)
			{
				T found = entries[i].Target as T;
				if (found != null)
					return found;
			}
			return null;
		}

		Entry[] Snapshot
		{
			get { return snapshot ?? (snapshot = entries.ToArray()); }
		}

		internal void Run(GameLoopType loop)
		{
			Entry[] list = Snapshot;
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i].Loop != loop)
					continue;
				world.FlushChanges();
				if (list[i].Target.IsEnabled)
					list[i].Target.Process();
			}
		}

		internal void Check(Entity entity)
		{
			Entry[] list = Snapshot;
			for (int i = 0; i < list.Length; i++)
				list[i].Target.Check(entity);
		}

		internal void Drop(Entity entity)
		{
			Entry[] list = Snapshot;
			for (int i = 0; i < list.Length; i++)
				list[i].Target.Drop(entity);
		}

		internal void UnloadContent()
		{
			Entry[] list = Snapshot;
			for (int i = 0; i < list.Length; i++)
				list[i].Target.UnloadContent();
		}
	}

	public sealed class TagManager
	{
		readonly Dictionary<string, Entity> byTag = new Dictionary<string, Entity>();

		internal TagManager()
		{
		}

		public Entity GetEntity(string tag)
		{
			Entity entity;
			return tag != null && byTag.TryGetValue(tag, out entity) ? entity : null;
		}

		internal void Register(Entity entity, string tag)
		{
			if (tag == null)
				return;
			Entity holder;
			if (byTag.TryGetValue(tag, out holder) && holder != entity)
				holder.Tag = null;
			byTag[tag] = entity;
		}

		internal void Unregister(Entity entity, string tag)
		{
			Entity holder;
			if (tag != null && byTag.TryGetValue(tag, out holder) && holder == entity)
				byTag.Remove(tag);
		}
	}

	public sealed class GroupManager
	{
		readonly Dictionary<string, Bag<Entity>> byGroup = new Dictionary<string, Bag<Entity>>();

		internal GroupManager()
		{
		}

		public Bag<Entity> GetEntities(string group)
		{
			Bag<Entity> copy = new Bag<Entity>();
			Bag<Entity> members;
			if (group != null && byGroup.TryGetValue(group, out members))
				copy.AddRange(members);
			return copy;
		}

		internal void Move(Entity entity, string from, string to)
		{
			Bag<Entity> members;
			if (from != null && byGroup.TryGetValue(from, out members))
				members.Remove(entity);
			if (to == null)
				return;
			if (!byGroup.TryGetValue(to, out members))
				byGroup[to] = members = new Bag<Entity>();
			members.Add(entity);
		}
	}
}
