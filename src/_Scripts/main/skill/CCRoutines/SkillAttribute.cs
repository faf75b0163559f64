using System;

namespace rot.main.skill
{
	// Marks a skill property that the effect editor's parameters fill in by name ([Skill("…")] or [SkillAttribute("…")]).
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class SkillAttribute : Attribute
	{
		public string description;

		public SkillAttribute(string description)
		{
			this.description = description;
		}
	}
}
