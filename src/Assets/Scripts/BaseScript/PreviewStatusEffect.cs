/*
 * Previews a status effect on a model. Start measures the height of the first skinned mesh's
 * bounds and spawns statusPrefab as a child. Update then places it each frame according to the
 * effect's layer.
 */
using UnityEngine;
using rot.utils;
using rot.main.components;

public class PreviewStatusEffect : MonoBehaviour
{
    public GameObject statusPrefab;

    private float height;               // entity height
    private GameObject eff;             // the game object of effect
    private StatusEffectData data;      // the loaded effect

    // Use this for initialization
    void Start()
    {
        SkinnedMeshRenderer skin = Tools.FindSkinnedMeshInAllChild(transform);
        height = skin.bounds.size.y;

        eff = Instantiate(statusPrefab) as GameObject;
        // Passing false keeps the prefab's own local offset rather than its world position.
        eff.transform.SetParent(transform, false);
        data = eff.GetComponent<StatusEffectData>();
    }

    // Update is called once per frame
    void Update()
    {
        eff.transform.localPosition = GetEffectPosition(data.Layer);
    }

    /// <summary>
    /// Example with height 2: Ground sits at 0.025, Body at 1 and Head at 2; any other layer
    /// returns the origin.
    /// </summary>
    private Vector3 GetEffectPosition(StatusEffectLayer layer)
    {
        Vector3 v = Vector3.zero;
        switch (layer)
        {
            case StatusEffectLayer.Ground:
                v = new Vector3(0f, 0.025f, 0f);
                break;
            case StatusEffectLayer.Body:
                v = new Vector3(0f, height * 0.5f, 0f);
                break;
            case StatusEffectLayer.Head:
                v = new Vector3(0f, height, 0f);
                break;
        }

        return v;
    }
}
