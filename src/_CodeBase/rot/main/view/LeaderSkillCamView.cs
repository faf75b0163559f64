using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The skill camera path under the main camera (SetupCamStartBattleCmd puts it there): a leader's big skill plays it
	// for a moment.
	public class LeaderSkillCamView : View
	{
		public GameObject path;
		public float duration = 1.5f;

		internal void Init()
		{
			if (path != null)
				path.SetActive(false);
		}

		internal void Play()
		{
			StopAllCoroutines();
			StartCoroutine(Focus());
		}

		private IEnumerator Focus()
		{
			if (path != null)
				path.SetActive(true);
			yield return new WaitForSeconds(duration);
			if (path != null)
				path.SetActive(false);
		}
	}
}
