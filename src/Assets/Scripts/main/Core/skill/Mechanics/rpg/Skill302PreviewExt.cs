/*
 * Previews volleys of straight projectiles. At every frame event except the last, four projectiles
 * of randomly chosen size leave the weapon bone in a fan around the caster's forward.
 */
using UnityEngine;
using rot.effectEditor;
using rot.utils;
using rot.main;
using rot.main.pmodule;

public class Skill302PreviewExt : PreviewExtension
{
	private SkillEffectData3 data;
	private int numOfProjSizes = 3;
	public int numOfProj = 4;
	public float maxAngle = 6f;
	public float speed = 15f;

	private string[] effects;
	private float angleDifference;

	private Transform weaponJoint;

	override public void Init(SkillEffectData3 skillEffectData)
	{
		base.Init(skillEffectData);
		effects = new string[numOfProjSizes];
		for (int i = 0; i < numOfProjSizes; ++i)
		{
			effects[i] = SetEffect(i, skillEffectData);
		}
		// The last frame event gets no callback.
		for (int i = 0; i < skillEffectData.frameEventCallback.Count - 1; ++i)
		{
			AddCallbackEvent(i, CallbackAddProjectiles);
		}

		// A 12-unit spread over 3 gaps gives 4, so the four shots go out at -6, -2, 2 and 6.
		angleDifference = maxAngle * 2 / (numOfProj - 1);
		// The weapon bone index comes from action block 0.
		weaponJoint = skillEffectData.GetSkinnedMeshRenderer().bones[skillEffectData.actionBlocks[0].index];
	}

	public void CallbackAddProjectiles()
	{
		int index;
		for(int si = 0; si < numOfProj; ++si)
		{
			// Integer Random.Range excludes its upper bound, so index is 0, 1 or 2.
			index = Random.Range(0, numOfProjSizes);
			Vector3 dir = Tools.RotateAroundY(skillEffectData.transform.forward, -maxAngle + si * angleDifference);
			GameObject obj = ObjectPool.SpawnEffect(effects[index]);
			obj.transform.position = weaponJoint.position;
			obj.transform.forward = dir;
			skillEffectData.AddProjectile(obj, new PFStraightModule(speed, 0f, 1000000000f, -1000000000f));
		}
	}
}
