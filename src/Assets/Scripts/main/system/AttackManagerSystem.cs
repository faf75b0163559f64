using System;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils.Core;
using rot.main.characterstate.state;
using rot.main.components;
using rot.main.datamanager;
using rot.main.skill;
using rot.main.skill.timingEvent;
using rot.utils;

namespace rot
{
	// Keeps the entities that a taunt (ForceAttack) marks, per group: while a group has marked entities,
	// the AI and the skills of the other side aim at them only. Starts what the input queues ask for: every fighter free
	// to act takes its oldest input and starts the next blow of its normal attack combo, the active skill of that
	// slot (off cooldown), or summons the team member. Tells listeners when an entity starts an active skill.
	public class AttackManagerSystem : EntitySystemWithTime
	{
		public static event Action<int> On_EntityCastSkilll;

		public Dictionary<string, Bag<Entity>> markedTargets = new Dictionary<string, Bag<Entity>>();

		private HashSet<SkillRoutine> seenSkills = new HashSet<SkillRoutine>();
		private HashSet<SkillRoutine> runningSkills = new HashSet<SkillRoutine>();
		// the last blow (1-3) of each entity's normal attack combo
		private Dictionary<int, int> comboBlow = new Dictionary<int, int>();
		private List<Entity> fighters = new List<Entity>();

		// when the model's combo data gives no hit frame: the blow lands this long after it starts, and the
		// attack lasts a little longer
		const float DEFAULT_HIT_TIME = 0.3f;
		const float AFTER_HIT_TIME = 0.2f;

		public AttackManagerSystem(bool subscribeSimTime) : base(subscribeSimTime)
		{
			Service.Set<AttackManagerSystem>(this);
			markedTargets[EntityGroup.ALLY] = new Bag<Entity>();
			markedTargets[EntityGroup.ENEMY] = new Bag<Entity>();
		}

		public void UpdateMarkedTarget(Entity entity, bool isMarked)
		{
			string group = entity.Group;
			if (string.IsNullOrEmpty(group))
			{
				return;
			}
			Bag<Entity> marked;
			if (!markedTargets.TryGetValue(group, out marked))
			{
				marked = new Bag<Entity>();
				markedTargets[group] = marked;
			}
			if (isMarked)
			{
				if (!marked.Contains(entity)) marked.Add(entity);
			}
			else
			{
				Keep(marked, entity);
			}
		}

		public override void Process(float deltaTime)
		{
			foreach (Bag<Entity> marked in markedTargets.Values)
			{
				Keep(marked, null);
			}

			ConsumeInputs(EntityGroup.ALLY);
			ConsumeInputs(EntityGroup.ENEMY);

			runningSkills.Clear();
			CheckCast(EntityGroup.ALLY);
			CheckCast(EntityGroup.ENEMY);
			HashSet<SkillRoutine> t = seenSkills;
			seenSkills = runningSkills;
			runningSkills = t;
		}

		// drops the given entity and the dead or deleted ones from a marked list
		private static void Keep(Bag<Entity> marked, Entity removed)
		{
			List<Entity> kept = new List<Entity>();
			for (int i = 0; i < marked.Count; i++)
			{
				Entity e = marked[i];
				HealthComponent health = e == null ? null : e.GetComponent<HealthComponent>();
				if (e != null && e != removed && !e.DeletingState && (health == null || health.IsAlive()))
				{
					kept.Add(e);
				}
			}
			marked.Clear();
			for (int i = 0; i < kept.Count; i++)
			{
				marked.Add(kept[i]);
			}
		}

