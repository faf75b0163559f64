/*
 * Each frame, goes through the status effects of every entity that has both a status-effect and a
 * transform component. A status that is not yet activated gets its visual effect object spawned
 * from the object pool, attached to the character's game object. An activated status with a
 * positive duration counts down and is removed as soon as that time runs out.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using Artemis;
using Artemis.Attributes;
using Artemis.System;
using rot.main.components;
using rot.utils;
using UnityEngine;

namespace rot.main.systems {
	[RequireUpdate]
	public class StatusEffectSystem : EntityProcessingSystemWithTime {
		public StatusEffectSystem(bool subscribeSimtime) : base(Aspect.All(new Type[]{typeof(StatusEffectComponent), typeof(TransformComponent)}), subscribeSimtime) {
		}

		public override void Process(Entity entity, float deltaTime) {
			ProcessStatusEffects(entity, entity.GetComponent<StatusEffectComponent>(), entity.GetComponent<TransformComponent>(), deltaTime);
		}

		private void ProcessStatusEffects(Entity entity, StatusEffectComponent statusEffects, 
			TransformComponent trans, float deltaTime) {
			List<StatusEffectProcessData> sList = statusEffects.GetAllStatus();
			for (int i = 0; i < sList.Count; ++i) {
				if (!sList[i].isActivated) {
					// Needs a CharacterMediatorComponent on the entity; the effect is parented to
					// that character's transform and stored at index i on the requested layer.
					statusEffects.CreateEffectObject(i, CreateEffect(sList[i].name, entity.GetComponent<CharacterMediatorComponent>().GetGameObject().transform), sList[i].layer);
				} else if (sList[i].duration > 0) {
					sList[i].duration -= deltaTime;
					if (sList[i].duration <= 0) {
						statusEffects.RemoveStatusEffect(i);
					}
				}
			}
		}

		private GameObject CreateEffect(string name, Transform target) {
			DLog.Log(name);
			// The name is logged before the pooled effect is spawned under the target transform.
			return ObjectPool.SpawnEffect(name, target);
		}
	}
}
