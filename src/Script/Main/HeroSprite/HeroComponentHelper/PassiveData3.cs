/*
 * SkillEffectData3 subclass whose ProcessingInput, called every Update, does nothing.
 */
using UnityEngine;
using rot.utils;
using rot.main.pmodule;
using rot.main.thenewskill;

namespace rot.effectEditor
{
	public class PassiveData3 : SkillEffectData3 {

		private float passiveDuration = 0.0f;

		public override void ProcessingInput()
		{

		}


	}
}
