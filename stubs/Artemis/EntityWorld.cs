// Stand-in for the Artemis entity system: EntityWorld, which creates, finds and deletes entities and runs the systems loop by loop (working replacement).
using System;
using System.Collections.Generic;
using System.Reflection;
using Artemis.Interface;
using Artemis.Manager;
using Artemis.System;

namespace Artemis
{
	public class EntityWorld
	{
		readonly Dictionary<int, Entity> entities = new Dictionary<int, Entity>();
		readonly List<Entity> changed = new List<Entity>();
		readonly List<Entity> deleted = new List<Entity>();
		readonly Dictionary<string, IEntityTemplate> templates = new Dictionary<string, IEntityTemplate>();
		int nextId;
		int running;
		bool clearPending;

		public EntityWorld(bool isSortedEntities = false, bool processAttributes = true, bool initializeAll = false)
		{
			EntityManager = new EntityManager();
			SystemManager = new SystemManager(this);
			TagManager = new TagManager();
			GroupManager = new GroupManager();
			if (initializeAll && processAttributes)
				LoadAttributedTypes();
		}

		public EntityManager EntityManager { get; private set; }

		public SystemManager SystemManager { get; private set; }

		public TagManager TagManager { get; private set; }

		public GroupManager GroupManager { get; private set; }

		// Seconds covered by the current (or last) Update.
		public float SimTimeDelta { get; private set; }

		public Entity CreateEntity(long? uniqueId = null)
		{
			Entity entity = new Entity(this, nextId++);
			entities.Add(entity.Id, entity);
			EntityManager.ActiveEntities.Add(entity);
			return entity;
		}

		public Entity CreateEntityFromTemplate(string templateName, params object[] args)
		{
			IEntityTemplate template;
			if (templateName == null || !templates.TryGetValue(templateName, out template))
				throw new InvalidOperationException("No entity template named '" + templateName + "'.");
			Entity entity = CreateEntity();
			return template.BuildEntity(entity, this, args ?? new object[0]) ?? entity;
		}

		public void SetEntityTemplate(string templateName, IEntityTemplate template)
		{
			if (template == null)
				templates.Remove(templateName);
			else
				templates[templateName] = template;
		}

		public Entity GetEntity(int entityId)
		{
			Entity entity;
			return entities.TryGetValue(entityId, out entity) ? entity : null;
		}

		public void Update(float deltaTime)
		{
			SimTimeDelta = deltaTime;
			RunLoop(GameLoopType.Update);
		}

		public void Draw()
		{
			RunLoop(GameLoopType.Draw);
		}

		public void Clear()
		{
			foreach (Entity entity in entities.Values)
				entity.DeletingState = true;
			if (running > 0)
				clearPending = true;
			else
				RemoveAll();
		}

		public void UnloadContent()
		{
			SystemManager.UnloadContent();
		}

		internal void DeleteEntity(Entity entity)
		{
			if (entity.removed || entity.DeletingState)
				return;
			entity.DeletingState = true;
			deleted.Add(entity);
		}

		internal void MarkChanged(Entity entity)
		{
			if (entity.queued || entity.removed)
				return;
			entity.queued = true;
			changed.Add(entity);
		}

		internal void FlushChanges()
		{
			while (changed.Count > 0)
			{
				Entity[] batch = changed.ToArray();
				changed.Clear();
				for (int i = 0; i < batch.Length; i++)
				{
					batch[i].queued = false;
					if (!batch[i].removed)
						SystemManager.Check(batch[i]);
				}
			}
		}

		internal void Introduce(EntitySystem system)
		{
			foreach (Entity entity in new List<Entity>(entities.Values))
				system.Check(entity);
		}

		void RunLoop(GameLoopType loop)
		{
			running++;
			try
			{
				FlushChanges();
				SystemManager.Run(loop);
				FlushChanges();
			}
			finally
			{
				running--;
			}
			if (running > 0)
				return;
			if (clearPending)
			{
				clearPending = false;
				RemoveAll();
			}
			while (deleted.Count > 0)
			{
				Entity[] batch = deleted.ToArray();
				deleted.Clear();
				for (int i = 0; i < batch.Length; i++)
					Remove(batch[i]);
			}
		}

		void RemoveAll()
		{
			foreach (Entity entity in new List<Entity>(entities.Values))
				Remove(entity);
			deleted.Clear();
			changed.Clear();
		}

		void Remove(Entity entity)
		{
			if (entity.removed)
				return;
			SystemManager.Drop(entity);
			entity.Tag = null;
			entity.Group = null;
			entities.Remove(entity.Id);
			EntityManager.ActiveEntities.Remove(entity);
			entity.ClearAfterRemoval();
		}

		void LoadAttributedTypes()
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type type in types)
				{
					if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
						continue;
					Attributes.ArtemisEntitySystemAttribute sys = type.GetCustomAttribute<Attributes.ArtemisEntitySystemAttribute>();
					if (sys != null && typeof(EntitySystem).IsAssignableFrom(type))
						SystemManager.SetSystem((EntitySystem)Activator.CreateInstance(type), sys.GameLoopType, sys.Layer);
					Attributes.ArtemisEntityTemplateAttribute tpl = type.GetCustomAttribute<Attributes.ArtemisEntityTemplateAttribute>();
					if (tpl != null && typeof(IEntityTemplate).IsAssignableFrom(type))
						SetEntityTemplate(tpl.Name, (IEntityTemplate)Activator.CreateInstance(type));
				}
			}
		}
	}
}
