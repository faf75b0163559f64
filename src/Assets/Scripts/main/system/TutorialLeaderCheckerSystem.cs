/*
 * Lets tutorial code register a target transform and a callback, then checks every frame whether
 * the main character collides with that target. On the first collision the callback runs once and
 * both the target and the callback are cleared, so another SetTargetCell call is needed to watch
 * again.
 */
using Artemis;
using Artemis.Attributes;
using Artemis.System;
using UnityEngine;
using rot.main.components;
using rot.utils;
using rot.main.ai;
using Artemis.Interface;

namespace rot.main.systems {
	[RequireUpdate]
	public class TutorialLeaderCheckerSystem : EntitySystemWithTime, ICallback {
		private EventDelegate callBack;
		private Entity main;
		private TransformComponent target;

		public TutorialLeaderCheckerSystem (bool subscribeSimTime) : base(subscribeSimTime) {
		}

		/// <summary>
		/// Replaces any target and callback already pending.
		/// </summary>
		public void SetTargetCell(TransformComponent target, EventDelegate callBack) {
			this.callBack = callBack;
			this.target = target;
		}

		public override void Process (float deltaTime) {
			// The main character is read lazily from the blackboard and kept once found, so the
			// lookup is retried until it exists.
			if (main == null) {
				main = BlackBoard.GetEntry<Entity> ("MainCharacter");
			}

			if (main!=null && target != null) {
				TransformComponent transform = main.GetComponent<TransformComponent> ();
				if (transform != null && ColliderManager.IsCollided (transform, target)) {
					if (callBack != null) {
						callBack.Execute();
					}

					// Clearing both makes the check fire only once for each registered target.
					target = null;
					callBack = null;
				}
			}
		}

		/// <summary>
		/// The battle-end action is taken but leaves the pending target and callback in place.
		/// </summary>
		public void Callback(ActionType action, params object[] cookie) {
			switch (action) {
				case ActionType.END_BATTLE: {
					break;
				}
			}
		}
	}
}
