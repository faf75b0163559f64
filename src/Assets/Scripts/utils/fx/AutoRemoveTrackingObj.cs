using UnityEngine;

// A label that follows an object of the scene goes when that object goes.
public class AutoRemoveTrackingObj : MonoBehaviour
{
	public GameObject target;

	void LateUpdate()
	{
		if (target == null)
		{
			Destroy(gameObject);
		}
	}
}
