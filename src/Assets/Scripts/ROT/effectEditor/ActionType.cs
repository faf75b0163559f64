namespace rot.effectEditor
{
	// The kinds of ActionBlock the effect editor knows.
	public enum ActionType
	{
		Effect = 0,
		Projectile = 1,
		Move = 2,
		Rotate = 3,
		BehitEffect = 4,
		FallingProjectile = 5,
		AudioClip = 6,
		CameraZoom = 7,
		DetectRange = 8,
		ThrowSkillHint = 9
	}
}
