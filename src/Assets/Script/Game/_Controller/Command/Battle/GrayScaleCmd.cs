using System.Collections.Generic;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using UnityEngine;

namespace rot.command
{
	// The battle loses its colours (true: a lost fight) or gets them back (false): every material of the map and of the
	// characters turns to its own grey, and back to the colour it had.
	public class GrayScaleCmd : strange.extensions.command.impl.Command
	{
		private static readonly Dictionary<Material, Color> colours = new Dictionary<Material, Color>();

		[Inject]
		public bool gray { get; set; }

		public override void Execute()
		{
			if (!gray)
			{
				foreach (KeyValuePair<Material, Color> entry in colours)
				{
					if (entry.Key != null)
						entry.Key.color = entry.Value;
				}
				colours.Clear();
				return;
			}

			BattleEnvironmentView battleView = EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
			if (battleView != null)
				Gray(battleView.gameObject);

			EntityWorld world = Service.Get<EntityWorld>();
			if (world == null)
				return;
			Bag<Entity> entities = world.EntityManager.ActiveEntities;
			for (int i = 0; i < entities.Count; i++)
			{
				Entity entity = entities.Get(i);
				if (entity != null && entity.HasComponent<CharacterMediatorComponent>())
					Gray(entity.GetComponent<CharacterMediatorComponent>().GetGameObject());
			}
		}

		private void Gray(GameObject root)
		{
			if (root == null)
				return;
			Renderer[] renderers = root.GetComponentsInChildren<Renderer>(true);
			for (int i = 0; i < renderers.Length; i++)
			{
				Material[] materials = renderers[i].materials;
				for (int m = 0; m < materials.Length; m++)
				{
					Material material = materials[m];
					if (material == null || colours.ContainsKey(material))
						continue;
					Color c = material.color;
					colours[material] = c;
					float grey = 0.299f * c.r + 0.587f * c.g + 0.114f * c.b;
					material.color = new Color(grey, grey, grey, c.a);
				}
			}
		}
	}
}
