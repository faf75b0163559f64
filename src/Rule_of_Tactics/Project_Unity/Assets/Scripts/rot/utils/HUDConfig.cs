using System;
using System.Collections.Generic;
using UnityEngine;

namespace utils.hudtext
{
	// The battle HUD's texts (an asset set on ScriptableObjectController): the look of each floating text, the text and
	// icon of each crowd-control routine, and a boss's hit flash. InitCCType and InitCCLocalization run when a battle's
	// interface is made.
	public class HUDConfig : ScriptableObject
	{
		public HUDTextInfo[] textInfos = {
			new HUDTextInfo(HUDTextType.CRIT_TEXT, new Color(1f, 0.6f, 0f)),
			new HUDTextInfo(HUDTextType.IGNORE_DEF, new Color(1f, 0.3f, 0.3f)),
			new HUDTextInfo(HUDTextType.RESIST, new Color(0.7f, 0.7f, 1f)),
			new HUDTextInfo(HUDTextType.BLOCK_MELEE, new Color(0.8f, 0.8f, 0.8f)),
			new HUDTextInfo(HUDTextType.BLOCK_RANGE, new Color(0.8f, 0.8f, 0.8f)),
		};

		public HUDCCData[] ccDatas = {
			new HUDCCData("StunSkill", HUDTextType.STUN),
			new HUDCCData("FreezeSkill", HUDTextType.FREEZE),
			new HUDCCData("BurnSkill", HUDTextType.BURN),
			new HUDCCData("PoisonSkill", HUDTextType.POISON),
			new HUDCCData("ElectrocuteSkill", HUDTextType.SHOCK),
			new HUDCCData("ConfuseSkill", HUDTextType.CONFUSE),
			new HUDCCData("SilentSkill", HUDTextType.SILENT),
			new HUDCCData("RootSkill", HUDTextType.ROOTED),
			new HUDCCData("BlindSkill", HUDTextType.BLIND),
			new HUDCCData("MarkedSkill", HUDTextType.MARKED),
			new HUDCCData("ForceAttackSkill", HUDTextType.FORCE_ATK),
			new HUDCCData("ImmunitySkill", HUDTextType.IMMUNITY),
			new HUDCCData("AttackPowerUpSkill", HUDTextType.ATK_UP),
			new HUDCCData("AttackPowerDownSkill", HUDTextType.ATK_DOWN),
			new HUDCCData("AtkSpeedUpSkill", HUDTextType.ATK_SPD_UP),
			new HUDCCData("AtkSpeedDownSkill", HUDTextType.ATK_SPD_DOWN),
			new HUDCCData("DefUpSkill", HUDTextType.DEF_UP),
			new HUDCCData("DefDownSkill", HUDTextType.DEF_DOWN),
			new HUDCCData("MobilityUpSkill", HUDTextType.SPD_UP),
			new HUDCCData("MobilityDownSkill", HUDTextType.SPD_DOWN),
			new HUDCCData("CritRateUpSkill", HUDTextType.CRIT_UP),
			new HUDCCData("BlockChanceUpSkill", HUDTextType.BLOCK_UP),
			new HUDCCData("CooldownReductionSkill", HUDTextType.CD_REDUCE),
			new HUDCCData("LifeStealSkill", HUDTextType.LIFE_STEAL),
			new HUDCCData("RegenarateSkill", HUDTextType.REGENERATION),
			new HUDCCData("AllResistDownCC", HUDTextType.ALLRESIST_DOWN),
			new HUDCCData("DisablePassiveCC", HUDTextType.DISABLE_PASSIVE),
		};

		public FlashInfo flashInfo = new FlashInfo();

		public HUDTextInfo GetHUDTextInfo(HUDTextType type)
		{
			if (textInfos != null)
			{
				for (int i = 0; i < textInfos.Length; i++)
				{
					if (textInfos[i] != null && textInfos[i].textType == type)
					{
						return textInfos[i];
					}
				}
			}
			return new HUDTextInfo(type, Color.white);
		}

		// null when the routine shows nothing.
		public HUDCCData GetCCData(Type type)
		{
			if (ccDatas == null || type == null)
			{
				return null;
			}
			for (int i = 0; i < ccDatas.Length; i++)
			{
				if (ccDatas[i] != null && ccDatas[i].GetCCType() == type)
				{
					return ccDatas[i];
				}
			}
			return null;
		}

		public FlashInfo GetFlashInfo()
		{
			return flashInfo ?? (flashInfo = new FlashInfo());
		}

		// Finds the routine class each ccType names (a short or a full class name).
		public void InitCCType()
		{
			if (ccDatas == null)
			{
				return;
			}
			Dictionary<string, Type> byName = new Dictionary<string, Type>();
			foreach (Type t in typeof(HUDConfig).Assembly.GetTypes())
			{
				byName[t.FullName] = t;
				if (!byName.ContainsKey(t.Name))
				{
					byName[t.Name] = t;
				}
			}
			for (int i = 0; i < ccDatas.Length; i++)
			{
				Type t;
				if (ccDatas[i] != null && !string.IsNullOrEmpty(ccDatas[i].ccType) && byName.TryGetValue(ccDatas[i].ccType, out t))
				{
					ccDatas[i].SetCCType(t);
				}
			}
		}

		// The text of each routine: its localization key's text, or else its kind's name ("ATK_UP" -> "Atk up").
		public void InitCCLocalization()
		{
			if (ccDatas == null)
			{
				return;
			}
			for (int i = 0; i < ccDatas.Length; i++)
			{
				HUDCCData data = ccDatas[i];
				if (data == null)
				{
					continue;
				}
				string text = string.IsNullOrEmpty(data.localizationKey) ? null : Localization.Get(data.localizationKey);
				if (string.IsNullOrEmpty(text) || text == data.localizationKey)
				{
					text = Utils.FirstLetterToUpper(data.textType.ToString().Replace('_', ' '));
				}
				data.SetContent(text);
			}
		}
	}
}
