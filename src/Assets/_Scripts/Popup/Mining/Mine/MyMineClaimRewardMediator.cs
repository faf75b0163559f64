using UnityEngine;
using drataTo.Utils.Core;
/// <summary>
/// No fields or listeners are defined, and Start and Update do no work.
/// </summary>
public class MyMineClaimRewardMediator : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
