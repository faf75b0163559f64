using UnityEngine;

// Keeps a panel of the UI the size of the screen: scales it by the screen's aspect against the design aspect.
public class AutoScaleWithScreen : MonoBehaviour
{
	public float designWidth = 1280f;
	public float designHeight = 720f;

	void Start()
	{
		float design = designWidth / designHeight;
		float screen = Screen.height > 0 ? (float)Screen.width / Screen.height : design;
		float scale = screen < design ? screen / design : 1f;
		transform.localScale = new Vector3(scale, scale, 1f);
	}
}
