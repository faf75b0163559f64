/*
 * Block kinds in the effect editor, from Effect at 0 through Collision at 8.
 */
namespace rot.effectEditor {
	public enum BlockCase
	{
		Effect,
		Moving,
		Rotation,
		Projectile,
		BehitEffect,
		FallingProjectile,
		SoundEffect,
		CamZoom,
		Collision,
	}
}
