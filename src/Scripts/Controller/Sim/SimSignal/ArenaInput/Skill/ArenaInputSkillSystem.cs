/*
 * Links on-screen skill buttons to characters: each action type maps to the entity carrying the
 * matching input component. A press is forwarded to the universal input system as an INPUT_SKILL
 * request with user access. The auto-skill action toggles the global auto flag instead.
 */
using UnityEngine;
using System.Collections.Generic;
using Artemis.System;
using Artemis;
using rot.utils;
using rot.main;
using rot.main.ai;
using rot.main.components;
using drataTo.Utils.Core;

public class ArenaInputSkillSystem : EntitySystem, ICallback
{
	private ICallback	universalInputSystem ;
	private Dictionary<ActionType, int>	dic = new Dictionary<ActionType, int>();

	public ArenaInputSkillSystem(ICallback universalInputSystem)
		:base(Aspect.All(typeof(ArenaInputSkillComponent)))
	{
		this.universalInputSystem = universalInputSystem ;
	}

	public void	Callback(ActionType action, params object[] cookie)
	{
		// The forwarded request carries the entity ID plus its AI group and index, so the mapped
		// entity must have an ArenaAIComponent.
		if (dic.ContainsKey(action))
		{
			int	entityId = dic[action] ;
			ArenaAIComponent	arenaAI = entityWorld.GetEntity(entityId).GetComponent<ArenaAIComponent>() ;
			universalInputSystem.Callback(ActionType.INPUT_SKILL, entityId,arenaAI.group, arenaAI.index, AccessLevel.UserAccess);
		}

		switch (action)
		{
		case ActionType.AUTO_SKILL:
			{
				Service.Get<GameStaticData>().IsAutoSkill = !Service.Get<GameStaticData>().IsAutoSkill;
			}
			break ;
		}
	}

	public override void OnAdded(Entity entity)
	{
		ArenaInputSkillComponent	comp = entity.GetComponent<ArenaInputSkillComponent>() ;
		// Only the first entity registered for an action type is kept; later ones are ignored.
		if (!dic.ContainsKey(comp.actionType))
		{
			dic.Add(comp.actionType, entity.Id);
		}
	}
	
	public override void OnRemoved(Entity entity)
	{
		ArenaInputSkillComponent	comp = entity.GetComponent<ArenaInputSkillComponent>() ;
		if (comp == null)
		{
			return ;
		}
		// Removal drops the mapping for the action type without checking which entity it pointed
		// to.
		if (dic.ContainsKey(comp.actionType))
		{
			dic.Remove(comp.actionType);
		}
	}
}
