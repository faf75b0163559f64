// Which arena team the arena screens show and edit: the attack team or the defense team.
public enum ArenaTeamType
{
	ATTACK,
	DEFENSE
}
