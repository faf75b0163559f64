namespace rot.effectEditor
{
	// The ActionBlock kinds that carry an effect to preload, under the names the object pool's loader uses.
	public static class ActionBlockType
	{
		public const ActionType BODY_EFFECT = ActionType.Effect;
		public const ActionType RANGE_ATTACK = ActionType.Projectile;
		public const ActionType MOVE_TO_POINT = ActionType.Move;
		public const ActionType ANIMATION = ActionType.BehitEffect;
	}
}
