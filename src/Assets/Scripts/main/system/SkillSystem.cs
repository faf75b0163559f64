/*
 * Runs every SkillRoutine that has registered for simulation time, ticking each one once per frame
 * with the frame's delta. Routines add and remove themselves through the register and unregister
 * methods. When the battle-end callback arrives, every registered routine is cleaned up, marked
 * inactive and dropped, so none keeps ticking into the next battle.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using Artemis;
using Artemis.Attributes;
using Artemis.Manager;
using Artemis.System;
using UnityEngine;
using rot.main.datamanager;
using rot.main.skill;
using rot.utils;
using rot.main.components;
using rot.main.skill.factory;
using rot.main.skill.targeter;
using Artemis.Interface;
using rot.main.leaderskill.target;

namespace rot.main.systems {
	[RequireUpdate]
	public class SkillSystem : EntitySystemWithTime, ICallback {
		/// <summary>
		/// Routines ticked each frame; UnloadContent sets it to null, so nothing may register or be
		/// processed after unload.
		/// </summary>
		private List<SkillRoutine> subscriber;
		
		public SkillSystem(bool subscribeSimTime) : base(subscribeSimTime) {
			subscriber = new List<SkillRoutine>();
		}
		
		public override void Process(float deltaTime) {
			// Walking backwards lets a routine unregister itself inside its own OnSimTime without
			// the loop skipping the entry that slides into its slot.
			for (int i = subscriber.Count - 1; i >= 0; i--) {
				subscriber[i].OnSimTime(deltaTime);
			}
		}
		
		public void RegisterSimTimeObserver(SkillRoutine s) {
			subscriber.Add(s);
		}
		
		public void UnregisterSimTimeObserver(SkillRoutine s) {
			subscriber.Remove(s);
		}
		
		public override void UnloadContent() {
			base.UnloadContent();
			subscriber = null;
		}
		
		public void Callback(ActionType action, params object[] cookie) {
			switch (action) {
				case ActionType.END_BATTLE: {
					DLog.Log("END BATTLE");
					// Each routine gets CleanupOnExit before being flagged inactive; the list is
					// cleared only after all of them have been handled.
					for (int i = 0; i < subscriber.Count; i++) {
						subscriber[i].CleanupOnExit();
						subscriber[i].IsActive = false;
					}

					subscriber.Clear();
					break;
				}
			}
		}
	}
}
