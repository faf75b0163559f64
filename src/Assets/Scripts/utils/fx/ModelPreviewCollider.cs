using UnityEngine;

// The box that catches drags on a hero model shown in a popup (to turn it): its centre and size around the model.
public class ModelPreviewCollider
{
	public Vector3 center;
	public Vector3 size;

	public ModelPreviewCollider() : this(new Vector3(0f, 1f, 0f), new Vector3(1.5f, 2f, 1.5f))
	{
	}

	public ModelPreviewCollider(Vector3 center, Vector3 size)
	{
		this.center = center;
		this.size = size;
	}
}
