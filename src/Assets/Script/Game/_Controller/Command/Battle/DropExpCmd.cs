using Artemis;
using Artemis.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using UnityEngine;

namespace rot.command
{
	// A fallen enemy's exp (true: the boss's) shows over each hero of the player's team: an even share of the dungeon's
	// hero exp for a mob, the rest of it for the boss (the server gives the exp itself when the battle ends).
	public class DropExpCmd : strange.extensions.command.impl.Command
	{
		public const int TEXT_SIZE = 24;
		public const int BOSS_TEXT_SIZE = 32;
		public const float TEXT_TIME = 1f;

		[Inject]
		public bool isBoss { get; set; }

		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (world == null || dungeon == null)
				return;

			int mobs = Mathf.Max(1, dungeon.totalMob);
			int exp = isBoss ? dungeon.heroExp - (dungeon.heroExp / mobs) * (mobs - 1) : dungeon.heroExp / mobs;
			if (exp <= 0)
				return;

			string text = "+" + exp + " EXP";
			Bag<Entity> allies = world.GroupManager.GetEntities(EntityGroup.ALLY);
			for (int i = 0; allies != null && i < allies.Count; i++)
			{
				Entity ally = allies.Get(i);
				if (ally != null && ally.HasComponent<HUDMediatorComponent>())
					ally.GetComponent<HUDMediatorComponent>().ShowEffectText(text, new Color(0f, 1f, 1f, 1f), Color.black, isBoss ? BOSS_TEXT_SIZE : TEXT_SIZE, TEXT_TIME);
			}
		}
	}
}
