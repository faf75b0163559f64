// Stand-in for the Artemis entity system: Entity, a set of components keyed by type, with a tag, a group and a deleting state (working replacement).
using System;
using System.Collections.Generic;
using Artemis.Interface;

namespace Artemis
{
	public sealed class Entity
	{
		readonly EntityWorld world;
		readonly Dictionary<Type, IComponent> components = new Dictionary<Type, IComponent>();
		string tag;
		string group;
		internal bool queued;
		internal bool removed;

		internal Entity(EntityWorld world, int id)
		{
			this.world = world;
			Id = id;
			IsEnabled = true;
		}

		public int Id { get; private set; }

		public bool IsEnabled { get; set; }

		public bool DeletingState { get; internal set; }

		// An entity with no tag reads an empty one, as Artemis's TagManager answers.
		public string Tag
		{
			get { return tag ?? string.Empty; }
			set
			{
				if (removed || tag == value)
					return;
				world.TagManager.Unregister(this, tag);
				tag = value;
				world.TagManager.Register(this, value);
			}
		}

		public string Group
		{
			get { return group; }
			set
			{
				if (removed || group == value)
					return;
				world.GroupManager.Move(this, group, value);
				group = value;
			}
		}

		public void AddComponent(IComponent component)
		{
			if (component == null)
				throw new ArgumentNullException("component");
			Put(component.GetType(), component);
		}

		public void AddComponent<T>(T component) where T : IComponent
		{
			if (component == null)
				throw new ArgumentNullException("component");
			Put(typeof(T), component);
		}

		public T GetComponent<T>()
		{
			IComponent component;
			return components.TryGetValue(typeof(T), out component) ? (T)(object)component : default(T);
		}

		public bool HasComponent<T>()
		{
			return components.ContainsKey(typeof(T));
		}

		public void RemoveComponent<T>()
		{
			if (components.Remove(typeof(T)))
				world.MarkChanged(this);
		}

		public void Delete()
		{
			world.DeleteEntity(this);
		}

		public override string ToString()
		{
			return "Entity#" + Id + (tag != null ? " tag=" + tag : "") + (group != null ? " group=" + group : "");
		}

		internal bool Has(Type type)
		{
			return components.ContainsKey(type);
		}

		internal void ClearAfterRemoval()
		{
			removed = true;
			tag = null;
			group = null;
			components.Clear();
		}

		void Put(Type type, IComponent component)
		{
			if (removed)
				return;
			components[type] = component;
			world.MarkChanged(this);
		}
	}
}
