/*
 * Holds a chest's kind, id, item and duration. The kind comes only from the constructor and
 * defaults to Normal; SetData fills the other three fields.
 */
using System;
using Artemis.Interface;
using rot.net.model;
using UnityEngine;

namespace rot.main.components
{
	public class ChestComponent : IComponent
	{
		public enum Type
		{
			Normal,
			Mystic
		}
		
		public Type type;

		public Int32 id;

		public ItemInfo item;

		public float duration;

		public ChestComponent()
		{
		}

		public ChestComponent(Type type)
		{
			this.type = type;
		}

		public void SetData(Int32 id, ItemInfo item, float duration)
		{
			this.id = id;
			this.item = item;
			this.duration = duration;
		}
	}
}
