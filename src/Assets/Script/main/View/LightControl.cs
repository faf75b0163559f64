using UnityEngine;

// The select-hero scene's character lighting: the skinned meshes it lights and the extra light scale they get
// (the shading is the engine's part).
public class LightControl : MonoBehaviour
{
	public SkinnedMeshRenderer[] skins;
	public float cacheAddScale;
}
