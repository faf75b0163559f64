using System;
using Artemis;
using Artemis.Utils;
using rot.main.components;
using rot.main.skill;
using UnityEngine;

namespace rot.utils
{
	// Battle maths: ground-plane geometry, grid cells, valid targets and target picking, knock-back, element counters.
	public static partial class Tools
	{
		public static NFRandom Random = new NFRandom((int)DateTime.Now.Ticks);
		public static float maxAngleAcceleration = 720f;
		// input ids (rot.utils.ActionType values) that start an active skill rather than a normal attack
		public static bool[] isActiveSkillInputID = BuildSkillInputs();

		static bool[] BuildSkillInputs()
		{
			bool[] ids = new bool[256];
			ids[(int)ActionType.INPUT_SKILL] = true;
			ids[(int)ActionType.INPUT_SKILL_2] = true;
			return ids;
		}

		public static float Abs(float v) { return v < 0 ? -v : v; }
		public static int Abs(int v) { return v < 0 ? -v : v; }
		public static float Sqrt(float v) { return (float)Math.Sqrt(v); }
		public static float Cos(float deg) { return (float)Math.Cos(deg * Mathf.Deg2Rad); }
		public static float Sin(float deg) { return (float)Math.Sin(deg * Mathf.Deg2Rad); }


		public static float SquareDistance(Vector3 v) { return v.x * v.x + v.y * v.y + v.z * v.z; }
		public static float SquareDistance(Vector3 a, Vector3 b) { return SquareDistance(a - b); }
		public static float SquareDistance(float x1, float z1, float x2, float z2) { return (x1 - x2) * (x1 - x2) + (z1 - z2) * (z1 - z2); }
		public static float SquareDistanceIgnoreHeight(Vector3 a, Vector3 b) { return SquareDistance(a.x, a.z, b.x, b.z); }

		// turns v about the vertical axis by angle degrees (positive = clockwise seen from above, as Unity's yaw)
		public static Vector3 RotateAroundY(Vector3 v, float angle)
		{
			float c = Cos(angle), s = Sin(angle);
			return new Vector3(v.x * c + v.z * s, v.y, -v.x * s + v.z * c);
		}

		public static Vector3 RotateAroundXZvector(Vector3 v, float angle, Vector2 axisXZ)
		{
			return Quaternion.AngleAxis(angle, new Vector3(axisXZ.x, 0f, axisXZ.y).normalized) * v;
		}

		// the ground-plane normal on the right of dir
		public static Vector3 Perpendicular(Vector3 dir) { return new Vector3(dir.z, 0f, -dir.x).normalized; }

		// true if b lies to the left of a (seen from above)
		public static bool Left(Vector3 a, Vector3 b) { return a.x * b.z - a.z * b.x > 0f; }

		// scales a random direction's length from [0,1] into [min,max]
		public static Vector3 Mapping(Vector3 v, float min, float max)
		{
			float len = v.magnitude;
			return len < 1e-6f ? Vector3.zero : v / len * (min + (max - min) * Mathf.Clamp01(len));
		}

		public static float Mapping(float v, float min, float max) { return min + (max - min) * Mathf.Clamp01(v); }

		public static float CalculateBoomerangRadius(float acce) { return acce > 0f ? acce : 1f; }
		public static float CalculateBoomerangAngleSpeed(float acce) { return acce > 0f ? 180f * acce : maxAngleAcceleration; }

		public static bool IsValidEntity(Entity e) { return e != null && !e.DeletingState && e.HasComponent<TransformComponent>(); }

		public static bool IsValidEntity<T>(Entity e) where T : Artemis.Interface.IComponent
		{
			return e != null && !e.DeletingState && e.HasComponent<T>();
		}

		// dead, untargetable or not yet on the field
		public static bool IsGhostTarget(Entity e)
		{
			if (!IsValidEntity(e))
				return true;
			HealthComponent h = e.GetComponent<HealthComponent>();
			return e.GetComponent<TransformComponent>().isUntargetable || (h != null && h.CurHealth <= 0f);
		}

