/*
 * Survives scene loads and destroys itself shortly after the current scene becomes GAME or
 * WORLDMAP.
 */
using System.Collections;

using rot.main.model;

using drataTo.Utils.Core;

public class DisplayChallengeFailedContainerView : UnityEngine.MonoBehaviour {
	
	void Awake () {
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);		
	}

	void Update () {
		if (Service.Get<GameStaticData>().currentScene == SceneType.GAME || Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP) {
			
			// This starts a new Delay every frame while the condition holds. The first one to
			// finish, two frames plus 0.1 s later, destroys the object.
			StartCoroutine(Delay());
		}
	}
	
	
	IEnumerator Delay ()
	{
		yield return null;		
		yield return null;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(this.gameObject);               
	}
	
}
