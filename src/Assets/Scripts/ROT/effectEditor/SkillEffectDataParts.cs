using System;
using UnityEngine;
using rot.main.pmodule;

namespace rot.effectEditor
{
	// A passive's settings as the effect editor stores them on a skill's data.
	[Serializable]
	public class TheNewPassiveSkillData
	{
	}

	// An older passive's settings kept on a skill's data (hasPassiveSkillData tells whether it is set).
	[Serializable]
	public class PassiveSkillData
	{
	}

	// A named skill parameter the editor keeps with a skill's data.
	[Serializable]
	public class SkillParameterCache
	{
	}

	// A projectile flying in the editor's skill preview: its object and the module that moves it.
	public class ProjectileDemoInfo
	{
		public GameObject go;
		public IProjectileModule module;
	}
}
