public enum TeamType
{
	ARENA
}
