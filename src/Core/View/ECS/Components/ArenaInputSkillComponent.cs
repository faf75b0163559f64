using Artemis.Interface;
using rot.utils;

namespace rot.main.components
{
	// Marks the ally hero whose skill an arena skill button (actionType: INPUT_SKILL, INPUT_SKILL_2 …) casts.
	public class ArenaInputSkillComponent : IComponent
	{
		public ActionType actionType;
	}
}
