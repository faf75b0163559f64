/*
 * Holds a character's three combo attack settings, its voice and effect paths, and the effects
 * attached to its bones, in the editor and at runtime. Because it runs in edit mode, lifecycle
 * hooks check Application.isPlaying so joint effects spawn only in play. Enable and start attach
 * the effects, disable returns them to the pool, and destroy removes them. Skill previews go
 * through a NormalAttackPreviewExt created on the first CastSkill and ticked from Update.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.utils;

[ExecuteInEditMode]
public class AttackComboEffectData : MonoBehaviour
{
    public AttackEffectData Atk1, Atk2, Atk3;

      public float movingSpeed;
	  public float baseMovingSpeed;
	  public bool isConfigBaseMovingSpd;
    
    public float colliderRadius = .5f;
    public float hiddenAttackSpeedMultiplier = 1f;


    // new custom effects for First Attack
    public string behitSoundPath, armorCollisionSoundPath, battleEntranceVoicePath, skillVoice_1_Path, skillVoice_2_Path, victoryVoicePath, defeatVoicePath, spawnEffectPath, dieEffectPath;

    public bool enablePremiumThirdAttack;
    
    // constant values for boss effetc 
    public float customBossScale = 2f, customMiniBossScale = 1.5f;
    private NormalAttackPreviewExt previewExt;

    
    [SerializeField]
    public List<DefaultCharacterEffectOnJoint>  effectOnJoint;


    void Awake()
	{
	}

	
    void Start()
    {
        // Start and OnEnable both call this on first activation; the second call finds the effect
        // already held and only re-syncs its layer.
        if (Application.isPlaying) {
            InitializeEffectOnJoint();
        }
    }

    /// <summary>
    /// Destroys rather than recycles. OnDisable runs first and has already recycled, so this only
    /// reaches effects still held.
    /// </summary>
    void OnDestroy() {
        if (effectOnJoint != null) {            
            for (int i = 0; i < effectOnJoint.Count; i++) {
                effectOnJoint[i].DestroyCharacterEffect();
            }
        }
    }

    public void InitializeEffectOnJoint() {
        if (effectOnJoint != null) {            
            for (int i = 0; i < effectOnJoint.Count; i++) {
                effectOnJoint[i].AddCharacterEffect(this.transform);
            }
        }
    }

    public void SetLayerForEffectOnJoint(int layer)
    {
        DLog.Log("set layer "+layer + " for " + gameObject.name);
        if (effectOnJoint != null) {            
            for (int i = 0; i < effectOnJoint.Count; i++) {
                effectOnJoint[i].SetEffectLayer(layer);
            }
        }
    }


    /// <summary>
    /// Passes isForced, so every entry spawns a new effect even when one is already held.
    /// </summary>
    public void ForceInitializeEffectOnJoint()
    {
        if (effectOnJoint != null)
        {
            for (int i = 0; i < effectOnJoint.Count; i++)
            {
                effectOnJoint[i].AddCharacterEffect(this.transform, true);
            }
        }
    }


    void OnEnable()
    {
        if (Application.isPlaying) {
            InitializeEffectOnJoint();
        }
    }
    
    void OnDisable()
    {
        DetachCharacterEffect();

        if (previewExt != null)
        {
            previewExt.CleanUp();
        }
    }
    
    private void DetachCharacterEffect() {
        if (effectOnJoint != null) {
            for(int i = 0; i < effectOnJoint.Count; i++) {
                effectOnJoint[i].DetachCharacterEffect();
            }
        }
    }
    
    public void Init() {
        // Keeps existing data when Atk1 is set, so SetDefaultValues resets the current objects
        // rather than replacing them.
        if (Atk1!=null) return;
      	Atk1 = new AttackEffectData();
      	Atk2 = new AttackEffectData();
      	Atk3 = new AttackEffectData();
    }
    
    public void SetDefaultValues() {
      	Init();
      	Atk1.SetDefault();
      	Atk2.SetDefault();
      	Atk3.SetDefault();
    }


    private CharacterObjectCaching cache;

    /**
    * Returns a cache object with references to objects for faster execution.
    */
    public CharacterObjectCaching GetCachingObject(GameObject go) {
    	// Looks up the component only on the first call. It is added and initialized with the
    	// first skinned mesh under go only when go lacks one.
    	if (cache==null) {
    		cache = go.GetComponent<CharacterObjectCaching>();
    		if (cache==null) {
    			cache = go.AddComponent<CharacterObjectCaching>();
    			cache.skin = Tools.FindSkinnedMeshInAllChild(go.transform);
    			cache.Init();
    		}
    	}
    	return cache;
    }

    void Update()
    {
        if (previewExt != null) previewExt.OnUpdate(Time.deltaTime);
    }

    public void CastSkill(SkillTypeCode skillTypeCode, bool testMoving = false)
    {
        if (previewExt == null) {
            // Created by type name through reflection the first time, then reused; it receives
            // this object's AttackComboData and Animation components.
            previewExt = (NormalAttackPreviewExt)System.Activator.CreateInstance(System.Type.GetType("NormalAttackPreviewExt")); ;
            previewExt.Init(GetComponent<AttackComboData>(), this, GetComponent<Animation>());
        }
            
        previewExt.CastSkill(skillTypeCode, testMoving);
    }
}
