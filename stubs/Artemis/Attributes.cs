// Stand-in for the Artemis entity system: the attributes that mark systems and entity templates (working replacement).
using System;

namespace Artemis.Attributes
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ArtemisEntitySystemAttribute : Attribute
	{
		public ArtemisEntitySystemAttribute()
		{
			GameLoopType = Artemis.Manager.GameLoopType.Update;
		}

		public Artemis.Manager.GameLoopType GameLoopType { get; set; }

		public int Layer { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ArtemisEntityTemplateAttribute : Attribute
	{
		public ArtemisEntityTemplateAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	// Marks a system that must run on every frame's update; the world runs every enabled system anyway.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class RequireUpdateAttribute : Attribute
	{
	}

	// The loop names as an attribute argument sees them where only Artemis.Attributes is imported.
	public static class GameLoopType
	{
		public const Artemis.Manager.GameLoopType Update = Artemis.Manager.GameLoopType.Update;
		public const Artemis.Manager.GameLoopType Draw = Artemis.Manager.GameLoopType.Draw;
		public const Artemis.Manager.GameLoopType UPDATE = Artemis.Manager.GameLoopType.Update;
		public const Artemis.Manager.GameLoopType RENDER = Artemis.Manager.GameLoopType.Draw;
	}
}
