using UnityEngine;

// A part of a pooled character model: when the part is switched off it goes back to the pool of its model's path.
public class AutoRemovePool : MonoBehaviour
{
	private string poolPath;

	public void SetPoolPath(string poolPath)
	{
		this.poolPath = poolPath;
	}

	void OnDisable()
	{
		if (!string.IsNullOrEmpty(poolPath) && ObjectPool.IsPooled(poolPath))
		{
			ObjectPool.Recycle(gameObject);
		}
	}
}
