namespace rot.main.ai
{
	public enum AIState
	{
		IDLE,
		SUMMON,
		MOVE_DIRECTION,
		MOVE_PATH,
		FOLLOW,
		ATTACK,
		USE_SKILL,
		DIE
	}
}
