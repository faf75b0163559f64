/*
 * Holds editor-side tuning values and effect lookup lists. Instantiate loads one data prefab per
 * EffectPathIndex name from Resources, gathers each EffectEditorInfo and its effect path in name
 * order, takes a few colors and the second switch path out by index, then copies designer values
 * from the GameDesignerData prefab. Until Instantiate runs, the fields keep their inspector
 * values.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.main;

namespace rot.effectEditor
{
	public class HackToolsForEffector : MonoBehaviour {
		public List<string> effects;
		public List<EffectEditorInfo> effectInfo;
		public bool isHackingCritChance = false;
		public float hackCritChance = 0.0f;
		public bool isHackingPassiveChance = false;
		public float hackPassiveChance = 0.0f;
		public int specificAtkDamage = 50;
		public bool reduceAtkDamageTo50 = false;
		public bool alwaysShowIgnoreDefEffect = false;
		public bool alwaysResistNormalAttack = false;
		public float returnMemberEffectInAdvance = 2.0f;
		public Color AtkSpdDownColor;
		public Color MobilityUpColor;
		public Color MobilityDownColor;
		public string SwitchEffect2;
        public float NoEnemyBoostSpeed = 1.6f;
        public float delayBetweenPlayingBehitSound;
        public float playingBehitChance;
        public float normalAtkPlayVfxChance;
        public bool isSetDefaultRangerShootOneOnThird;
        public bool showAutoTargetRange;
		void Start () {

		}

        public void Instantiate()
        {
			effects = new List<string>();
			effectInfo = new List<EffectEditorInfo>();
			// The index checks below treat position i in this name list as enum value i, so
			// effects and effectInfo can be indexed by (int)EffectPathIndex.
			string[] names = System.Enum.GetNames(typeof(EffectPathIndex));
			for (int i = 0; i < names.Length; ++i)
			{
				// A name such as Switch loads EffectEditorDataFolder/SwitchDataPrefab.
				GameObject go = (GameObject) Resources.Load("EffectEditorDataFolder/" + names[i] + "DataPrefab");
				EffectEditorInfo info = go.GetComponent<EffectEditorInfo>();
				effectInfo.Add(info);
				effects.Add(info.effectPath);
				if (i == (int)EffectPathIndex.AtkSpdDown)
				{
					AtkSpdDownColor = info.color;
				}
				if (i == (int)EffectPathIndex.MoveSpdUp)
				{
					MobilityUpColor = info.color;
				}
				if (i == (int)EffectPathIndex.MoveSpdDown)
				{
					MobilityDownColor = info.color;
				}
				if (i == (int)EffectPathIndex.Switch)
				{
					SwitchEffect2 = info.effectPath2;
				}
			}
            // Replaces the inspector values of these fields with the values stored on the
            // GameDesignerData prefab.
            GameObject go2 = (GameObject)Resources.Load("GameDesignerData");
            GameDesignerData gdd = go2.GetComponent<GameDesignerData>();
            NoEnemyBoostSpeed = gdd.NoEnemyBoostSpeed;
            delayBetweenPlayingBehitSound = gdd.DelayBetweenPlayingBehitSound;
            playingBehitChance = gdd.PlayBehitSoundChance;
            showAutoTargetRange = gdd.showAutoTargetRange;
            normalAtkPlayVfxChance = gdd.NormalSkillPlayVFXChance;
            isSetDefaultRangerShootOneOnThird = gdd.setDefaultRangerShootOneProjOnThird;
		}
	}
}
