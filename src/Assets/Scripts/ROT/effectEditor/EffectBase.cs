/*
 * Declares the enums the effect editor works with: projectile paths, attribute value kinds,
 * collision shapes, animation types, what to do when an animation changes, and what an effect
 * follows.
 */
using UnityEngine;


namespace rot.effectEditor {
	public enum ProjectileTrajectory
	{
		Straight ,
		Boomerang,
		BoomerangAndAutoTarget,
		MultipleDirection,
		FlyTowardJoint, 
		ConcentrateInSelf,
		ConcentrateInTarget,
		StraightWithFirstRotation
	}

	public enum AttributeValueType {
		intType,
		floatType,
		vector3Type
	}
	
	public enum CollisionShape
	{
		circle,
		rectangle,
		triangle,
		/// <summary>
		/// Count is 3, equal to the number of shapes declared before it.
		/// </summary>
		Count
	}
	
	public enum AnimType {
		None,
		CastSkill,
		Behit,
		Dead,
		Idle,
		Moving,
		NormalAttack1,
		NormalAttack2,
		SuperAttack,
		Stun,
		Victory,
		CastSkill2,
		CastSkill3,
		CastSkill4,
		CastSkill5,
		CastSkill6,
		CastSkill7,
		CastSkill8,
		CastSkill9,

		/// <summary>
		/// Count is 19, one past CastSkill9 at 18, so it equals the number of animation types
		/// before it.
		/// </summary>
		Count
	}

	public enum ActionWhenChangeAnim {
		LetItBe,
		RemoveEffect
	}
	
	public enum FollowedObject {
		None,
		Character,
		Joint,
		FirstPlace
	}
}
