// Effect paths and tunings of the battle, read from the effect editor's data object (HackToolsForEffector), whose
// effects list is laid out in EffectPathIndex order.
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

	string Path(EffectPathIndex index)
	{
		int i = (int)index;
		return data != null && data.effects != null && i < data.effects.Count ? data.effects[i] : string.Empty;
	}

	public string AtkPowerDownEffect { get { return Path(EffectPathIndex.AtkPowerDown); } }
	public string AtkPowerUpEffect { get { return Path(EffectPathIndex.AtkPowerUpPath); } }
	public string AtkSpdDownEffect { get { return Path(EffectPathIndex.AtkSpeedDownPath); } }
	public string AtkSpdUpEffect { get { return Path(EffectPathIndex.AtkSpeedUpPath); } }
	public string BeingCritHitPath { get { return Path(EffectPathIndex.BeingCrtHitPath); } }
	public string BeingHitPath { get { return Path(EffectPathIndex.BeingHitPath); } }
	public string BurnEffect { get { return Path(EffectPathIndex.BurnEffectPath); } }
	public string ConfuseEffect { get { return Path(EffectPathIndex.confuseEffectPath); } }
	public string CritRateUpEffect { get { return Path(EffectPathIndex.CrtChanceUpPath); } }
	public string DefPowerDownEffect { get { return Path(EffectPathIndex.DefPowerDownPath); } }
	public string DefPowerUpEffect { get { return Path(EffectPathIndex.DefPowerUpPath); } }
	public string ElementBurnBehitEffect { get { return Path(EffectPathIndex.EleBurnBehit); } }
	public string ElementDarkBehitEffect { get { return Path(EffectPathIndex.EleDarkBehit); } }
	public string ElementFreezeBehitEffect { get { return Path(EffectPathIndex.EleFreezeBehit); } }
	public string ElementPoisonBehitEffect { get { return Path(EffectPathIndex.ElePoisonBehit); } }
	public string ElementShockBehitEffect { get { return Path(EffectPathIndex.EleShockBehit); } }
	public string FreezeEffect { get { return Path(EffectPathIndex.FreezeEffectPath); } }
	public string HealBehitEffect { get { return Path(EffectPathIndex.HealBehit); } }
	public string IgnoreDefEffect { get { return Path(EffectPathIndex.IgnoreDefPath); } }
	public string ImmunityEffect { get { return Path(EffectPathIndex.InvinciblePath); } }
	public string KnockbackEffect { get { return Path(EffectPathIndex.KnockbackEffectPath); } }
	public string LeaderAuraEffect { get { return Path(EffectPathIndex.LeaderAuraPath); } }
	public string LeaderDirectionIndicatorEffect { get { return Path(EffectPathIndex.LeaderDirectionIndicator); } }
	public string MemberAuraEffect { get { return Path(EffectPathIndex.MemberAuraPath); } }
	public string MobilityDownEffect { get { return Path(EffectPathIndex.MoveSpeedDownPath); } }
	public string MobilityUpEffect { get { return Path(EffectPathIndex.MoveSpeedUpPath); } }
	public string MobSpawnEffect { get { return Path(EffectPathIndex.MobSpawnPath); } }
	public string NoEnemySpeedUpEffect { get { return Path(EffectPathIndex.NoEnemySpeedUp); } }
	public string NormalMeleeResEffect { get { return Path(EffectPathIndex.NormalMeleeRes); } }
	public string NormalRangedResEffect { get { return Path(EffectPathIndex.NormalRangedRes); } }
	public string PoisonEffect { get { return Path(EffectPathIndex.PoisonEffectPath); } }
	public string PortalPath { get { return Path(EffectPathIndex.PortalPath); } }
	public string PortalPathLocked { get { return Path(EffectPathIndex.PortalLockedPath); } }
	public string ReturnMemberEffect { get { return Path(EffectPathIndex.ReturnMemberPath); } }
	public string ReviveEffect { get { return Path(EffectPathIndex.ReviveEffect); } }
	public string RootedEffect { get { return Path(EffectPathIndex.RootedEffect); } }
	public string ShockEffect { get { return Path(EffectPathIndex.ShockEffectPath); } }
	public string SummonMemberEffect { get { return Path(EffectPathIndex.SummonMemberPath); } }
	public string SwitchFriendEffect { get { return Path(EffectPathIndex.SwitchFriendPath); } }
	public string SwitchFriendEffect2 { get { return data != null ? data.SwitchEffect2 : string.Empty; } }
	public Color AtkSpdDownColor { get { return data != null ? data.AtkSpdDownColor : Color.white; } }
	public Color MobilityDownColor { get { return data != null ? data.MobilityDownColor : Color.white; } }
	public float ReturnMemberEffectInAdvance { get { return data != null ? data.returnMemberEffectInAdvance : 2f; } }
	public float behitSoundPlayDelay { get { return data != null ? data.delayBetweenPlayingBehitSound : 0f; } }
	public float playingBehitSoundChance { get { return data != null ? data.playingBehitChance : 1f; } }
	public float NormalAtkPlayVfxChance { get { return data != null ? data.normalAtkPlayVfxChance : 1f; } }
}
