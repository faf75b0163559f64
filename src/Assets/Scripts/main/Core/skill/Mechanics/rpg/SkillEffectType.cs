// The effect editor's block kinds as the skill previews number them (rot.effectEditor.ActionType's values).
public enum SkillEffectType
{
	Effect = 0,
	Projectile = 1
}
