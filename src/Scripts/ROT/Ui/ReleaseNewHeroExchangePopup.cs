/*
 * Declares a MonoBehaviour with an empty constructor and empty Start and Update methods.
 */
using UnityEngine;

public class ReleaseNewHeroExchangePopup : MonoBehaviour {

	public ReleaseNewHeroExchangePopup () {}

	void Start () {
	
	}

	void Update () {
	
	}
}
