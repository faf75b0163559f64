/*
 * Holds serializable per-attack settings (timing, effect and projectile names, sound cues, ranges)
 * and manages effects attached to a character's skeleton bones. DefaultCharacterEffectOnJoint
 * spawns a pooled effect and parents it to a bone of the first skinned mesh found under a
 * transform. It keeps the effect's layer matched to that bone. Later it either returns the effect
 * to ObjectPool or destroys it, and clears the reference either way.
 */
using UnityEngine;
using rot.utils;
using Level;
using System;
using System.Collections.Generic;

[System.Serializable]
public class AttackEffectData
{
	/** Do not modified ! */
    public void SetDefault() {
		ActionTime=0;
		extension = NormalAttackExtension.None;
		index=-1;
		soundEffects = new List<NormalAttackSoundEffectData>();
    }
	
	public float ActionTime;
	public string BeHit;
	public string Action;
	public string Bullet;
	public bool followCharacter;
	public NormalAttackExtension extension;
	public string jointEffect;
	public int index;
	public int frame;
	/// <summary>
	/// Each entry pairs a clip or clip path with the frame on which it starts.
	/// </summary>
	public List<NormalAttackSoundEffectData> soundEffects;
	public AudioSource audioSource;
	public float attackRange;
	public float knockbackDistance;
	public float effectDistance;
	public float skillDuration;

    public int normalAtkComboType = 1;
    public float customProjectileRadius = 0.5f;

	public bool effectOnJointIsTrail;
    public int weaponJointIndex;
}

[System.Serializable]
public class NormalAttackSoundEffectData
{
    public AudioClip audioClip;
    public string audioClipPath;
    public int startFrame;
}

[System.Serializable]
public class DefaultCharacterEffectOnJoint {
    /**
     * Full path of the effect prefab. The path is the same as in ObjectPool.
     */
    public string effectPath;
    
    /**
     * The index of the joint where the effect will be attached.  
     */
    public int jointIndex;
    
    public GameObject effect;
    
    public Vector3 localPos;
    public Vector3 localAngle;
    
    public Vector3 localScale;
    
    /// <summary>
    /// Spawns only when no effect is held or isForced is true. The layer sync at the end runs on
    /// every call, so a repeat call with an effect already in place just re-matches its layer.
    /// </summary>
    public void AddCharacterEffect(Transform trans, bool isForced = false) {
        if (effect == null || isForced) {
            if (!string.IsNullOrEmpty(effectPath)) {
                Transform joint = Tools.FindSkinnedMeshInAllChild(trans).bones[jointIndex];
      
                if (joint != null) {
                    effect = ObjectPool.SpawnEffect(effectPath);

                    if (effect == null) {
                        DLog.Log("66666 "+effectPath+ " path is null");
                        return;
                    }

                    effect.transform.parent = joint;
                    effect.transform.localPosition = localPos;
                    effect.transform.localEulerAngles = localAngle;

                    // An all-zero localScale, the Vector3 default, fails this test and leaves the
                    // prefab's own scale untouched.
                    if ((localScale.x != 0) && (localScale.z != 0)) {
                        effect.transform.localScale = localScale;
                    }

                }
                else {
                    DLog.Log("joint " + jointIndex + " of " + trans.name + " is null.");
                }
            }
        }

        Transform layerJoint = Tools.FindSkinnedMeshInAllChild(trans).bones[jointIndex];
        if (layerJoint != null) {
            SetEffectLayer(layerJoint.gameObject.layer);
        }
    }

    public void SetEffectLayer(int layer)
    {
        if (effect != null && effect.layer != layer) {
            effect.layer = layer;

            // Passing true also collects inactive children, so hidden sub-objects get the layer
            // too.
            Transform[] tChildTransforms = effect.GetComponentsInChildren<Transform>(true);
            foreach (Transform t in tChildTransforms) {
                t.gameObject.layer = layer;
            }
        }
    }

    /// <summary>
    /// Returns the effect to the pool for reuse; DestroyCharacterEffect below removes it outright
    /// instead.
    /// </summary>
    public void DetachCharacterEffect() {
        if (effect != null) {
            ObjectPool.Recycle(effect);
            effect = null;
        }
    }
    
    public void DestroyCharacterEffect() {
        if (effect != null) {
            GameObject.Destroy(effect);
            effect = null;
        }
    }
}