		private void ConsumeInputs(string group)
		{
			Bag<Entity> entities = entityWorld.GroupManager.GetEntities(group);
			if (entities == null) return;
			// a copy: a summon adds its member to the group
			fighters.Clear();
			for (int i = 0; i < entities.Count; i++) fighters.Add(entities[i]);
			for (int i = 0; i < fighters.Count; i++)
			{
				Entity e = fighters[i];
				AttackComponent attack = e == null ? null : e.GetComponent<AttackComponent>();
				if (attack == null || attack.inputQueue.Count == 0 || !IsFree(e)) continue;
				KeyValuePair<int, float> input = attack.inputQueue.Dequeue();
				ActionType action = (ActionType)input.Key;
				if (action == ActionType.INPUT_ATTACK || action == ActionType.INPUT_ATTACK_COMBO_ALL)
				{
					StartNormalAttack(e, attack);
				}
				else if (input.Key >= 0 && input.Key < Tools.isActiveSkillInputID.Length && Tools.isActiveSkillInputID[input.Key])
				{
					StartActiveSkill(e, attack, input.Key - (int)ActionType.INPUT_SKILL, (int)input.Value);
				}
				else if (action >= ActionType.INPUT_MEMBER_1 && action <= ActionType.INPUT_MEMBER_4)
				{
					Summon(action - ActionType.INPUT_MEMBER_1 + 1);
				}
			}
			fighters.Clear();
		}

		// alive, not stunned, frozen or knocked back, and not in the middle of an attack or of the part of a skill
		// that holds its caster
		private static bool IsFree(Entity e)
		{
			if (e.DeletingState) return false;
			HealthComponent health = e.GetComponent<HealthComponent>();
			if (health != null && !health.IsAlive()) return false;
			CharacterStateMachineComponent smc = e.GetComponent<CharacterStateMachineComponent>();
			if (smc == null) return true;
			if (smc.stunLock > 0 || smc.CurrentState is StunState || smc.CurrentState is DieState) return false;
			SkillRoutine running = smc.attackSkill;
			ActiveSkillRoutine active = running as ActiveSkillRoutine;
			return running == null || !running.IsActive || (active != null && active.isIndependentSkill);
		}

		// the next blow of the combo (Atk1, Atk2, then the super attack), timed by the model's combo data
		private void StartNormalAttack(Entity e, AttackComponent attack)
		{
			int blow;
			comboBlow.TryGetValue(e.Id, out blow);
			blow = blow % 3 + 1;
			comboBlow[e.Id] = blow;

			CharacterMediatorComponent mediator = e.GetComponent<CharacterMediatorComponent>();
			UnityEngine.GameObject model = mediator == null ? null : mediator.GetCharacterObject();
			AttackComboEffectData comboEffects = model == null ? null : model.GetComponent<AttackComboEffectData>();
			AttackComboData comboTiming = model == null ? null : model.GetComponent<AttackComboData>();
			AttackEffectData effects = comboEffects == null ? null : (blow == 1 ? comboEffects.Atk1 : blow == 2 ? comboEffects.Atk2 : comboEffects.Atk3);
			AnimationData timing = comboTiming == null ? null : (blow == 1 ? comboTiming.Attack1Data : blow == 2 ? comboTiming.Attack2Data : comboTiming.Attack3Data);
			float fps = comboTiming != null && comboTiming.FPS > 0 ? comboTiming.FPS : 30f;

			float hitTime = timing != null && timing.damageFrame > 0 ? timing.damageFrame / fps : DEFAULT_HIT_TIME;
			List<ITimingEvent> events = new List<ITimingEvent> { new AttackCallbackEvent(hitTime) };
			if (timing != null && timing.distance > 0f && timing.movingFrameEnd > timing.movingFrameStart)
			{
				events.Add(new PushCallbackEvent(Math.Max(timing.movingFrameStart / fps, float.Epsilon), timing.distance,
					(timing.movingFrameEnd - timing.movingFrameStart) / fps));
			}
			if (effects == null)
			{
				effects = new AttackEffectData();
				effects.SetDefault();
			}

			NormalMeleeBase melee = new NormalMeleeBase(e, 1f, events.ToArray(), effects);
			melee.defaultSkillDuration = Math.Max(melee.defaultSkillDuration, hitTime + AFTER_HIT_TIME);
			Begin(e, attack, melee, blow, melee.defaultSkillDuration);
		}

