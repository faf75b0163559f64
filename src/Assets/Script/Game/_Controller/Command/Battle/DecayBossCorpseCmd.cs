using System.Collections;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using UnityEngine;

namespace rot.command
{
	// The fallen boss (tag "b") lies a moment, then sinks into the ground and is gone.
	public class DecayBossCorpseCmd : strange.extensions.command.impl.Command
	{
		public const float LIE_TIME = 2f;
		public const float SINK_TIME = 1.5f;
		public const float SINK_DEPTH = 2f;

		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity boss = world != null ? world.TagManager.GetEntity("b") : null;
			if (boss == null || !boss.HasComponent<CharacterMediatorComponent>())
				return;
			GameObject corpse = boss.GetComponent<CharacterMediatorComponent>().GetGameObject();
			if (corpse != null)
				RotCoroutiner.StartCoroutine(Decay(corpse));
		}

		private static IEnumerator Decay(GameObject corpse)
		{
			yield return new WaitForSeconds(LIE_TIME);
			if (corpse == null)
				yield break;
			Vector3 from = corpse.transform.position;
			Vector3 to = from - new Vector3(0f, SINK_DEPTH, 0f);
			float time = 0f;
			while (time < SINK_TIME && corpse != null)
			{
				time += Time.deltaTime;
				corpse.transform.position = Vector3.Lerp(from, to, time / SINK_TIME);
				yield return null;
			}
			if (corpse != null)
				corpse.SetActive(false);
		}
	}
}
