// The kind of team a formation popup edits.
public enum TeamFormationType
{
	ARENA,
	MINING_DEFENSE,
	MINING_ATTACK,
	CRUSADE
}