		// the entity's own active skill (0: the first) made from the model's skill data as its skill script says;
		// the slot is the team slot whose cooldown it starts
		private static void StartActiveSkill(Entity e, AttackComponent attack, int skillNumber, int slot)
		{
			if (attack.silentStatus) return;
			SkillCooldownManager cooldowns = Service.Get<SkillCooldownManager>();
			if (cooldowns != null && (cooldowns.GetCooldown(e.Group, slot) > 0f || cooldowns.GetDelayCd(e.Group) > 0f)) return;

			TheNewPassiveComponent owner = e.GetComponent<TheNewPassiveComponent>();
			rot.effectEditor.SkillEffectData3 data = ActiveSkillData(e, skillNumber);
			Type type = data == null ? null : Type.GetType("rot.main.thenewskill." + data.skillScript);
			if (owner == null || type == null) return;

			SkillRoutine skill = (SkillRoutine)Activator.CreateInstance(type, new object[] { e, owner.abilities, data, null });
			if (cooldowns != null)
			{
				float cooldown = owner.heroData != null && owner.heroData.HeroActiveSkill.skillCooldown != null
					? (float)owner.heroData.HeroActiveSkill.GetSkillCooldown(owner.heroData.ActiveSkillLevel) : 0f;
				cooldowns.SetCooldown(e.Group, slot, cooldown > 0f ? cooldown : data.skillCooldown);
			}
			Begin(e, attack, skill, skillNumber == 0 ? (int)SkillTypeCode.ActiveSkill : (int)SkillTypeCode.ActiveSkill2 + skillNumber - 1, 0f);
		}

		private static rot.effectEditor.SkillEffectData3 ActiveSkillData(Entity e, int skillNumber)
		{
			CharacterMediatorComponent mediator = e.GetComponent<CharacterMediatorComponent>();
			UnityEngine.GameObject model = mediator == null ? null : mediator.GetCharacterObject();
			if (model == null) return null;
			rot.effectEditor.SkillEffectData3[] all = model.GetComponentsInChildren<rot.effectEditor.SkillEffectData3>(true);
			for (int i = 0; i < all.Length; i++)
			{
				rot.effectEditor.SkillEffectData3 data = all[i];
				if (data is rot.effectEditor.PassiveData3 || data is rot.effectEditor.ThirdAttackData3 || data.isTheNewPassiveSkill
					|| string.IsNullOrEmpty(data.skillScript)) continue;
				if (skillNumber-- == 0) return data;
			}
			return null;
		}

		// the routine runs on the skill system; the state machine plays the attack or cast
		private static void Begin(Entity e, AttackComponent attack, SkillRoutine skill, int attackID, float timeout)
		{
			attack.activeSkillList.RemoveAll(s => s == null || !s.IsActive);
			attack.activeSkillList.Add(skill);
			CharacterStateMachineComponent smc = e.GetComponent<CharacterStateMachineComponent>();
			if (smc == null) return;
			smc.attackTrigger = true;
			smc.attackID = attackID;
			smc.attackSkill = skill;
			smc.attackTimeout = timeout;
		}

		// the team member of that slot (the leader is slot 0) joins the battle
		private static void Summon(int slot)
		{
			GameStaticData data = Service.Get<GameStaticData>();
			SignalManager signals = Service.Get<SignalManager>();
			if (data == null || data.dungeonTeamDataManager == null || signals == null || signals.SummonMember == null) return;
			List<HeroData> team = data.dungeonTeamDataManager.GetListMemberData();
			if (team != null && slot < team.Count && team[slot] != null)
			{
				signals.SummonMember.Dispatch(team[slot], slot);
			}
		}

		private void CheckCast(string group)
		{
			Bag<Entity> entities = entityWorld.GroupManager.GetEntities(group);
			if (entities == null) return;
			for (int i = 0; i < entities.Count; i++)
			{
				AttackComponent attack = entities[i].GetComponent<AttackComponent>();
				if (attack == null) continue;
				for (int j = 0; j < attack.activeSkillList.Count; j++)
				{
					SkillRoutine skill = attack.activeSkillList[j];
					if (skill == null || skill.skillType != SkillTypeCode.ActiveSkill || !skill.IsActive) continue;
					runningSkills.Add(skill);
					if (!seenSkills.Contains(skill) && On_EntityCastSkilll != null)
					{
						On_EntityCastSkilll(entities[i].Id);
					}
				}
			}
		}
	}
}
