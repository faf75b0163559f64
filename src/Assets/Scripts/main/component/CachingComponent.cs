/*
 * Wraps a CharacterObjectCaching to give a character's skinned mesh stacks of temporary materials
 * and scales, cached joint lookups and a height. The constructor runs InitJointIndexs, which reads
 * the mesh bounds and resolves bone indices into cache.skin.bones. The joint getters read that
 * array at those indices, so they match only while its order is unchanged. ReplaceMesh reorders
 * the bone array to fit a new mesh, then reruns InitJointIndexs so the cached indices follow.
 * Material and scale changes update this class's lists first and then apply the result through the
 * cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Artemis.Interface;

using rot.utils;

namespace rot.main.components
{
	public class CachingComponent : IComponent
	{
		//==============================================================================================================
		// MEMBERS
		//==============================================================================================================
		private CharacterObjectCaching cache;
		/// <summary>
		/// Vertical size of the renderer's world-space bounds at the moment InitJointIndexs last
		/// ran; it is not refreshed as the character moves or animates.
		/// </summary>
		private float height;
		/// <summary>
		/// Base material that RemoveTemporaryMaterial falls back to once no temporary material is
		/// left; only SetMaterial writes it.
		/// </summary>
		private Material originalMat;
		/// <summary>
		/// Temporary materials in the order they were applied; the last entry is the one shown.
		/// </summary>
		private List<Material> tempMat;
		/// <summary>
		/// Works the same way as tempMat but for scales, with 1 as the fallback when the list is
		/// empty.
		/// </summary>
		private List<float> tempScale;
		/// <summary>
		/// Starts true; DisableFlashHit clears it and nothing here sets it back, so hit flashes
		/// stop for the rest of this component's life.
		/// </summary>
		private bool hasFlashHit = true;

		// joints access layer
		public int leftHandIndex;
		public int rightHandIndex;
		public int spineIndex;
		public int leftShoulderIndex;
		public int rightShoulderIndex;
		public int headIndex;

		//==============================================================================================================
		// SETUP
		//==============================================================================================================
		public CachingComponent(CharacterObjectCaching cache)
		{
			this.cache = cache;
			InitJointIndexs();
			tempMat = new List<Material>();
			tempScale = new List<float>();
		}
		
		private void InitJointIndexs()
		{
			// Rerun by ReplaceMesh, so the height is read again after the mesh swap.
			height = cache.skin.bounds.size.y;
			
			// The comparison passed is OrdinalIgnoreCase, so a joint name that differs from this
			// one only in letter case is matched the same way.
			leftHandIndex = Tools.GetJointIndex("wrist_L_Joint", cache.skin, StringComparison.OrdinalIgnoreCase);
			rightHandIndex = Tools.GetJointIndex("wrist_R_Joint", cache.skin, StringComparison.OrdinalIgnoreCase);
			// The spine is found by Tools.GetSpineIndex rather than by a fixed joint name like the
			// other joints.
			spineIndex = Tools.GetSpineIndex(cache.skin);
			leftShoulderIndex = Tools.GetJointIndex("shoulder_L_Joint", cache.skin, StringComparison.OrdinalIgnoreCase);
			rightShoulderIndex = Tools.GetJointIndex("shoulder_R_Joint", cache.skin, StringComparison.OrdinalIgnoreCase);
			headIndex = Tools.GetJointIndex("head_joint", cache.skin, StringComparison.OrdinalIgnoreCase);
		}

		//==============================================================================================================
		// MATERIAL
		//==============================================================================================================
		public Material GetMaterial()
		{
			// Renderer.material gives this renderer's own material instance, which ReplaceMesh
			// also writes a texture into.
			return cache.skin.material;
		}

		public Material GetOriginalMaterial()
		{
			return originalMat;
		}


		public void SetMaterial(Material mat, bool reapplyColor = false)
		{
			// Stored before applying, so later temporary-material removals can fall back to it;
			// reapplyColor is only passed on to the cache.
			originalMat = mat;
			cache.SetMaterial(mat, reapplyColor);
		}

		public void SetTemporaryMaterial(Material mat)
		{
			tempMat.Add(mat);
			cache.SetMaterial(mat, false);
		}

		public void RemoveTemporaryMaterial(Material mat)
		{
			// List.Remove drops only the first equal entry, so a material added twice needs two
			// removals before it stops showing.
			tempMat.Remove(mat);
			// Example: apply A then B, then remove A; the list is [B] and B stays shown. Removing
			// B empties the list, so originalMat is applied.
			cache.SetMaterial(tempMat.Count > 0 ? tempMat[tempMat.Count - 1] : originalMat, false);
		}

		//==============================================================================================================
		// SCALE
		//==============================================================================================================

		public void SetTemporaryScale(float scale, float duration = -1)
		{
			tempScale.Add(scale);
			// Example: SetTemporaryScale(1.5) then SetTemporaryScale(2) shows 2.
			// RemoveTemporaryScale(2) goes back to 1.5, and removing 1.5 restores 1.
			cache.SetScale(scale, duration);
		}

		public void RemoveTemporaryScale(float scale, float duration = -1)
		{
			// Removal matches by exact float equality, so the caller must pass the same value it
			// added.
			tempScale.Remove(scale);
			cache.SetScale(tempScale.Count > 0 ? tempScale[tempScale.Count - 1] : 1f, duration);
		}

		//==============================================================================================================
		// HEIGHT
		//==============================================================================================================
		public float GetHeight()
		{
			return height;
		}

		//==============================================================================================================
		// Hit Flash
		//==============================================================================================================
		public void SetHitFlash(HeroRoleType dealerType)
		{
			// Flash requests are dropped once DisableFlashHit has run.
			if (hasFlashHit)
				cache.SetHitFlash(dealerType);
		}

		public void DisableFlashHit()
		{
			this.hasFlashHit = false;
		}

		//==============================================================================================================
		// GET JOINT
		//==============================================================================================================
		public Transform GetPivot()
		{
			return cache.pivot;
		}
		
		public Transform[] GetAllJoints()
		{
			return cache.skin.bones;
		}
		
		public Transform GetLeftHand()
		{
			// Every joint getter indexes cache.skin.bones with the index cached by
			// InitJointIndexs.
			return cache.skin.bones[leftHandIndex];
		}
		
		public Transform GetRightHand()
		{
			return cache.skin.bones[rightHandIndex];
		}
		
		public Transform GetLeftShoulder()
		{
			return cache.skin.bones[leftShoulderIndex];
		}
		
		public Transform GetRightShoulder()
		{
			return cache.skin.bones[rightShoulderIndex];
		}
		
		public Transform GetSpine()
		{
			return cache.skin.bones[spineIndex];
		}
		
		public Transform GetHead()
		{
			return cache.skin.bones[headIndex];
		}
		
		public Transform GetRoot()
		{
			return cache.skin.rootBone;
		}

		//==============================================================================================================
		// Collider
		//==============================================================================================================
		public void SetupCollider()
		{
			cache.SetupCollider();
		}

		//============================================================================================================== 
		// Render
		//============================================================================================================== 
		public void SetRender(bool isActive)
		{
			cache.skin.gameObject.SetActive(isActive);
			// Both the renderer's object and the root bone's object are toggled, so a root bone
			// that is not a child of the renderer is switched as well.
			GetRoot().gameObject.SetActive(isActive);
		}
		
		//==============================================================================================================
		// Replace MESH for Change Character
		//==============================================================================================================
		public void ReplaceMesh(SkinnedMeshRenderer mesh)
		{
			// Bone names of the new renderer, in the order its mesh's bone weights refer to them.
			List<string> nameList = new List<string >();
			// Sized to the current bone count, not to the new renderer's.
			Transform[] tempArray = new Transform[cache.skin.bones.Length];
			
			//have to rearrange to continuing index, because newly created Object may have a different index order
			for(int i = 0; i < mesh.bones.Length; i++)
			{
				nameList.Add(mesh.bones[i].name);
			}
		
			// j counts slots from the back of tempArray; those slots take bones that the new
			// renderer does not name.
			int j = 1;

			for(int i = 0; i < tempArray.Length; i++)
			{
				// Example: new bones [hip, spine, head], current bones [head, hip, spine, tail].
				// head goes to 2, hip to 0 and spine to 1. tail is not found, so it lands at 4-1 =
				// 3, giving [hip, spine, head, tail].
				int pos = nameList.IndexOf(cache.skin.bones[i].name);
				
				if(pos < 0)
				{
					tempArray[tempArray.Length - j] = cache.skin.bones[i];
					j++;
				}
				else
				{
					tempArray[pos] = cache.skin.bones[i];
				}
			}

			cache.skin.bones = tempArray;

			// Only the mesh and one texture are taken from the given renderer; its bone transforms
			// and its material object are not kept.
			cache.skin.sharedMesh = mesh.sharedMesh;

			// Copies only the "_basetexture" property into this renderer's material instance;
			// other properties of the new renderer's material are not carried over.
			GetMaterial().SetTexture("_basetexture" , mesh.sharedMaterial.GetTexture("_basetexture"));
			// Rerun because the cached joint indices and the height still refer to the old bone
			// order and mesh.
			InitJointIndexs();
		}
	}
}
