public enum ChangeHeroInTeamMode
{
	ADD,
	SWAP,
	DISMISS,
	DISMISS_ALL,
	DISASSEMBLE
}
