/*
 * A component with empty Start and Update methods, so attaching it adds no behaviour.
 */
using UnityEngine;

public class StarChestItemView : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
