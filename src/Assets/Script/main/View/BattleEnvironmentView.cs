/*
 * Loads and manages a battle map under a "scene_envi" root; Initialization must run first to
 * create that root. LoadMapModel instantiates the model asynchronously and mirrors maps whose
 * names end in "_f". It then copies some materials and caches colourable ones, each with a
 * TweenColor, applies light and camera settings, and static-batches the root. The materials,
 * tweenC and enviBaseColor collections share indexes, so SetColor can flash each material and
 * later tween it back. Portals come from the object pool, switch between open and locked variants,
 * and are recycled by Clear along with the root.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using nFury.Utils.Core;
using nFury.Assets;
using nFury.Tasks;
using rot.main.datamanager;
using rot.relic.view;
using rot.utils;

public class BattleEnvironmentView : MonoBehaviour , ICallback
{
    /// <summary>
    /// Replaced by the loaded model's ChangeLightSettings fog colour when the model has that
    /// component.
    /// </summary>
    public Color fogColor;

    private GameObject root;
    private GameObject environment;
    private GameObject portal;
    private GameObject portalLocked;
    private int lenX;
    private int lenZ;
    private float offCenterX;
    private float offCenterZ;

    /// <summary>
    /// Distinct shared materials that have a _Color property. Index i matches tweenC[i] and
    /// enviBaseColor[i].
    /// </summary>
    private List<Material> materials = new List<Material>();
    private List<TweenColor> tweenC = new List<TweenColor>();

    /// <summary>
    /// Filled by CacheMatColor after a model loads; its length bounds the loops in SetColor and
    /// RevertColor.
    /// </summary>
    private Color[] enviBaseColor;

    public ICallback systemCallback { get;set; }
    
    #region - - - - - - Initial - - - - - -
    
    /// <summary>
    /// Creates the root that LoadMapModel and SetPortal parent their objects to, so it must precede
    /// both.
    /// </summary>
    internal void Initialization(int lenX, int lenZ,float offCenterX,float offCenterZ)
    {
        this.lenX = lenX;
        this.lenZ = lenZ;
        this.offCenterX = offCenterX;
        this.offCenterZ = offCenterZ;
        this.root = new GameObject("scene_envi");
        root.transform.parent = gameObject.transform;
        root.transform.localPosition = Vector3.zero;
    }
    
    #endregion

    /// <summary>
    /// Passes every callback straight on, so systemCallback must be assigned first.
    /// </summary>
    public void Callback(ActionType action, params object[] cookie)
    {
        systemCallback.Callback(action, cookie);
    }

    /// <summary>
    /// Destroys the previous model instance before loading the new one.
    /// </summary>
    public void LoadMapModel(string modelAddress, string mapName)
    {
        if (this.environment != null)
        {
            GameObject.Destroy(environment);
        }

        ModelAssetData data = Utils.GetMapModelAssetData(modelAddress);

        // Runs when the asset load succeeds; x is the loaded prefab that gets instantiated under
        // root.
        AssetSuccessDelegate successHandler = (x, y) =>
        {
            environment = GameObject.Instantiate(x as GameObject) as GameObject;
            environment.transform.parent = root.transform;
            FlipModel(mapName);
            FindAllRenderer(environment.transform);
            // Must follow FindAllRenderer, because it sizes the colour array from the materials
            // that call collected.
            CacheMatColor();

            ChangeLightSettings change = environment.GetComponent<ChangeLightSettings>();
            if (change != null)
            {
                change.ChangeLightMap();
                this.fogColor = change.fogColor;
            }
			
			//change camera config at each level
			ChangeCameraSettings cam = environment.GetComponent<ChangeCameraSettings>();
			if(cam != null)
			{
				Service.Get<GameStaticData>().camConfig  = cam.mainCamera;
			}
            else
            {
                // Uses the default camera config when the model carries no ChangeCameraSettings
                // component.
                Service.Get<GameStaticData>().camConfig = Resources.Load<CameraConfig>("Config/Camera/DefaultCamera");
            }
            
            // Objects combined by StaticBatchingUtility should not move afterwards, so flipping
            // and material setup happen before this call.
            StaticBatchingUtility.Combine(root);
            Service.Get<SignalManager>().retainSequenceByLoadModelSignal.Dispatch(modelAddress, false);
        };
        // Dispatches true for this address before the async load; the success handler dispatches
        // false for the same address.
        Service.Get<SignalManager>().retainSequenceByLoadModelSignal.Dispatch(modelAddress, true);
        UniversalAssetLoader.Instance.LoadMapModel(data, successHandler, null);
    }


    /// <summary>
    /// Besides clearing the material lists and recycling both portals, this destroys the root, so
    /// Initialization is needed again before reuse.
    /// </summary>
    public void Clear()
    {
        this.materials.Clear();
        this.tweenC.Clear();
        ObjectPool.Recycle(portal);
        ObjectPool.Recycle(portalLocked);
        GameObject.Destroy(root);
    }

    public void SetPortal(Vector3 pos)
    {
        // Spawns the open portal at pos with its prefab's rotation and hides it. The locked
        // variant spawned next stays visible.
        portal = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().PortalPath, root.transform, pos, ObjectPool.GetPrefab(Service.Get<EffectPathManager>().PortalPath).transform.rotation);
        portal.SetActive(false);
        portalLocked = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().PortalPathLocked, root.transform, pos, ObjectPool.GetPrefab(Service.Get<EffectPathManager>().PortalPathLocked).transform.rotation);
    }

    public void ActivatePortal()
    {
        portal.SetActive(true);
        portalLocked.SetActive(false);
    }

    public void DeactivatePortal()
    {
        portal.SetActive(false);
        portalLocked.SetActive(true);
    }

    /// <summary>
    /// Collects every Light in the model and lets ShadowPlanarPostFx pick one; it needs a loaded
    /// environment.
    /// </summary>
    public Light GetLight()
    {
        Light[] lights = environment.GetComponentsInChildren<Light>();
        return ShadowPlanarPostFx.GetLight(lights);
    }

    //highlight
    public void SetColor(Color c)
    {
        // ResetToBeginning samples each tween at its start, snapping the material to c.
        // RevertColor then plays toward the cached colour. After a single load, enviBaseColor and
        // tweenC have the same count.
        for (int i = 0; i < this.enviBaseColor.Length; i++)
        {
            tweenC[i].from = c;
            tweenC[i].ResetToBeginning();
        }
        StartCoroutine(RevertColor());
    }

    /// <summary>
    /// Visits this transform, then all descendants depth-first, so every renderer in the model is
    /// processed.
    /// </summary>
    private void FindAllRenderer(Transform root)
    {
        Renderer rend = root.renderer;

        CreateMaterialInstance(rend);
        CacheColorableMaterials(rend);

        for (int i = 0; i < root.childCount; i++)
        {
            FindAllRenderer(root.GetChild(i));
        }
    }

    void CreateMaterialInstance(Renderer rend)
    {
        // Only renderers carrying a MaterialMotion component get a private copy. Assigning the
        // copy makes later sharedMaterial reads return it.
        if (rend == null || rend.GetComponent<MaterialMontion.MaterialMotion>() == null)
            return;

        Material mat = new Material(rend.material);
        rend.material = mat;
    }

    private void CacheColorableMaterials(Renderer rend)
    {
        if (rend == null) return;
        Material mat = rend.sharedMaterial;
        if (mat == null) return;

        // Deduplicates by material. One TweenColor is added, to the first renderer found using
        // that material. useSharedMaterial lets it recolour every renderer sharing the material.
        if (!this.materials.Contains(mat))
        {
            // dont tween with Color = TRANSPARENT IF IT HASN'T COLOR PROPERTY
            if (!mat.HasProperty("_Color")) return;

            this.materials.Add(mat);
            TweenColor tc = rend.gameObject.AddComponent<TweenColor>();
            tc.enabled = false;
            tc.ignoreTimeScale = true;
            tc.useSharedMaterial = true;
            // Eases from the flash colour back to the material's colour at load over 0.3 s,
            // ignoring time scale.
            tc.animationCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
            tc.duration = 0.3f;
            tc.to = mat.color;
            this.tweenC.Add(tc);
        }
    }

    private void CacheMatColor()
    {
        // Snapshots each cached material's colour in the same order as the materials list.
        this.enviBaseColor = new Color[materials.Count];
        for (int i = 0; i < enviBaseColor.Length; i ++ )
        {
            enviBaseColor[i] = materials[i].color;
        }
    }

    private void FlipModel(string mapName)
    {
        Transform tf = null;
        // Applies only to names ending in "_f", and only to the model's direct children.
        if (mapName.EndsWith("_f"))
        {
            tf = environment.transform;
            for (int i = 0; i < tf.childCount; i++)
            {
                Transform child = tf.GetChild(i);
                if (child.GetComponent<Light>() == null)
                {
                    // Non-light children are mirrored on X by negating localScale.x; a scale of 2
                    // becomes -2.
                    child.localScale = new Vector3(child.localScale.x * -1, child.localScale.y, child.localScale.z);
                }
                else
                {
                    // Lights are not scaled; their world Y rotation is negated instead, so 30
                    // degrees becomes -30.
                    Vector3 euler = child.rotation.eulerAngles;
                    euler.y *= -1;
                    child.rotation = Quaternion.Euler(euler);
                }
            }
        }
    }

    private IEnumerator RevertColor()
    {
        // Holds the flash colour for 0.25 s of scaled time before every tween plays back.
        yield return new WaitForSeconds(0.25f);
        for (int i = 0; i < this.enviBaseColor.Length; i++)
        {
            tweenC[i].PlayForward();
        }
    }
}
