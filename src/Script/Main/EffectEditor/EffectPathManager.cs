// Effect paths and tunings of the battle, read from the effect editor's data object (EffectEditorData);
// the named effects are the first entries of its effects list, in this order.
using drataTo.Utils.Core;
using rot.effectEditor;
using UnityEngine;

public class EffectPathManager
{
	public HackToolsForEffector data;

	public EffectPathManager(HackToolsForEffector data)
	{
		this.data = data;
		Service.Set<EffectPathManager>(this);
	}

	string Path(int index)
	{
		return data != null && data.effects != null && index < data.effects.Count ? data.effects[index] : string.Empty;
	}

	public string AtkPowerDownEffect { get { return Path(0); } }
	public string AtkPowerUpEffect { get { return Path(1); } }
	public string AtkSpdDownEffect { get { return Path(2); } }
	public string AtkSpdUpEffect { get { return Path(3); } }
	public string BeingCritHitPath { get { return Path(4); } }
	public string BeingHitPath { get { return Path(5); } }
	public string BurnEffect { get { return Path(6); } }
	public string ConfuseEffect { get { return Path(7); } }
	public string CritRateUpEffect { get { return Path(8); } }
	public string DefPowerDownEffect { get { return Path(9); } }
	public string DefPowerUpEffect { get { return Path(10); } }
	public string ElementBurnBehitEffect { get { return Path(11); } }
	public string ElementDarkBehitEffect { get { return Path(12); } }
	public string ElementFreezeBehitEffect { get { return Path(13); } }
	public string ElementPoisonBehitEffect { get { return Path(14); } }
	public string ElementShockBehitEffect { get { return Path(15); } }
	public string FreezeEffect { get { return Path(16); } }
	public string HealBehitEffect { get { return Path(17); } }
	public string IgnoreDefEffect { get { return Path(18); } }
	public string ImmunityEffect { get { return Path(19); } }
	public string KnockbackEffect { get { return Path(20); } }
	public string LeaderAuraEffect { get { return Path(21); } }
	public string LeaderDirectionIndicatorEffect { get { return Path(22); } }
	public string MemberAuraEffect { get { return Path(23); } }
	public string MobilityDownEffect { get { return Path(24); } }
	public string MobilityUpEffect { get { return Path(25); } }
	public string MobSpawnEffect { get { return Path(26); } }
	public string NoEnemySpeedUpEffect { get { return Path(27); } }
	public string NormalMeleeResEffect { get { return Path(28); } }
	public string NormalRangedResEffect { get { return Path(29); } }
	public string PoisonEffect { get { return Path(30); } }
	public string PortalPath { get { return Path(31); } }
	public string PortalPathLocked { get { return Path(32); } }
	public string ReturnMemberEffect { get { return Path(33); } }
	public string ReviveEffect { get { return Path(34); } }
	public string RootedEffect { get { return Path(35); } }
	public string ShockEffect { get { return Path(36); } }
	public string SummonMemberEffect { get { return Path(37); } }
	public string SwitchFriendEffect { get { return Path(38); } }
	public string SwitchFriendEffect2 { get { return data != null ? data.SwitchEffect2 : string.Empty; } }
	public Color AtkSpdDownColor { get { return data != null ? data.AtkSpdDownColor : Color.white; } }
	public Color MobilityDownColor { get { return data != null ? data.MobilityDownColor : Color.white; } }
	public float ReturnMemberEffectInAdvance { get { return data != null ? data.returnMemberEffectInAdvance : 2f; } }
	public float behitSoundPlayDelay { get { return data != null ? data.delayBetweenPlayingBehitSound : 0f; } }
	public float playingBehitSoundChance { get { return data != null ? data.playingBehitChance : 1f; } }
	public float NormalAtkPlayVfxChance { get { return data != null ? data.normalAtkPlayVfxChance : 1f; } }
}