		// the group seen by a member of `group`: "e" = its enemies, "a" = its allies
		public static string GetGroupPerspectiveAdaption(string group, string relation)
		{
			if (relation == "a")
				return group;
			return group == "a" ? "e" : "a";
		}

		static Entity Nearest(Entity self, Bag<Entity> targets, float squaredRange, int uninterestingTargetID, Vector3 preferDir)
		{
			if (!IsValidEntity(self) || targets == null)
				return null;
			Vector3 pos = self.GetComponent<TransformComponent>().absolutePos;
			bool hasDir = preferDir != Vector3.zero;
			Entity best = null;
			float bestScore = float.MaxValue;
			for (int i = 0; i < targets.Count; i++)
			{
				Entity t = targets[i];
				if (t == self || t == null || t.Id == uninterestingTargetID || IsGhostTarget(t))
					continue;
				Vector3 d = t.GetComponent<TransformComponent>().absolutePos - pos;
				float sq = d.x * d.x + d.z * d.z;
				if (sq > squaredRange)
					continue;
				float score = sq;
				if (hasDir)
				{
					// prefer targets in the wanted direction: distance grows as the angle opens
					float cos = Vector3.Dot(new Vector3(d.x, 0, d.z).normalized, new Vector3(preferDir.x, 0, preferDir.z).normalized);
					score = sq * (2f - cos);
				}
				if (score < bestScore)
				{
					bestScore = score;
					best = t;
				}
			}
			return best;
		}

		public static Entity ProcessFindTargetForSkill(Entity self, Bag<Entity> targets, float squaredRange, int uninterestingTargetID, Vector3 preferDir)
		{
			return Nearest(self, targets, squaredRange, uninterestingTargetID, preferDir);
		}

		public static Entity ProcessFindTargetForNormalAttack(Entity self, Bag<Entity> targets, float squaredRange, int uninterestingTargetID, Vector3 preferDir)
		{
			return Nearest(self, targets, squaredRange, uninterestingTargetID, preferDir);
		}

		public static Entity GetAutoTargetForAI(Entity self, Bag<Entity> targets, float squaredRange)
		{
			return Nearest(self, targets, squaredRange, -1, Vector3.zero);
		}

		// an active skill's blow pushes the target along damageInfo.dir unless the target resists its level
		public static void ProcessKnockBackByActiveSkill(DamageInfo damageInfo, Entity target)
		{
			if (damageInfo == null || damageInfo.knockbackDistance <= 0f || !IsValidEntity<MovementComponent>(target))
				return;
			KnockbackOnFlagComponent resist = target.GetComponent<KnockbackOnFlagComponent>();
			if (resist != null && resist.knockbackLevel > damageInfo.knockbackLevel)
				return;
			Push(target, damageInfo.dir, damageInfo.knockbackDistance, damageInfo.knockbackDuration > 0f ? damageInfo.knockbackDuration : 0.3f);
		}

		// heavy damage adds up on a guarded character (leader, boss) and knocks it back once over its threshold
		public static void ProcessKnockBackByDmg(SkillRoutine skill, Entity target, float healthChange)
		{
			if (skill == null || healthChange >= 0f || !IsValidEntity<MovementComponent>(target))
				return;
			KnockbackOnFlagComponent flag = target.GetComponent<KnockbackOnFlagComponent>();
			HealthComponent health = target.GetComponent<HealthComponent>();
			if (flag == null || health == null || health.MaxHealth <= 0f || flag.knockbackLevel > skill.knockbackLevel)
				return;
			flag.currentPercentHpLoss += -healthChange / health.MaxHealth;
			if (flag.currentPercentHpLoss < flag.percentHpLossThreshold)
				return;
			flag.currentPercentHpLoss = 0f;
			Vector3 dir = IsValidEntity(skill.self)
				? target.GetComponent<TransformComponent>().absolutePos - skill.self.GetComponent<TransformComponent>().absolutePos
				: -target.GetComponent<TransformComponent>().forward;
			Push(target, dir.normalized, 1f, flag.knockbackTimeThrehold > 0f ? flag.knockbackTimeThrehold : 0.3f);
		}

