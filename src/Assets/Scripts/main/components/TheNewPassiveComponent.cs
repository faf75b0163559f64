/*
 * Builds and holds an entity's passive skill objects, creating them by reflection from class
 * names. AddPassiveDatas stores the data first. CreatePassive then turns each named entry into a
 * PassiveRoutine and appends passives built from the equipment skills in abilities. GetPassive and
 * RemovePassive look up entries in activePassiveList by exact runtime type.
 */
using UnityEngine;
using System.Collections.Generic;
using Artemis;
using Artemis.Interface;
using rot.main.systems.logic;
using Artemis.Manager;
using System;
using rot.main.Analytics.Event.GameEvent;
using drataTo.Utils.Core;
using rot.main.datamanager;
using GameAnalyticsSDK;
using rot.main.thenewskill;
using rot.datas;
using rot.effectEditor;

namespace rot.main.components
{
    //for pasive3
	public class TheNewPassiveComponent : IComponent
    {
        public bool isEnabled = true;
        public List<INewPassiveCustomLogic> passiveLogic;
        public List<PassiveRoutine> passiveRoutines;
        public List<PassiveRoutine> activePassiveList;
        public Entity self;
        public HeroData heroData;
        public EntityAbilities abilities;
		public bool flag;
        PassiveData3[] passiveDatas;

        public TheNewPassiveComponent(Entity self, HeroData heroData, EntityAbilities abilities)
        {
            this.passiveLogic = new List<INewPassiveCustomLogic>();
            this.passiveRoutines = new List<PassiveRoutine>();
            this.self = self;
            this.heroData = heroData;
            this.abilities = abilities;
            this.activePassiveList = new List<PassiveRoutine>();
        }

        public void AddPassiveDatas(PassiveData3[] passiveDatas)
        {
            this.passiveDatas = passiveDatas;
        }

        public void CreatePassive()
        {
            if (this.passiveDatas != null)
            {
                for (int i = 0; i < passiveDatas.Length; i++)
                {
                    if (!string.IsNullOrEmpty(passiveDatas[i].skillScript))
                    {
                        // skillScript must name a class in rot.main.thenewskill with a constructor
                        // taking the entity, its abilities and this data; entries with a null or
                        // empty name are skipped.
                        Type type = Type.GetType("rot.main.thenewskill." + passiveDatas[i].skillScript);

                        object passiveClass = Activator.CreateInstance(type,
                        new object[] { this.self, this.abilities, this.passiveDatas[i] });
                        activePassiveList.Add((PassiveRoutine)passiveClass);
                    }
                }
            }

			// Runs even when no passive data was stored, so equipment passives are still added.
			AddItemOptionPassiveData();
        }

        public PassiveRoutine GetPassive(Type passiveType)
        {
            // Scans from the end, so among duplicates the most recently added match is returned;
            // subclasses do not match because types are compared exactly.
            for (int i = activePassiveList.Count - 1; i >= 0; i--)
            {
                if (activePassiveList[i].GetType() == passiveType)
                {
                    return activePassiveList[i];
                }
            }

            return null;
        }

        public bool RemovePassive(Type passiveType)
        {
            for (int i = activePassiveList.Count - 1; i >= 0; i--)
            {
                if (activePassiveList[i].GetType() == passiveType)
                {
                    // Deactivates the routine before dropping it; each call removes only one
                    // match, the latest.
                    activePassiveList[i].IsActive = false;
                    activePassiveList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        public void AddItemOptionPassiveData()
        {
			List<NewEquipmentSkillStat> itemSkills = new List<NewEquipmentSkillStat>();
			// Null slots are skipped; the rest are merged so that stackable skills become one
			// entry.
			for (int i = 0; i < abilities.equipmentSkill.Count; i++)
			{
				NewEquipmentSkillStat equipmentSkill = abilities.equipmentSkill[i];
				if (equipmentSkill == null)
					continue;
				itemSkills = AddSkillToList (itemSkills, equipmentSkill);
            }

            for (int i = 0; i < itemSkills.Count; i++)
            {
				NewEquipmentSkillStat equpimentSkill = itemSkills[i];

                // Each merged skill gets a fresh PassiveData3 component on the character object,
                // carrying only its class name.
                PassiveData3 passiveData = self.GetComponent<CharacterMediatorComponent>().GetCharacterObject().AddComponent<PassiveData3>();
                passiveData.skillScript = equpimentSkill.skillClass;
                Type type = Type.GetType("rot.main.thenewskill." + equpimentSkill.skillClass);

				// The class named by skillClass must derive from GemOptionLogic for this cast to
				// hold.
				GemOptionLogic passiveClass = (GemOptionLogic)Activator.CreateInstance(type, new object[] { this.self, this.abilities, passiveData });
				// Chance and power are stored as percentages and scaled to fractions, e.g. 25
				// becomes 0.25; duration and cooldown pass through unchanged.
				passiveClass.UpdateData(equpimentSkill.skillChance/100.0f, equpimentSkill.skillPower/100.0f, equpimentSkill.skillDuration, equpimentSkill.skillCooldown);

				activePassiveList.Add (passiveClass);
            }
        }

		//only in AddItemOptionPassiveData
		private List<NewEquipmentSkillStat> AddSkillToList(List<NewEquipmentSkillStat> itemSkills, NewEquipmentSkillStat newSkill)
        {
            // Offers the new skill to each gathered entry in order. The first entry whose Stack
            // accepts it absorbs it, and the list is returned unchanged in length. If no entry
            // accepts it, a new entry built from it is appended.
            for (int i = 0; i < itemSkills.Count; i++)
            {
                bool stack = itemSkills[i].Stack(newSkill);
                if (stack)
                {
                    return itemSkills;
                }
            }
			itemSkills.Add(new NewEquipmentSkillStat(newSkill));

            return itemSkills;
        }
    }
}
