using System.Collections.Generic;
using Artemis;
using Artemis.Interface;
using rot.main.skill;
using UnityEngine;

namespace rot.main.components
{
	// A fighter's offence: attack power and speed with the shares CC routines add or take, crits, the skills and CCs
	// running on it, and the queue of inputs (normal attack, skills) waiting for the skill system.
	public class AttackComponent : IComponent
	{
		public float originalAttackPower;
		public float originalAttackSpeed = 1f;
		public float originalCritChance;
		public float _attackPowerDiffProp;
		public float _attackSpeedDiffProp;
		public float _critChanceDiff;
		public float minCrit = 1.5f;
		public float maxCrit = 2f;
		public ElementType elementType = ElementType.None;

		public List<CCRoutine> activeCCList = new List<CCRoutine>();
		public List<SkillRoutine> activeSkillList = new List<SkillRoutine>();
		public Queue<KeyValuePair<int, float>> inputQueue = new Queue<KeyValuePair<int, float>>();
		public object inputRoot;
		public object processingInput;
		public object validateInput;

		public bool autoTargetDirection = true;
		public bool silentStatus;
		public int hasTarget;
		public Entity currentTarget;
		public Entity memoryDamDealer;
		public float memoryDamage;

		public AudioClip skillVoice1;
		public AudioClip skillVoice2;
		public AudioClip armorCollisionSound;

		public AttackComponent(float attackPower, float attackSpeed, float critChance, ElementType elementType)
		{
			originalAttackPower = attackPower;
			originalAttackSpeed = attackSpeed;
			originalCritChance = critChance;
			this.elementType = elementType;
		}

		public float AttackPower
		{
			get { return Mathf.Max(0f, originalAttackPower * (1f + _attackPowerDiffProp)); }
		}

		public float attackSpeed
		{
			get { return Mathf.Max(0.1f, originalAttackSpeed * (1f + _attackSpeedDiffProp)); }
		}

		public float critChance
		{
			get { return originalCritChance + _critChanceDiff; }
		}

		// ends the first running CC of this type; true if there was one
		public bool RemoveCC(System.Type type)
		{
			for (int i = 0; i < activeCCList.Count; i++)
			{
				if (activeCCList[i].GetType() == type && activeCCList[i].IsActive)
				{
					activeCCList[i].IsActive = false;
					return true;
				}
			}
			return false;
		}
	}
}