		static void Push(Entity target, Vector3 dir, float distance, float duration)
		{
			target.GetComponent<MovementComponent>().AddMovingRequest(MovingRequestPool.Instance.GetPushRequest(
				AccessLevel.AdvanceAccess, MovingRequest.AccessTypeBothMovingAndAtk, new Vector2(dir.x, dir.z), distance, duration, 0));
		}

		// armour's share of damage taken away: def / (def + 100), at most 80 %
		public static float CalculateDamageReduction(float def)
		{
			return def <= 0f ? 0f : Mathf.Min(0.8f, def / (def + 100f));
		}

		// 1.5 against the hero element it counters (fire > nature > water > fire; light and dark counter each other), else 1
		public static float GetElementCounterValue(HealthComponent caster, HealthComponent target)
		{
			if (caster == null || target == null)
				return 1f;
			HeroRoleType a = caster.heroElementType, b = target.heroElementType;
			bool counters = (a == HeroRoleType.Fire && b == HeroRoleType.Nature) || (a == HeroRoleType.Nature && b == HeroRoleType.Water)
				|| (a == HeroRoleType.Water && b == HeroRoleType.Fire) || (a == HeroRoleType.Light && b == HeroRoleType.Dark)
				|| (a == HeroRoleType.Dark && b == HeroRoleType.Light);
			return counters ? 1.5f : 1f;
		}

		// animation speed for an attack-speed stat given in percent (100 = normal)
		public static float GetAttackSpeedAni(int atkspd) { return atkspd <= 0 ? 1f : atkspd / 100f; }

		public static void TurnCharacterToDirection(Entity e, Vector3 dir)
		{
			if (!IsValidEntity(e) || dir == Vector3.zero)
				return;
			Vector3 f = new Vector3(dir.x, 0f, dir.z).normalized;
			e.GetComponent<TransformComponent>().forward = f;
			MovementComponent move = e.GetComponent<MovementComponent>();
			if (move != null)
				move.SetRotateTo(f, false, AccessLevel.GodAccess);
		}

		public static bool IsEntityInViewPort(Entity e)
		{
			if (!IsValidEntity(e) || Camera.main == null)
				return false;
			Vector3 p = Camera.main.WorldToViewportPoint(e.GetComponent<TransformComponent>().absolutePosWorldView);
			return p.z > 0f && p.x >= 0f && p.x <= 1f && p.y >= 0f && p.y <= 1f;
		}

		public static void ScaleEffect(GameObject effect, float scale)
		{
			if (effect != null)
				effect.transform.localScale = effect.transform.localScale * scale;
		}

		public static Transform GetObjRoot(Transform t)
		{
			while (t != null && t.parent != null)
				t = t.parent;
			return t;
		}

		public static SkinnedMeshRenderer FindSkinnedMeshInAllChild(this Transform t)
		{
			return t == null ? null : t.GetComponentInChildren<SkinnedMeshRenderer>();
		}

		public static int GetJointIndex(string jointName, SkinnedMeshRenderer skin, StringComparison comparison)
		{
			if (skin == null || skin.bones == null)
				return -1;
			for (int i = 0; i < skin.bones.Length; i++)
				if (skin.bones[i] != null && string.Equals(skin.bones[i].name, jointName, comparison))
					return i;
			return -1;
		}

		public static int GetSpineIndex(SkinnedMeshRenderer skin)
		{
			return GetJointIndex("spine_Joint", skin, StringComparison.OrdinalIgnoreCase);
		}
	}
}
