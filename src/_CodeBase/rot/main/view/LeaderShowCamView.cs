using System.Collections;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The victory camera path (SetupCamStartBattleCmd makes it and gives its camera the map's fog colour): when the
	// battle is won it moves to the leader (tag "l") and films the leader's victory for a moment.
	public class LeaderShowCamView : View
	{
		public Camera cam;
		public float duration = 3f;

		internal void Init()
		{
			if (cam != null)
				cam.gameObject.SetActive(false);
		}

		internal void Play()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity leader = world != null ? world.TagManager.GetEntity("l") : null;
			if (leader == null || !leader.HasComponent<CharacterMediatorComponent>())
				return;
			GameObject leaderObject = leader.GetComponent<CharacterMediatorComponent>().GetGameObject();
			if (leaderObject == null)
				return;
			transform.position = leaderObject.transform.position;
			transform.rotation = leaderObject.transform.rotation;
			StopAllCoroutines();
			StartCoroutine(Film());
		}

		private IEnumerator Film()
		{
			if (cam != null)
				cam.gameObject.SetActive(true);
			yield return new WaitForSeconds(duration);
			if (cam != null)
				cam.gameObject.SetActive(false);
		}
	}
}
