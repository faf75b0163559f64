namespace rot.main.skill
{
	// The status effects that CC skills attach, as indexes into the effect editor's lists (HackToolsForEffector.effects
	// and effectInfo, which are laid out in EffectPathIndex order).
	public enum EffectEnum
	{
		STUN = EffectPathIndex.StunEffectPath,
		SILENT = EffectPathIndex.SilentEffect,
		REMOVE_DEBUFF = EffectPathIndex.RemoveDebuffEffect,
		REGEN = EffectPathIndex.RegenarateEffect,
		ATK_SPD_MOVE_DOWN = EffectPathIndex.MoveAtkSpdDown
	}
}
